using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
  /// <summary>
  /// The OPC data types, by their OPC / VARIANT type code.
  /// </summary>
  public class ServerConnectionManager
  {
    private static readonly ServerConnectionManager m_SingletonInstance = new ServerConnectionManager();

    /// <summary>
    /// Names of the type codes 0 to 23; the index is the code.
    /// </summary>
    private readonly string[] m_DataTypes =
    {
      "Empty", "Null", "Int16", "Int32", "Float", "Double", "Currency", "DateTime", "String", "Dispatch", "Error", "Boolean",
      "Variant", "Unknown", "Decimal", "Reserved", "SByte", "Byte", "UInt16", "UInt32", "Int64", "UInt64", "Int", "UInt"
    };

    private ServerConnectionManager()
    {
    }

    public static ServerConnectionManager SingletonInstance
    {
      get { return m_SingletonInstance; }
    }

    /// <summary>
    /// The 24 data type names, indexed by type code.
    /// </summary>
    public string[] DataTypeList()
    {
      return (string[])m_DataTypes.Clone();
    }

    /// <summary>
    /// The type code of <paramref name="dataType"/>; 0 (Empty) for a name not in the list.
    /// </summary>
    public int DataTypeInteger(string dataType)
    {
      return Math.Max(0, Array.IndexOf(m_DataTypes, dataType));
    }
  }
}
