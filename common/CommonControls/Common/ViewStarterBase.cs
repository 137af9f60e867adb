using System;
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ServiceFramework;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
  /// <summary>
  /// Base of the view starters: the view service hands in the object and the working context, then
  /// takes the view's control.
  /// </summary>
  public abstract class ViewStarterBase : IViewStarter, IServiceProvider
  {
    /// <summary>
    /// The object the view is opened for.
    /// </summary>
    public ICoreObject BaseCoreObject { get; set; }

    public IWorkingContext WorkingContext { get; set; }

    /// <summary>
    /// The view's control, once created.
    /// </summary>
    protected Control ViewUserControl { get; set; }

    public abstract Control Control { get; }

    /// <summary>
    /// Gives the object the view is opened for as the ICoreObject service.
    /// </summary>
    public virtual object GetService(Type serviceType)
    {
      return typeof(ICoreObject) == serviceType ? BaseCoreObject : null;
    }
  }
}
