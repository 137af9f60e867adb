using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.BusinessLogic
{
  /// <summary>
  /// Implementation of <code>IBusinessLogicObjectFactory</code> interface for the data type combo box.
  /// </summary>
  public class DataTypeComboBoxLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
  {
    /// <summary>
    /// Implements <code>IBusinessLogicObjectFactory.CreateBusinessLogicObject</code>
    /// Create ForwarderBase as <code>BaseDataLogic.PropertyContainer</code> object
    /// Connects ForwarderBase object to <code>IBusinessLogicObject</code> of source object
    /// </summary>
    /// <param name="coreObject">Core object</param>
    /// <param name="serviceCookie">Service Cookie</param>
    public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
    {
      // Unlike the connection name adapter, this one does not keep the core object.
      DataTypeComboBoxAdapter propAdapter = new DataTypeComboBoxAdapter();
      ForwarderBase temPropContainer = new ForwarderBase(propAdapter);
      // Assumes coreObject implements IBusinessLogicConnector; otherwise conn is null and
      // SetBusinessLogic throws.
      IBusinessLogicConnector conn = coreObject as IBusinessLogicConnector;
      BaseDataLogic<IPropertyContainerForwarder> blObj = new BaseDataLogic<IPropertyContainerForwarder>(temPropContainer, coreObject);
      conn.SetBusinessLogic(serviceCookie, blObj);
      return blObj;
    }
  }

  /// <summary>
  /// Adapter class to manage the connection name
  /// </summary>
  internal class ConnectionNameTextBoxAdapter : DefaultAdapter
  {
    private ICoreObject m_CoreObject;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="corObj">ICoreObject</param>
    public ConnectionNameTextBoxAdapter(ICoreObject corObj)
    {
      m_CoreObject = corObj;
    }

    /// <summary>
    /// Returns Property Name
    /// </summary>
    public override string PropertyName
    {
      get
      {
        return ViewIDs.ConnectionName;
      }
    }

    /// <summary>
    /// Only a non-empty name is checked for duplicates; null or empty input passes validation.
    /// </summary>
    public override bool ValidateValue(object inputValue, System.ComponentModel.ITypeDescriptorContext typeContext, System.Globalization.CultureInfo cultureInfo, Siemens.Automation.Basics.DataBinding.IErrorInfo errorInfo)
    {
      if (!String.IsNullOrEmpty(Convert.ToString(inputValue, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"))))
      {
        // A duplicate found against the other connections sets the NameMapping error state and
        // rejects the value.
        if (Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Views.IdbOpcServerConsumerConfiguration.DuplicateConnectionNameCheck(m_CoreObject, inputValue.ToString()) == true)
        {
          errorInfo.ErrorState = ErrorState.NameMapping;
          errorInfo.ErrorDescription = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.IDBOPC_ConnectionDefaultNameResX; //Connection Name had a duplicate entry..
          return false;
        }
        else
        {
          errorInfo.ErrorState = ErrorState.Ok;
          return true;
        }
      }

      // Empty input returns true without touching errorInfo, so any earlier error state stays as
      // it was.
      return true;
    }
  }

  /// <summary>
  /// Binder class to manage datatypes in connection mapping table.
  /// </summary>
  internal class DataTypeComboBoxAdapter : DefaultAdapter
  {
    private DataTypeTypeConverter m_DataTypeTypeConverter;

    /// <summary>
    /// Default constructor to initialize <code>DataTypeTypeConverter</code>.
    /// </summary>
    public DataTypeComboBoxAdapter()
    {
      m_DataTypeTypeConverter = new DataTypeTypeConverter();
    }

    /// <summary>
    /// Returns Property Name
    /// </summary>
    public override string PropertyName
    {
      get
      {
        return ViewIDs.Datatype;
      }
    }

    /// <summary>
    /// Returns data type converter.
    /// </summary>
    public override System.ComponentModel.TypeConverter TypeConverter
    {
      get
      {
        return m_DataTypeTypeConverter;
      }
    }
  }
}
