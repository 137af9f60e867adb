// Host stand-in: the engineering host's commands and view service. Not the real host.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CommonServices
{
  /// <summary>
  /// A command the host sends to a command target.
  /// </summary>
  public interface ICommand
  {
    string CommandID { get; }

    /// <summary>
    /// The object the command is for.
    /// </summary>
    ICoreObject CommandObject { get; }

    /// <summary>
    /// The context whose services the command may use.
    /// </summary>
    IWorkingContext WorkingContext { get; }
  }

  public class Command : ICommand
  {
    public Command(string commandId, ICoreObject commandObject, IWorkingContext workingContext)
    {
      CommandID = commandId;
      CommandObject = commandObject;
      WorkingContext = workingContext;
    }

    public string CommandID { get; private set; }

    public ICoreObject CommandObject { get; private set; }

    public IWorkingContext WorkingContext { get; private set; }
  }

  public enum CommandReturnCodes
  {
    Undefined,
    Handled
  }

  public class CommandResult
  {
    public CommandResult(CommandReturnCodes returnCode)
    {
      ReturnCode = returnCode;
    }

    public CommandReturnCodes ReturnCode { get; private set; }
  }
}

namespace Siemens.Automation.ServiceFramework
{
  /// <summary>
  /// Starts a view: takes the object and context, then gives the view's control.
  /// </summary>
  public interface IViewStarter
  {
    ICoreObject BaseCoreObject { get; set; }

    IWorkingContext WorkingContext { get; set; }

    Control Control { get; }
  }

  /// <summary>
  /// Opens the view registered under a view ID for an object, in a window of its own.
  /// </summary>
  public class ViewService
  {
    private readonly IWorkingContext m_WorkingContext;
    private readonly Dictionary<string, Type> m_Starters = new Dictionary<string, Type>();

    public ViewService(IWorkingContext workingContext)
    {
      m_WorkingContext = workingContext;
    }

    /// <summary>
    /// Registers the view starter type (an IViewStarter) of <paramref name="viewId"/>.
    /// </summary>
    public void RegisterView(string viewId, Type starterType)
    {
      m_Starters.Add(viewId, starterType);
    }

    /// <summary>
    /// Shows the view of <paramref name="viewId"/> for <paramref name="coreObject"/> in a window
    /// titled <paramref name="caption"/>, and returns the window.
    /// </summary>
    public Form OpenView(string viewId, ICoreObject coreObject, string caption)
    {
      IViewStarter starter = (IViewStarter)Activator.CreateInstance(m_Starters[viewId]);
      starter.BaseCoreObject = coreObject;
      starter.WorkingContext = m_WorkingContext;
      Control view = starter.Control;
      Form window = new Form();
      window.Text = caption;
      window.ClientSize = view.Size;
      view.Dock = DockStyle.Fill;
      window.Controls.Add(view);
      window.Show();
      return window;
    }
  }
}
