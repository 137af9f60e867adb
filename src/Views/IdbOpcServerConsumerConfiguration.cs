/*
 * Builds the consumer configuration panel, which binds a connection-name box and two server-type
 * radio buttons to the core object's property container through a view adapter. If the stored
 * connection name is empty, the constructor fills it with the first free default name before
 * binding. DuplicateConnectionNameCheck tests whether a name is free: it walks two levels up from
 * the core object and compares the names of other consumer connections without regard to case.
 * Captions come from multilingual resources and are set after binding. The adapter created here is
 * disposed together with the control.
 */
using System;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ServiceFramework;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.Basics;
using System.Text;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Views
{
    public partial class IdbOpcServerConsumerConfiguration : UserControl
    {
        /// <summary>
        /// The core object whose properties this panel edits. It may be null, in which case no
        /// binding happens and only captions are set.
        /// </summary>
        private ICoreObject m_CoreObject;
        /// <summary>
        /// Created only when a property container is found and null otherwise; Dispose handles both
        /// cases.
        /// </summary>
        private ViewAdapter m_ViewAdapter;

        /// <summary>
        /// Constructor of IdbOpcServerConsumerConfiguration class
        /// </summary>
        /// <param name="_coreObj"></param>
        public IdbOpcServerConsumerConfiguration(ICoreObject _coreObj)
            : base()
        {
            // The controls must exist before their Tags are set and before the adapter builds
            // facades over them.
            InitializeComponent();
            this.m_CoreObject = _coreObj;
            if (this.m_CoreObject != null)
            {
                Automation.Basics.DataBinding.IPropertyContainer propContainer = 
                    CommonHelper.SingletonInstance.RetrievePropertyContainer(_coreObj);
                if (propContainer != null)
                {
                    //Binding property Connection Name
                    this.ConnectionNameTextBox.Tag = ViewIDs.ConnectionName;
                    //Binding property Server Type
                    this.OPCDARadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerAttributesExt.ServerType##OPCDA";
                    // Both Tags name the same ServerType property and differ only in the part
                    // after ##, one for each radio button.
                    this.OPCUARadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerAttributesExt.ServerType##OPCUA";

                    //Find a unique connection name by counting up from 1
                    if (propContainer[ViewIDs.ConnectionName] != null)
                    {
                        // Only an empty stored name is replaced; a name that is already set is
                        // left unchanged.
                        if (string.IsNullOrEmpty(propContainer[ViewIDs.ConnectionName].PropertyValue.ToString()))
                        {
                            // The loop has no upper limit and ends only on a free name. With
                            // DefaultName D and D1 and D2 already in use elsewhere, it tries D1
                            // and D2 and then stores D3.
                            for (int i = 1; true; i++)
                            {
                                StringBuilder sb = new StringBuilder(ViewIDs.DefaultName);
                                // A fixed culture keeps the number's digits the same whatever the
                                // user's regional settings are.
                                sb.Append(i.ToString(CultureInfo.CreateSpecificCulture("en-US")));

                                if (DuplicateConnectionNameCheck(this.m_CoreObject, sb.ToString()) == false)
                                {
                                    // The name is written before the view adapter exists, so the
                                    // bound text box starts out showing the generated name.
                                    propContainer[ViewIDs.ConnectionName].PropertyValue = sb.ToString();
                                    break;
                                }
                            }
                        }

                    }

                    this.m_ViewAdapter = new ViewAdapter();
                    // The adapter pairs each control with a property of the container, using the
                    // Tags assigned above.
                    this.m_ViewAdapter.CreateFacades(this, propContainer);

                    // The name box is the only control set to validate its value, and it alone
                    // gets an error provider.
                    ErrorProvider.RegisterErrorProvider(this.ConnectionNameTextBox, new ErrorProvider());
                }
            }
  
            // This runs whether or not a core object was given, so the captions are localized in
            // every case.
            UpdateUI();
        }

        /// <summary>
        /// Set the value to controls
        /// </summary>
        private void UpdateUI()
        {
            // Each caption set in the designer is replaced with a resource key resolved from the
            // common resources assembly.
            this.ConfigureOPCServerGroupBox.MultiLanguageText = new MultiLanguageString(
                "COM_ConnectionNameResX",
                "Siemens.Welrator.Hmi.WinCCIDB.Common",
                "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.ConsumerHeaderLabel.MultiLanguageText = new MultiLanguageString(
                "IDBOPC_ConfigurationConsumerResX",
                "Siemens.Welrator.Hmi.WinCCIDB.Common",
                "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            //Set text for OPC_DA radiobutton
            this.OPCDARadioButton.MultiLanguageText = new MultiLanguageString(
                "IDBOPC_DAResX",
                "Siemens.Welrator.Hmi.WinCCIDB.Common",
                "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            //Set text for OPC_UA radiobutton
            this.OPCUARadioButton.MultiLanguageText = new MultiLanguageString(
                "IDBOPC_UAResX",
                "Siemens.Welrator.Hmi.WinCCIDB.Common",
                "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.ServerTypeGroupBox.MultiLanguageText = new MultiLanguageString(
                "IDBOPC_ServerTypeResX",
                "Siemens.Welrator.Hmi.WinCCIDB.Common",
                "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

        }

        /// <summary>
        /// Checks whether the connection name already exists in the project or not
        /// </summary>
        /// <param name="coreObj">ICoreObject of the current instance</param>
        /// <param name="connectionName">connection name entered by the user</param>
        /// <returns>returns False if the connection name is not found, else returns True</returns>
        internal static bool DuplicateConnectionNameCheck(ICoreObject coreObj, string connectionName)
        {
            try
            {
                // The parent of coreObj is its connection configuration, and that configuration's
                // parent is taken as the project holding all configurations.
                if (coreObj != null && coreObj.GetParent() != null)
                {
                    ICoreObject currentProjectObj = coreObj.GetParent().GetParent();
                    // A null or empty name is never reported as a duplicate.
                    if (currentProjectObj != null && !string.IsNullOrEmpty(connectionName))
                    {
                        foreach (ICoreObject connectionConfiguration in currentProjectObj.GetLinkedObjects("Siemens.Automation.ObjectFrame.CoreDataContainer.LinkToProject",
                            GetLinkedObjectsFlags.Normal))
                        {
                            //Skips the connection configuration that holds coreObj
                            if (connectionConfiguration != coreObj.GetParent())
                            {
                                // Only configurations other than the one owning coreObj are
                                // checked, so a consumer never clashes with its own name. Only a
                                // linked consumer whose type name equals ViewIDs.IdbOpcConsumer is
                                // counted.
                                ICoreObject consumer = connectionConfiguration.GetLinkedObject(
                                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Consumer", GetLinkedObjectsFlags.Normal);

                                if (consumer != null &&
                                    consumer.GetObjectType().FullName.Equals(ViewIDs.IdbOpcConsumer))
                                {
                                    IConnectionName connectionNameAttribute =
                                        consumer.GetAttributeSet(typeof(IConnectionName), false) as IConnectionName;

                                    // Both sides are lowercased with en-US rules, but only the
                                    // candidate is trimmed: " Conn1 " matches a stored "Conn1",
                                    // while a stored "Conn1 " does not match "Conn1".
                                    if ((connectionNameAttribute != null) &&
                                         connectionNameAttribute.ConnectionName.ToLower(CultureInfo.CreateSpecificCulture("en-US")) ==
                                            connectionName.ToLower(CultureInfo.CreateSpecificCulture("en-US")).Trim())
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // An ArgumentException raised while walking the object model is shown in a message
                // box, and the method then reports no duplicate.
                Siemens.Automation.UI.Controls.MessageBox.Show(ex.Message, string.Empty, "Initialization failure",
                    Automation.UI.Controls.MessageBoxButtons.OK,
                    Automation.UI.Controls.MessageBoxIcon.Error);
            }
            // This is reached when no other consumer uses the name, or when the name or the parent
            // chain is missing.
            return false;
        }
    }
}
