using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.CommandTargets
{
  /// <summary>
  /// Implements the CommandTarget for the ConsumerConnectionView click in DiagramView.
  /// </summary>
  public class ConsumerConnectionCommandTarget : CommandTargetBase
  {
    /// <summary>
    /// Header passed to LoadConnectionView for the mapping view.
    /// </summary>
    private const string ConsumerMappingView = "IDB OPC Server Consumer Connection Mapping View"; //Header Mapping view

    /// <summary>
    /// Executes command for View Consumer Connection
    /// </summary>
    /// <param name="command">Command to execute</param>
    public override CommandResult Execute(ICommand command)
    {
      if (command == null)
      {
        throw new System.ArgumentNullException("command");
      }

      // Any command ID except Application.EditObject returns Undefined without further action.
      CommandResult result = new CommandResult(CommandReturnCodes.Undefined);
      string id = command.CommandID;

      switch (id)
      {
        case "Application.EditObject":
          {
            base.LoadConnectionView(command, ref result, ViewIDs.ConnectionView, ConsumerMappingView);
            break;
          }
      }

      return result;
    }
  }
}
