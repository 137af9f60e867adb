using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
  /// <summary>
  /// Connection name of a consumer.
  /// </summary>
  public interface IConnectionName
  {
    string ConnectionName { get; set; }
  }

  /// <summary>
  /// The kinds of OPC server an IDB OPC server consumer talks to.
  /// </summary>
  public enum IDBOPCServerTypes
  {
    OPCDA,
    OPCUA
  }

  /// <summary>
  /// OPC server type of a consumer.
  /// </summary>
  public interface IIDBOPCServerType
  {
    IDBOPCServerTypes IDBOPCServerType { get; set; }
  }

  /// <summary>
  /// OPC item ID (tag name) of a consumer connection.
  /// </summary>
  public interface IItemID
  {
    string ItemID { get; set; }
  }

  /// <summary>
  /// Requested data type name of a consumer connection, one of the ServerConnectionManager list.
  /// </summary>
  public interface IDataType
  {
    string DataType { get; set; }
  }

  /// <summary>
  /// Whether a consumer connection's item is an array.
  /// </summary>
  public interface IArrayType
  {
    bool ArrayType { get; set; }
  }

  /// <summary>
  /// Index of the row selected for a consumer connection in its mapping grid.
  /// </summary>
  public interface ISelectedIndex
  {
    int SelectedIndex { get; set; }
  }

  /// <summary>
  /// Data of a connection of the connection list.
  /// </summary>
  public interface IConnectionData
  {
    /// <summary>
    /// The consumer connection object of the connection.
    /// </summary>
    ICoreObject ConsumerConnectionType { get; set; }
  }

  /// <summary>
  /// Object type of an IDB OPC server consumer.
  /// </summary>
  public class IDBOPCServerConsumerData : IConnectionName, IIDBOPCServerType
  {
    public IDBOPCServerConsumerData()
    {
      ConnectionName = string.Empty;
    }

    public string ConnectionName { get; set; }

    public IDBOPCServerTypes IDBOPCServerType { get; set; }
  }

  /// <summary>
  /// Object type of an IDB OPC server consumer connection.
  /// </summary>
  public class IDBOPCServerConsumerConnectionData : IItemID, IDataType, IArrayType, ISelectedIndex
  {
    public IDBOPCServerConsumerConnectionData()
    {
      ItemID = string.Empty;
      DataType = string.Empty;
    }

    public string ItemID { get; set; }

    public string DataType { get; set; }

    public bool ArrayType { get; set; }

    public int SelectedIndex { get; set; }
  }

  /// <summary>
  /// Object type of a connection of the connection list.
  /// </summary>
  public class ConnectionData : IConnectionData
  {
    public ICoreObject ConsumerConnectionType { get; set; }
  }
}
