/*
 * Tests that consumer and connection settings from the host project convert to XML and back.
 * HostProject.Export turns the second consumer and its connections into a document.
 * IdbOpcServerSetXmls and HostProject.Import read such XML back into core objects. Each test
 * builds its own HostProject, and the assembly attribute makes the tests run one after another
 * rather than in parallel.
 */
using System;
using System.Xml;
using IdbOpcServerExample;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IdbOpcServerTests
{
  public class XmlTests
  {
    /// <summary>
    /// Sets the second consumer's connection name to "Line1" before exporting, so callers can
    /// expect item IDs such as "Line1.Temperature" in the exported data descriptions.
    /// </summary>
    private static XmlDocument ExportNamedSecondConsumer(HostProject project)
    {
      ((IConnectionName)project.SecondConsumer.GetAttributeSet(typeof(IConnectionName), false)).ConnectionName = "Line1";
      return HostProject.Export(project.SecondConsumer, project.ConsumerConnections);
    }

    [Fact]
    public void ExportWritesDaConsumerAndConnectionsWithArrayOffset()
    {
      XmlElement root = ExportNamedSecondConsumer(new HostProject()).DocumentElement;

      Assert.Equal("Line1", root.SelectSingleNode("Consumer[@ProgID='SITBCSRV.IDBConsumer']/ConfigConsumerDAServer/ConnectionName").InnerText);
      // The leading "//" searches the whole tree, so a DA export must not write a ServerType
      // element anywhere.
      Assert.Null(root.SelectSingleNode("//ServerType"));
      XmlNodeList items = root.SelectNodes("DataDescConsumerDAServer");
      // The export is expected to hold three data descriptions. The first two are checked by item
      // ID and data type; the third is checked only by its data type.
      Assert.Equal(3, items.Count);
      Assert.Equal("Line1.Temperature|4", items[0]["ItemID"].InnerText + "|" + items[0]["DataType"].InnerText);
      Assert.Equal("Line1.Counts|8195", items[1]["ItemID"].InnerText + "|" + items[1]["DataType"].InnerText);
      Assert.Equal("11", items[2]["DataType"].InnerText);
    }

    [Fact]
    public void ExportOfUaConsumerWritesUaElementsAndServerType()
    {
      HostProject project = new HostProject();
      ((IIDBOPCServerType)project.SecondConsumer.GetAttributeSet(typeof(IIDBOPCServerType), false)).IDBOPCServerType = IDBOPCServerTypes.OPCUA;

      XmlElement root = HostProject.Export(project.SecondConsumer, project.ConsumerConnections).DocumentElement;

      Assert.Equal("OPCUA", root.SelectSingleNode("Consumer/ConfigConsumerUAServer/ServerType").InnerText);
      Assert.Equal(3, root.SelectNodes("DataDescConsumerUAServer").Count);
    }

    [Fact]
    public void ImportReadsExportBackWithArrayFlagAndEmptyName()
    {
      HostProject project = new HostProject();
      XmlDocument exported = ExportNamedSecondConsumer(project);
      // Keeps the first consumer's type attribute so it can be checked after reading, and presets
      // it to OPCUA so that the reader's change to it is visible.
      IIDBOPCServerType serverType = (IIDBOPCServerType)project.FirstConsumer.GetAttributeSet(typeof(IIDBOPCServerType), false);
      serverType.IDBOPCServerType = IDBOPCServerTypes.OPCUA;

      // Reading the exported DA consumer element into the first consumer must set its type back to
      // OPCDA, which the assertion further down checks.
      new IdbOpcServerSetXmls().SetConsumerCoreObject(project.FirstConsumer, exported.DocumentElement["Consumer"]);
      // The document returned by Import must carry the same connection name and item ID and data
      // type pairs that the export wrote.
      XmlElement root = project.Import(exported).DocumentElement;

      Assert.Equal(IDBOPCServerTypes.OPCDA, serverType.IDBOPCServerType);
      Assert.Equal("Line1", root.SelectSingleNode("Consumer/ConfigConsumerDAServer/ConnectionName").InnerText);
      XmlNodeList items = root.SelectNodes("DataDescConsumerDAServer");
      Assert.Equal("Line1.Temperature|4", items[0]["ItemID"].InnerText + "|" + items[0]["DataType"].InnerText);
      Assert.Equal("Line1.Counts|8195", items[1]["ItemID"].InnerText + "|" + items[1]["DataType"].InnerText);

      ((IConnectionName)project.SecondConsumer.GetAttributeSet(typeof(IConnectionName), false)).ConnectionName = string.Empty;
      root = project.Import(HostProject.Export(project.SecondConsumer, project.ConsumerConnections)).DocumentElement;
      Assert.Equal(string.Empty, root.SelectSingleNode("Consumer/ConfigConsumerDAServer/ConnectionName").InnerText);
    }

    [Fact]
    public void ImportReadsUaServerType()
    {
      XmlDocument document = new XmlDocument();
      // A hand-built document holding only a UA consumer element and no data descriptions.
      document.LoadXml("<R><Consumer><ConfigConsumerUAServer><ConnectionName>Ua1</ConnectionName><ServerType>OPCUA</ServerType></ConfigConsumerUAServer></Consumer></R>");

      XmlElement root = new HostProject().Import(document).DocumentElement;

      Assert.Equal("OPCUA", root.SelectSingleNode("Consumer/ConfigConsumerUAServer/ServerType").InnerText);
    }

    /// <summary>
    /// Each row pairs a consumer element with a connection element. The rows hold no name and no
    /// item ID; an unknown server type "OPCXY" with data type 24; and a lowercase "opcda" with no
    /// DataType. Both readers must end in IdbcsException, not some other exception.
    /// </summary>
    [Theory]
    [InlineData("<Consumer><ConfigConsumerDAServer/></Consumer>", "<DataDescConsumerDAServer><DataType>4</DataType></DataDescConsumerDAServer>")]
    [InlineData("<Consumer><ConfigConsumerDAServer><ConnectionName>A</ConnectionName><ServerType>OPCXY</ServerType></ConfigConsumerDAServer></Consumer>", "<DataDescConsumerDAServer><ItemID>A</ItemID><DataType>24</DataType></DataDescConsumerDAServer>")]
    [InlineData("<Consumer><ConfigConsumerDAServer><ConnectionName>A</ConnectionName><ServerType>opcda</ServerType></ConfigConsumerDAServer></Consumer>", "<DataDescConsumerDAServer><ItemID>A</ItemID></DataDescConsumerDAServer>")]
    public void XmlThatCannotBeReadEndsInIdbcsException(string consumerXml, string consumerConnectionXml)
    {
      HostProject project = new HostProject();
      IdbOpcServerSetXmls reader = new IdbOpcServerSetXmls();

      // Each lambda parses a fresh element, so the first call cannot affect the second.
      Assert.Throws<IdbcsException>(() => reader.SetConsumerCoreObject(project.SecondConsumer, Element(consumerXml)));
      Assert.Throws<IdbcsException>(() => reader.SetConsumerConnectionCoreObject(project.ConsumerConnections[0], Element(consumerConnectionXml)));
    }

    [Fact]
    public void NullArgumentsAreRefused()
    {
      HostProject project = new HostProject();
      IdbOpcServerSetXmls reader = new IdbOpcServerSetXmls();
      IdbOpcServerGetXmls writer = new IdbOpcServerGetXmls();
      XmlElement element = Element("<Consumer/>");

      // Every public reader and writer entry point must reject a null for either of its arguments.
      Assert.Throws<ArgumentNullException>(() => writer.GetConsumerXmlNode(null));
      Assert.Throws<ArgumentNullException>(() => writer.GetConsumerConnectionXmlNode(null));
      Assert.Throws<ArgumentNullException>(() => reader.SetConsumerCoreObject(null, element));
      Assert.Throws<ArgumentNullException>(() => reader.SetConsumerCoreObject(project.SecondConsumer, null));
      Assert.Throws<ArgumentNullException>(() => reader.SetConsumerConnectionCoreObject(null, element));
      Assert.Throws<ArgumentNullException>(() => reader.SetConsumerConnectionCoreObject(project.ConsumerConnections[0], null));
    }

    /// <summary>
    /// Parses the fragment into its own new document and returns its root element. LoadXml throws
    /// an XmlException if the text is malformed.
    /// </summary>
    private static XmlElement Element(string xml)
    {
      XmlDocument document = new XmlDocument();
      document.LoadXml(xml);
      return document.DocumentElement;
    }
  }
}
