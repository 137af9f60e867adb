/*
 * Supplies the fixed list of data type names offered by the connection mapping combo box.
 * GetStandardValues rebuilds the list on each call from IDBDataTypeList, which picks entries out
 * of the list held by the ServerConnectionManager singleton. The exclusive flag keeps the editor
 * to those entries only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.BusinessLogic
{
  /// <summary>
  /// Binder between DataType and DataTypes
  /// </summary>
  internal class DataTypeTypeConverter : TypeConverter
  {
    /// <summary>
    /// ctor
    /// </summary>
    public DataTypeTypeConverter()
      : base()
    {
    }

    /// <summary>
    /// GetStandardValuesExclusive
    /// </summary>
    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
      // True, so the editor accepts only the names returned by GetStandardValues and no typed
      // text.
      return true;
    }

    /// <summary>
    /// GetStandardValuesSupported
    /// </summary>
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
      return true;
    }

    /// <summary>
    /// CanConvertFrom
    /// </summary>
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      // No source type is reported as convertible; ConvertFrom still returns the value's string
      // form when it is called directly.
      return false;
    }

    /// <summary>
    /// ConvertFrom
    /// </summary>
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      return value.ToString();
    }

    /// <summary>
    /// GetStandardValues
    /// </summary>
    public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
      return new TypeConverter.StandardValuesCollection(IDBDataTypeList());
    }

    /// <summary>
    /// IDBDataTypeList
    /// </summary>
    public string[] IDBDataTypeList()
    {
      // Copies eleven entries from the shared list by fixed position, in the order the combo box
      // shows them; the shared list must hold at least twenty entries or the indexing throws
      // IndexOutOfRangeException.
      List<string> dataTypeList = new List<string>();
      string[] dataTypesExtended = ServerConnectionManager.SingletonInstance.DataTypeList();
      dataTypeList.Add(dataTypesExtended[17]);
      dataTypeList.Add(dataTypesExtended[18]);
      dataTypeList.Add(dataTypesExtended[19]);
      dataTypeList.Add(dataTypesExtended[16]);
      dataTypeList.Add(dataTypesExtended[2]);
      dataTypeList.Add(dataTypesExtended[3]);
      dataTypeList.Add(dataTypesExtended[4]);
      dataTypeList.Add(dataTypesExtended[8]);
      dataTypeList.Add(dataTypesExtended[11]);
      dataTypeList.Add(dataTypesExtended[5]);
      dataTypeList.Add(dataTypesExtended[7]);

      return dataTypeList.ToArray();
    }
  }
}
