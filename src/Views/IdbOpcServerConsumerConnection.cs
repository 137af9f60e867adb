/*
 * Shows a settings page for one consumer connection: a tag name box, a data type combo and an
 * array check box are bound to the core object's properties, and a grid lists tag and data type
 * pairs gathered from the connections linked to the grandparent's connection list. The constructor
 * runs a fixed order: designer setup, LoadColumnBrowser to fill the DataTable, property adapters
 * and view adapter, then the grid built from that table, event subscriptions and UpdateUI. Link
 * created or deleted events on the connection list rebuild the table and refresh the grid. Picking
 * a grid row copies its tag and data type into the core object's properties, and typing in the box
 * or combo writes the name property. Dispose detaches the handlers hooked to objects outside the
 * control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.Basics.DataBinding;
using System.Globalization;
using System.Data;
using System.Linq;
using Siemens.Welrator.Hmi.WinCCIDB.Common.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Views
{
    public partial class IdbOpcServerConsumerConnection : Siemens.Automation.UI.Controls.UserControl
    {
        #region Public member

        /// <summary>
        /// With a null core object only the designer controls and their resource texts are set up;
        /// no table, grid, adapters or event handlers exist, and every handler below guards against
        /// the missing members.
        /// </summary>
        public IdbOpcServerConsumerConnection(IWorkingContext _workingContext, ICoreObject _coreObj)
        {
            InitializeComponent();
            m_CoreObject = _coreObj;
            m_WorkingContext = _workingContext;

            if (m_CoreObject != null)
            {
                m_GridCreator = new CommonGrid(m_WorkingContext, false);
                

                // Runs inside the null check because it dereferences m_CoreObject, and before
                // CreateGrid below because it creates the DataTable the grid is built from.
                LoadColumnBrowser();

                m_PropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(_coreObj);
                if (m_PropertyContainer != null)
                {
                    // Each control's Tag is set to a property name from ViewIDs before
                    // CreateFacades is handed this control and the container.
                    ColumnNameTextBox.Tag = ViewIDs.ItemId;
                    DataTypeComboBox.Tag = ViewIDs.Datatype;
                    ArrayCheckBox.Tag = ViewIDs.ArrayType;
                    // Adapter for the core object's name attribute; ColumnNameDataType_TextChanged
                    // writes the trimmed tag text into it or clears it.
                    m_ConnectionNameAdapter = m_PropertyContainer["Siemens.Automation.ObjectFrame.ICoreAttributes.Name"];
                    // Adapter for the selected index; its PropertyChanged handler is attached near
                    // the end of the constructor and removed in Dispose.
                    m_SelectedRowAdap = m_PropertyContainer[ViewIDs.SelectedIndex];

                    m_ViewAdapter = new Siemens.Automation.UI.Controls.ViewAdapter();
                    m_ViewAdapter.CreateFacades(this, m_PropertyContainer);
                    // m_ConnectionsView stays null unless the object type has a non-empty full
                    // name, and CreateGrid then receives null as the view ID.
                    if (m_CoreObject.GetObjectType() != null
                       && !string.IsNullOrEmpty(m_CoreObject.GetObjectType().FullName))
                    {
                        m_ConnectionsView = ViewIDs.ConnectionView;
                    }                
                }
            }

            // Without a core object there is no parent, so no grid and no connection list.
            ICoreObject parent = m_CoreObject != null ? m_CoreObject.GetParent() : null; //Consumer Configuration
            // parent1 is the grandparent, the object the connection list is linked from.
            ICoreObject parent1 = null;

            if (parent != null)
                parent1 = parent.GetParent(); //Connection Configuration

            if (parent1 != null)
            {
                // Repeats the lookup from LoadColumnBrowser and keeps the result in
                // m_ConnectionList so that later link changes on it can be followed.
                m_ConnectionList = parent1.GetLinkedObject(ViewIDs.ConnectionList
                                                    ,GetLinkedObjectsFlags.Resolve
                                                    | GetLinkedObjectsFlags.SearchInSameContext
                                                    | GetLinkedObjectsFlags.SearchInTarget);

                // m_GridCreator is only created when the core object is non-null, and the table
                // comes from LoadColumnBrowser, so the grid is built only after both have run in
                // that order.
                m_ColumnGrid = m_GridCreator.CreateGrid(m_IdbOpcServerMappingDataTable, m_WorkingContext, m_CoreObject, m_ConnectionsView, true);
                // CreateGrid may return null; then nothing is added to the panel and the handlers
                // that use m_ColumnGrid check for null.
                if (m_ColumnGrid != null)
                {
                    ((IGridElementAccess)m_ColumnGrid.Bodies[0]).Columns[0].Width = 125;
                    ((IGridElementAccess)m_ColumnGrid.Bodies[0]).Columns[1].Width = 125;
                    // One-row selection, since SelectionManager_Select copies values from a single
                    // selected row.
                    m_ColumnGrid.Body.SelectionManager.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.One;
                    m_ColumnGrid.Body.SelectionManager.Select += SelectionManager_Select;                   

                    OPCDAPanel.Controls.Add(m_ColumnGrid);
                    
                }

                // Creation and deletion of links both go to one handler, which rebuilds the whole
                // table instead of adding or removing a single row.
                if (m_ConnectionList != null)
                {
                    ((ICoreObjectEvents)m_ConnectionList).LinkCreatedEvent += Connections_LinkAlterEvent;
                    ((ICoreObjectEvents)m_ConnectionList).LinkDeletedEvent += Connections_LinkAlterEvent;
                }
            }

            // m_SelectedRowAdap is only assigned when the property container was found.
            if (m_SelectedRowAdap != null)
            {
                // Attached only when the property container was found, since only then is the
                // adapter assigned.
                m_SelectedRowAdap.PropertyChanged += SelectedRowAdap_PropertyChanged;
            }
            // Runs in every case, also without a core object, so the labels always get their
            // multi-language texts.
            UpdateUI();                                   
        }

        #endregion Public member

        #region private method

        /// <summary>
        /// Load Datatable with Column Name and Data Type for Grid View
        /// </summary>
        private void LoadColumnBrowser()
        {
            // A new table is built on each call; Columns.Add with only a name gives string
            // columns, both made read-only, with resource keys as captions.
            m_IdbOpcServerMappingDataTable = new DataTable();
            m_IdbOpcServerMappingDataTable.Locale = CommonConstants.FormatProviderCultureInfo;
            //Column Names
            m_IdbOpcServerMappingDataTable.Columns.Add(ViewIDs.TagColumn);
            m_IdbOpcServerMappingDataTable.Columns[ViewIDs.TagColumn].Caption
                                     = ViewIDs.TagLabelResX;
            m_IdbOpcServerMappingDataTable.Columns[ViewIDs.TagColumn].ReadOnly = true;

            m_IdbOpcServerMappingDataTable.Columns.Add(ViewIDs.DataTypeColumn);
            m_IdbOpcServerMappingDataTable.Columns[ViewIDs.DataTypeColumn].Caption
                                     =ViewIDs.DataTypeResX;
            m_IdbOpcServerMappingDataTable.Columns[ViewIDs.DataTypeColumn].ReadOnly = true;

            // Walks up two levels to the grandparent; if either level is missing, the table keeps
            // its two columns and no rows.
            ICoreObject parent = m_CoreObject.GetParent();//Consumer Configuration
            ICoreObject parent1 = null;
            ICoreObject ConnectionListObject = null;
            if (parent != null)
            {
                parent1 = parent.GetParent(); //Connection Configuration
                if (parent1 != null)
                {
                    ConnectionListObject = parent1.GetLinkedObject(ViewIDs.ConnectionList,
                                                     GetLinkedObjectsFlags.Resolve
                                                    |GetLinkedObjectsFlags.SearchInSameContext
                                                    |GetLinkedObjectsFlags.SearchInTarget);
                }
            }

            if (ConnectionListObject != null)
            {
                // Every connection linked under the connection list is visited; each can add at
                // most one row.
                ICoreObjectCollection Connections = ConnectionListObject.GetLinkedObjects(ViewIDs.Connection
                                                    ,GetLinkedObjectsFlags.Resolve
                                                    |GetLinkedObjectsFlags.SearchInSameContext
                                                    |GetLinkedObjectsFlags.SearchInTarget);
                // m_IdbOpcSrvConnectionObj is reset per connection, so a connection without
                // connection data adds no row.
                foreach (ICoreObject CurrentObject in Connections)
                {
                    m_IdbOpcSrvConnectionObj = null;
                    // The type test looks only at m_CoreObject, so for any other object type no
                    // row is added. Example: with three connections that carry connection data and
                    // this object's type matching, three targets are found, and each adds a row
                    // only if AddColNameAndDataType finds both attribute sets on it.
                    if (m_CoreObject.GetObjectType().FullName == typeof(IDBOPCServerConsumerConnectionData).FullName
                        && CurrentObject.GetAttributeSet(typeof(IConnectionData), false) != null)
                    {
                        m_IdbOpcSrvConnectionObj = (CurrentObject.GetAttributeSet(typeof(IConnectionData), false) as
                            IConnectionData).ConsumerConnectionType as ICoreObject;
                    }

                    if (m_IdbOpcSrvConnectionObj != null)
                    {
                        // AddColNameAndDataType reads the target from the field, not from a
                        // parameter, so the field has to be set before the call.
                        AddColNameAndDataType();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the UI of the Page based on the input specified.
        /// </summary>
        private void UpdateUI()
        {
            // All five texts come from the same resource set under different keys and are set
            // after InitializeComponent has assigned the designer texts.
            ConfigureOPCGroupBox.MultiLanguageText = new MultiLanguageString("IDBOPCServer_ConfigureOPCLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            TagNameLabel.MultiLanguageText = new MultiLanguageString("COM_TagNameResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            RequestedDataTypeLabel.MultiLanguageText = new MultiLanguageString("COM_ReqDataTypeLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            ArrayCheckBox.MultiLanguageText = new MultiLanguageString("COM_ArrayResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            ConsumerConnectionHeaderLabel.MultiLanguageText = new MultiLanguageString("IDBOPC_ConnectionConsumerResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
        }

        /// <summary>
        /// Adds a row only when the target has both the IItemID and IDataType attribute sets; a
        /// target with an item ID but no data type adds nothing. Both values are turned into
        /// strings with the en-US culture, in the column order Tag, Datatype.
        /// </summary>
        private void AddColNameAndDataType()
        {
            if (m_IdbOpcSrvConnectionObj.GetAttributeSet(typeof(IItemID), false) != null
                && m_IdbOpcSrvConnectionObj.GetAttributeSet(typeof(IDataType), false) != null)
            {
                string ColumnName = Convert.ToString((m_IdbOpcSrvConnectionObj.GetAttributeSet(typeof(IItemID), false) as IItemID).ItemID, CultureInfo.CreateSpecificCulture("en-US"));
                string DatatypeString = Convert.ToString((m_IdbOpcSrvConnectionObj.GetAttributeSet(typeof(IDataType), false) as IDataType).DataType, CultureInfo.CreateSpecificCulture("en-US"));
                m_IdbOpcServerMappingDataTable.Rows.Add(ColumnName, DatatypeString);
            }
        }

        #endregion private method

        #region Events

        /// <summary>
        /// Rebuilds the table from the current links on each link change and then hands the same
        /// table to UpdateGrid; nothing happens when there is no connection list or core object.
        /// </summary>
        private void Connections_LinkAlterEvent(object sender, CoreObjectEventArgs e)
        {
            try
            {
                if (m_ConnectionList != null)
                {
                    if (m_CoreObject != null)
                    {
                        ICoreObjectCollection Connections = m_ConnectionList.GetLinkedObjects(ViewIDs.Connection
                                                    ,GetLinkedObjectsFlags.Resolve
                                                    |GetLinkedObjectsFlags.SearchInSameContext
                                                    |GetLinkedObjectsFlags.SearchInTarget);
                        //If any ICoreObject for ConnectionList.
                        if (Connections != null)
                        {
                            // Rows are cleared only when the collection is non-null, so a null
                            // collection leaves the previous rows and the grid as they were.
                            m_IdbOpcServerMappingDataTable.Rows.Clear();
                            //Loop through all the configured Connections.
                            foreach (ICoreObject ConnectionsObject in Connections)
                            {
                                //Check if the current Connection has got ConnectionData attribute set.
                                if (ConnectionsObject.GetAttributeSet(typeof(IConnectionData), false) is IConnectionData)
                                {
                                    // The target object is taken only when this view's object is
                                    // an IDB OPC server consumer connection.
                                    if (m_CoreObject.GetObjectType().FullName == typeof(IDBOPCServerConsumerConnectionData).FullName)
                                    {
                                        m_IdbOpcSrvConnectionObj = (ConnectionsObject.GetAttributeSet(typeof(IConnectionData), false) as
                                            IConnectionData).ConsumerConnectionType as ICoreObject;
                                    }

                                    if (m_IdbOpcSrvConnectionObj != null)
                                    {
                                        AddColNameAndDataType();
                                    }
                                }
                            }
                                                
                            // With focus on the text box the grid body is not focused, and
                            // SelectionManager_Select only writes properties when that body has
                            // focus.
                            ColumnNameTextBox.Focus();
                            m_GridCreator.UpdateGrid(m_ColumnGrid, m_IdbOpcServerMappingDataTable, m_WorkingContext, m_CoreObject, true);
                        }
                    }
                }
            }
            catch (ArgumentException )
            {
                // On ArgumentException the rows are emptied, but the grid is not refreshed in this
                // path.
                m_IdbOpcSrvConnectionObj = null;
                m_IdbOpcServerMappingDataTable.Rows.Clear();
            }
        }

        private void SelectedRowAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The whole reaction to a changed selected index is left to CommonHelper's
            // OnDropGridSelection, given the grid helper, the adapter and the grid.
            CommonHelper.SingletonInstance.OnDropGridSelection(m_GridCreator, m_SelectedRowAdap, m_ColumnGrid);
        }

        /// <summary>
        /// Selecting the items in the grid
        /// </summary>
        private void SelectionManager_Select(object sender, SelectEventArgs e)
        {
            // Acts only on a live grid with a non-empty selection while its first body has focus,
            // so selections made while another control is focused write nothing.
            if ((m_ColumnGrid != null && m_ColumnGrid.IsDisposed == false) &&
                e.SelectedAreas.Count > 0 &&
                m_ColumnGrid.Bodies != null && m_ColumnGrid.Bodies.Count > 0 &&
                m_ColumnGrid.Bodies[0] != null && m_ColumnGrid.Bodies[0].BaseControl != null &&
                m_ColumnGrid.Bodies[0].BaseControl.Focused &&
                m_CoreObject!=null )
            {
                //To see if any row has been selected
                IPropertyContainer currentRow = CommonGrid.SelectedRow(e);
                // The direct cast throws InvalidCastException if the core object does not
                // implement IServiceProvider; a missing property container only skips the copy.
                IServiceProvider cs = (IServiceProvider)m_CoreObject;
                IPropertyContainer propctr = cs.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                // Rows whose tag reads "<Default Column>" are not copied. Otherwise, selecting a
                // row with tag A and data type B sets ItemID to A and DataType to B.
                if (propctr != null && currentRow !=null && (currentRow[ViewIDs.TagColumn].PropertyValue).ToString() != "<Default Column>")
                {
                    propctr[ViewIDs.ItemId].PropertyValue = currentRow[ViewIDs.TagColumn].PropertyValue;
                    propctr[ViewIDs.Datatype].PropertyValue = currentRow[ViewIDs.DataTypeColumn].PropertyValue;
                }
            }
        }
        
        /// <summary>
        /// Shared by the text box and the combo; text set while neither of them has focus is
        /// ignored.
        /// </summary>
        private void ColumnNameDataType_TextChanged(object sender, EventArgs e)
        {
            if(m_ConnectionNameAdapter != null)
            {
                if (DataTypeComboBox.Focused || ColumnNameTextBox.Focused)
                {
                    // Needs an existing grid and combo text found in the server data type list; if
                    // either fails, the name property is cleared, even when a tag name was typed.
                    if (m_ColumnGrid != null && ServerConnectionManager.SingletonInstance.DataTypeList().Contains(DataTypeComboBox.Text))
                    {
                        // The name is written only when it differs from the trimmed text, so
                        // typing that changes only outer spaces causes no write.
                        if (Convert.ToString(m_ConnectionNameAdapter.PropertyValue, CommonConstants.FormatProviderCultureInfo) != ColumnNameTextBox.Text.Trim())
                        {
                            m_ConnectionNameAdapter.PropertyValue = ColumnNameTextBox.Text.Trim();
                        }
                    }
                    else
                    {
                        m_ConnectionNameAdapter.PropertyValue = string.Empty;
                    }
                }
            }            
        }
        #endregion events       

        /// <summary>
        /// Handlers on the connection list and the selected index are detached here, since those
        /// objects outlive this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Everything here runs only when disposing is true; the base class runs in both cases.
            if (disposing)
            {
                if (m_ViewAdapter != null)
                {
                    m_ViewAdapter.Dispose();
                }

                if (components != null)
                {
                    components.Dispose();
                }

                // The connection list and the selected index adapter keep references to these
                // handlers, so they are removed here before the control goes away.
                if (m_ConnectionList != null)
                {
                    ((ICoreObjectEvents)m_ConnectionList).LinkCreatedEvent -= Connections_LinkAlterEvent;
                    ((ICoreObjectEvents)m_ConnectionList).LinkDeletedEvent -= Connections_LinkAlterEvent;
                }

                if (m_SelectedRowAdap != null)
                {
                    m_SelectedRowAdap.PropertyChanged -= SelectedRowAdap_PropertyChanged;
                }
            }

            base.Dispose(disposing);
        }

        #region Private Members

        /// <summary>
        /// Reference to the Core object
        /// </summary>
        private ICoreObject m_CoreObject = null;

        /// <summary>
        /// The working context
        /// </summary>
        private IWorkingContext m_WorkingContext = null;

        /// <summary>
        /// view adapter instance.
        /// </summary>
        private Siemens.Automation.UI.Controls.ViewAdapter m_ViewAdapter = null;

        /// <summary>
        /// Unique name of the connections of the IDB Opc Server protocol.
        /// </summary>
        private string m_ConnectionsView = null;

        /// <summary>
        /// Object that holds the mapping details
        /// </summary>
        private DataTable m_IdbOpcServerMappingDataTable;

        /// <summary>
        /// Core Object for IdbOpc Srv Connections
        /// </summary>
        private ICoreObject m_IdbOpcSrvConnectionObj = null;

        /// <summary>
        /// Grid showing the configured items
        /// </summary>
        private Grid m_ColumnGrid = null;

        /// <summary>
        /// Container for property container
        /// </summary>
        IPropertyContainer m_PropertyContainer;

        /// <summary>
        /// Connection list object
        /// </summary>
        private ICoreObject m_ConnectionList = null;

        /// <summary>
        /// Adapter instance 
        /// </summary>
        IPropertyAdapter m_ConnectionNameAdapter = null;

        //<Summary>
        // Member holds reference to instance of CommonGrid Class
        //</Summary>
        CommonGrid m_GridCreator = null;

        /// <summary>
        /// Adapter instance for the select index
        /// </summary>
        IPropertyAdapter m_SelectedRowAdap;
        #endregion Private Members
       
    }
}
