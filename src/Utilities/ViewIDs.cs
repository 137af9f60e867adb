namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities
{
    /// <summary>
    /// ViewIDs for the IDBOPC srv
    /// </summary>
    public class ViewIDs
    {
        /// <summary>
        /// These strings are property and view paths in the object model; renaming one breaks its
        /// binding or lookup.
        /// </summary>
        internal const string ConsumerView = "Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.ConsumerConfigurationView";
        internal const string ConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.ConsumerConnectionView";
        internal const string ItemId = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID";
        internal const string Datatype = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";
        internal const string ArrayType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType";
        /// <summary>
        /// Offset added to a data type number in the XML to mark an array; numbers above
        /// DataTypeLimit carry it.
        /// </summary>
        internal const int ArrayDataTypeValue = 8192;
        internal const int DataTypeLimit = 23;
        internal const string DefaultName = "IDBOPC_Connection";
        internal const string IdbOpcConsumer = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDBOPCServerConsumerData";
        internal const string ConnectionName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IConnectionName.ConnectionName";
        internal const string SelectedIndex = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISelectedIndex.SelectedIndex";
        internal const string TagColumn = "Tag";
        internal const string TagLabelResX = "COM_TagLabelResX";
        /// <summary>
        /// DataTypeColumn and TagColumn are the column names of the grid's data table; selected
        /// rows are read by these names.
        /// </summary>
        internal const string DataTypeColumn = "Datatype";
        internal const string DataTypeResX = "COM_DataTypeResX";
        internal const string ConnectionList = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList";
        internal const string Connection = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection";
    }   
}
