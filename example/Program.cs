/*
 * Builds the in-memory host project, then runs the command named by the first argument: export and
 * import write runtime configuration XML to standard output, while config and connection open a
 * view and run a message loop until it closes. The exit code is 0 on success, 1 when an
 * IdbcsException is caught and 2 for an unknown command or import without a file.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.CommandTargets;

namespace IdbOpcServerExample
{
  /// <summary>
  /// The start. Commands: export, import FILE, config, connection.
  /// </summary>
  public static class Program
  {
    [STAThread]
    public static int Main(string[] args)
    {
      HostProject project = new HostProject();
      // With no arguments the command is empty and falls through to the usage message.
      string command = args.Length > 0 ? args[0] : string.Empty;
      try
      {
        if (command == "export")
        {
          Write(HostProject.Export(project.SecondConsumer, project.ConsumerConnections));
        }
        else if (command == "import" && args.Length > 1)
        {
          XmlDocument document = new XmlDocument();
          // Only IdbcsException is caught below, so an unreadable or malformed file ends the
          // program with its own exception.
          document.Load(args[1]);
          Write(project.Import(document));
        }
        else if (command == "config")
        {
          Run(new ConsumerConfigCommandTarget(), project.SecondConsumer, project.WorkingContext);
        }
        else if (command == "connection")
        {
          // Index 0 is the "Line1.Temperature" connection, the first one HostProject adds.
          Run(new ConsumerConnectionCommandTarget(), project.ConsumerConnections[0], project.WorkingContext);
        }
        else
        {
          Console.Error.WriteLine("usage: IdbOpcServerExample export | import FILE | config | connection");
          return 2;
        }
      }
      catch (IdbcsException e)
      {
        Console.Error.WriteLine(e.Message);
        return 1;
      }
      return 0;
    }

    private static void Write(XmlDocument document)
    {
      XmlWriterSettings settings = new XmlWriterSettings();
      settings.Indent = true;
      // Disposing the writer flushes it without closing Console.Out, since CloseOutput stays
      // false.
      using (XmlWriter writer = XmlWriter.Create(Console.Out, settings))
      {
        document.Save(writer);
      }
      Console.WriteLine();
    }

    /// <summary>
    /// Runs Application.EditObject on <paramref name="target"/> for <paramref name="commandObject"/>
    /// and shows the opened window until it is closed.
    /// </summary>
    private static void Run(CommandTargetBase target, ICoreObject commandObject, IWorkingContext workingContext)
    {
      target.Execute(new Command("Application.EditObject", commandObject, workingContext));
      // The view service opened the window during Execute, so it is the first open form at this
      // point.
      Application.Run(Application.OpenForms[0]);
    }
  }
}
