using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.CommandTargets
{
  /// <summary>
  /// Implements the CommandTarget for the SideOption Consumer Configuration in IDB server configuration
  /// </summary>
  public class ConsumerConfigCommandTarget : CommandTargetBase
  {
    /// <summary>
    /// Caption text passed along with the view name when the configuration view is loaded.
    /// </summary>
    private const string ConsumerConfigView = "IDB OPC Server Consumer Configuration View";

    /// <summary>
    /// Executes command for View Consumer Configuration
    /// </summary>
    /// <param name="command">Command to execute</param>
    public override CommandResult Execute(ICommand command)
    {
      if (command == null)
      {
        throw new System.ArgumentNullException("command");
      }

      // Commands other than Application.EditObject leave the result at Undefined.
      CommandResult result = new CommandResult(CommandReturnCodes.Undefined);
      string id = command.CommandID;

      switch (id)
      {
        case "Application.EditObject":
          {
            base.LoadConfigurationView(command, ref result, ViewIDs.ConsumerView, ConsumerConfigView, true);
            break;
          }
      }

      return result;
    }
  }
}
