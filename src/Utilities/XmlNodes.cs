/*
 * Holds the element and attribute names that IdbOpcServerGetXmls writes and IdbOpcServerSetXmls
 * looks up, so both sides of the configuration XML use the same tags.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities
{
  /// <summary>
  /// Provides region of Xml Nodes
  /// </summary>
  /// 
  public class XmlNodes
  {
    internal const string Sitbcsrv = "SITBCSRV.IDBConsumer";
    internal const string ConfigSrvc = "ConfigSRVC";
    public const string ConfigConsumerDaserver = "ConfigConsumerDAServer";
    public const string ConfigConsumerUaserver = "ConfigConsumerUAServer";
    internal const string ConnectionName = "ConnectionName";
    internal const string ServerType = "ServerType";
    public const string DataDescConsumerDAServer = "DataDescConsumerDAServer";
    public const string DataDescConsumerUAServer = "DataDescConsumerUAServer";
    internal const string ItemID = "ItemID";
    internal const string DataType = "DataType";

    /// <summary>
    /// The private constructor keeps the class from being instantiated; only its constants are
    /// used.
    /// </summary>
    private XmlNodes()
    {
    }
  }
}
