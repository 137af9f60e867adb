using System.Windows.Forms;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ServiceFramework;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
  /// <summary>
  /// Base of the command targets that open a view of the command's object.
  /// </summary>
  public abstract class CommandTargetBase
  {
    /// <summary>
    /// Executes <paramref name="command"/>.
    /// </summary>
    public abstract CommandResult Execute(ICommand command);

    /// <summary>
    /// Opens the configuration view <paramref name="viewId"/> for the command's object, brought to
    /// the front when <paramref name="activate"/> is set, and marks the command handled.
    /// </summary>
    protected void LoadConfigurationView(ICommand command, ref CommandResult result, string viewId, string caption, bool activate)
    {
      Form window = OpenView(command, viewId, caption);
      if (activate)
      {
        window.Activate();
      }
      result = new CommandResult(CommandReturnCodes.Handled);
    }

    /// <summary>
    /// Opens the connection view <paramref name="viewId"/> for the command's object and marks the
    /// command handled.
    /// </summary>
    protected void LoadConnectionView(ICommand command, ref CommandResult result, string viewId, string header)
    {
      OpenView(command, viewId, header);
      result = new CommandResult(CommandReturnCodes.Handled);
    }

    private static Form OpenView(ICommand command, string viewId, string caption)
    {
      ViewService views = (ViewService)command.WorkingContext.GetService(typeof(ViewService));
      return views.OpenView(viewId, command.CommandObject, caption);
    }
  }
}
