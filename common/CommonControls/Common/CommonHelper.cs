using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
  /// <summary>
  /// Helpers shared by the configuration views.
  /// </summary>
  public class CommonHelper
  {
    private static readonly CommonHelper m_SingletonInstance = new CommonHelper();

    private CommonHelper()
    {
    }

    public static CommonHelper SingletonInstance
    {
      get { return m_SingletonInstance; }
    }

    /// <summary>
    /// The property container that <paramref name="coreObject"/> serves, else null.
    /// </summary>
    public IPropertyContainer RetrievePropertyContainer(ICoreObject coreObject)
    {
      IServiceProvider provider = coreObject as IServiceProvider;
      return provider == null ? null : provider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
    }

    /// <summary>
    /// Selects in <paramref name="grid"/> the row whose index <paramref name="selectedIndexAdapter"/>
    /// holds.
    /// </summary>
    public void OnDropGridSelection(CommonGrid gridCreator, IPropertyAdapter selectedIndexAdapter, Grid grid)
    {
      gridCreator.SelectRow(grid, Convert.ToInt32(selectedIndexAdapter.PropertyValue, System.Globalization.CultureInfo.InvariantCulture));
    }
  }
}
