using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ServiceFramework;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Common;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Views;

namespace IdbOpcServerExample
{
  /// <summary>
  /// The host's part: an in-memory project of two connection configurations, the business logic
  /// set on its consumers and consumer connections, and the two views registered.
  /// </summary>
  public class HostProject
  {
    public const string LinkToProject = "Siemens.Automation.ObjectFrame.CoreDataContainer.LinkToProject";
    public const string ConsumerLink = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Consumer";
    public const string ConnectionListLink = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList";
    public const string ConnectionLink = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection";

    private int m_ServiceCookie;

    public HostProject()
    {
      WorkingContext = new WorkingContext();
      ViewService views = new ViewService(WorkingContext);
      views.RegisterView("Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.ConsumerConfigurationView", typeof(ConsumerConfigurationViewStarter));
      views.RegisterView("Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.ConsumerConnectionView", typeof(ConsumerConnectionViewStarter));
      WorkingContext.AddService(typeof(ViewService), views);
      Project = new CoreObject("Project", null, null);
      FirstConsumer = AddConsumer(AddConfiguration());
      ((IConnectionName)FirstConsumer.GetAttributeSet(typeof(IConnectionName), false)).ConnectionName = "IDBOPC_Connection1";
      CoreObject configuration = AddConfiguration();
      SecondConsumer = AddConsumer(configuration);
      ConnectionList = new CoreObject("Connections", null, configuration);
      configuration.Link(ConnectionListLink, ConnectionList);
      ConsumerConnections = new List<ICoreObject>();
      AddConnection("Line1.Temperature", "Float", false);
      AddConnection("Line1.Counts", "Int32", true);
      AddConnection("Line1.Running", "Boolean", false);
    }

    public WorkingContext WorkingContext { get; private set; }

    public CoreObject Project { get; private set; }

    /// <summary>
    /// Consumer "IDBOPC_Connection1" (OPC DA) of the first configuration.
    /// </summary>
    public CoreObject FirstConsumer { get; private set; }

    /// <summary>
    /// Consumer of the second configuration, its name still empty.
    /// </summary>
    public CoreObject SecondConsumer { get; private set; }

    /// <summary>
    /// Connection list of the second configuration.
    /// </summary>
    public CoreObject ConnectionList { get; private set; }

    /// <summary>
    /// Consumer connections of the second consumer's connections, in list order.
    /// </summary>
    public List<ICoreObject> ConsumerConnections { get; private set; }

    public CoreObject AddConfiguration()
    {
      CoreObject configuration = new CoreObject("Connection configuration", null, Project);
      Project.Link(LinkToProject, configuration);
      return configuration;
    }

    /// <summary>
    /// Creates the consumer of <paramref name="configuration"/> and sets its business logic.
    /// </summary>
    public CoreObject AddConsumer(CoreObject configuration)
    {
      CoreObject consumer = new CoreObject("Consumer", typeof(IDBOPCServerConsumerData), configuration);
      configuration.Link(ConsumerLink, consumer);
      new ConnectionNameTextBoxLogicFactory().CreateBusinessLogicObject(consumer, ++m_ServiceCookie);
      new IDBOPCServerSelectionLogicFactory().CreateBusinessLogicObject(consumer, ++m_ServiceCookie);
      return consumer;
    }

    /// <summary>
    /// Creates a consumer connection of <paramref name="consumer"/> and sets its business logic.
    /// </summary>
    public CoreObject AddConsumerConnection(CoreObject consumer, string itemId, string dataType, bool array)
    {
      CoreObject consumerConnection = new CoreObject(itemId, typeof(IDBOPCServerConsumerConnectionData), consumer);
      IDBOPCServerConsumerConnectionData item = (IDBOPCServerConsumerConnectionData)consumerConnection.GetAttributeSet(typeof(IItemID), false);
      item.ItemID = itemId;
      item.DataType = dataType;
      item.ArrayType = array;
      new DataTypeComboBoxLogicFactory().CreateBusinessLogicObject(consumerConnection, ++m_ServiceCookie);
      return consumerConnection;
    }

    /// <summary>
    /// Adds a connection with a new consumer connection of the second consumer to the list.
    /// </summary>
    public CoreObject AddConnection(string itemId, string dataType, bool array)
    {
      CoreObject consumerConnection = AddConsumerConnection(SecondConsumer, itemId, dataType, array);
      CoreObject connection = new CoreObject("Connection", typeof(ConnectionData), ConnectionList);
      ((IConnectionData)connection.GetAttributeSet(typeof(IConnectionData), false)).ConsumerConnectionType = consumerConnection;
      ConnectionList.Link(ConnectionLink, connection);
      ConsumerConnections.Add(consumerConnection);
      return connection;
    }

    /// <summary>
    /// The runtime configuration XML of <paramref name="consumer"/> and its consumer connections,
    /// under one root element.
    /// </summary>
    public static XmlDocument Export(ICoreObject consumer, IEnumerable<ICoreObject> consumerConnections)
    {
      IdbOpcServerGetXmls writer = new IdbOpcServerGetXmls();
      XmlDocument document = new XmlDocument();
      XmlNode root = document.AppendChild(document.CreateElement("RuntimeConfiguration"));
      root.AppendChild(document.ImportNode((XmlNode)writer.GetConsumerXmlNode(consumer), true));
      foreach (ICoreObject consumerConnection in consumerConnections)
      {
        root.AppendChild(document.ImportNode((XmlNode)writer.GetConsumerConnectionXmlNode(consumerConnection), true));
      }
      return document;
    }

    /// <summary>
    /// Creates a consumer and one consumer connection per connection element of
    /// <paramref name="document"/>, filled from it, and exports them again.
    /// </summary>
    public XmlDocument Import(XmlDocument document)
    {
      IdbOpcServerSetXmls reader = new IdbOpcServerSetXmls();
      CoreObject consumer = AddConsumer(AddConfiguration());
      reader.SetConsumerCoreObject(consumer, document.DocumentElement["Consumer"]);
      List<ICoreObject> consumerConnections = new List<ICoreObject>();
      foreach (XmlElement element in document.DocumentElement.ChildNodes.OfType<XmlElement>()
        .Where(element => element.Name == XmlNodes.DataDescConsumerDAServer || element.Name == XmlNodes.DataDescConsumerUAServer))
      {
        CoreObject consumerConnection = AddConsumerConnection(consumer, "Connection", string.Empty, false);
        reader.SetConsumerConnectionCoreObject(consumerConnection, element);
        consumerConnections.Add(consumerConnection);
      }
      return Export(consumer, consumerConnections);
    }
  }
}
