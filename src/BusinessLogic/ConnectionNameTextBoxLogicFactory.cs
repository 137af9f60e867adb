using System;
using System.Globalization;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Views;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.BusinessLogic
{
  /// <summary>
  /// Implementation of <code>IBusinessLogicObjectFactory</code> interface for the connection name text box.
  /// </summary>
  public class ConnectionNameTextBoxLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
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
      // The adapter keeps the core object so it can check names against other connections during
      // validation.
      ConnectionNameTextBoxAdapter propAdapter = new ConnectionNameTextBoxAdapter(coreObject);
      ForwarderBase temPropContainer = new ForwarderBase(propAdapter);
      // The cast result is not checked, so coreObject must implement IBusinessLogicConnector or
      // the next call throws.
      IBusinessLogicConnector conn = coreObject as IBusinessLogicConnector;
      BaseDataLogic<IPropertyContainerForwarder> blObj = new BaseDataLogic<IPropertyContainerForwarder>(temPropContainer, coreObject);
      // Registers the logic object under the service cookie before returning it to the caller.
      conn.SetBusinessLogic(serviceCookie, blObj);
      return blObj;
    }
  }

  /// <summary>
  /// Implementation of <code>IBusinessLogicObjectFactory</code> interface for the OPC server selection.
  /// </summary>
  public class IDBOPCServerSelectionLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
  {
    /// <summary>
    /// Implements <code>IBusinessLogicObjectFactory.CreateBusinessLogicObject</code>
    /// Create ExtenderBase as <code>BaseDataLogic.PropertyContainer</code> object
    /// Connects ExtenderBase object to <code>IBusinessLogicObject</code> of source object
    /// </summary>
    /// <param name="coreObject">Core object</param>
    /// <param name="serviceCookie">Service Cookie</param>
    public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
    {
      IDBOPCServerSelectionAdapter adapter = new IDBOPCServerSelectionAdapter(coreObject);
      // Wraps the adapter as an extender rather than a forwarder, unlike the text box and combo
      // box factories.
      ExtenderBase temPropContainer = new ExtenderBase(adapter);

      BaseDataLogic<IPropertyContainerExtender> blObj = new BaseDataLogic<IPropertyContainerExtender>(temPropContainer, coreObject);
      // coreObject must implement IBusinessLogicConnector, otherwise SetBusinessLogic throws on
      // null.
      IBusinessLogicConnector conn = coreObject as IBusinessLogicConnector;
      conn.SetBusinessLogic(serviceCookie, blObj);
      return blObj;
    }
  }

  /// <summary>
  /// Implements the DefaultAdapter with custom property names...
  /// </summary>
  internal class IDBOPCServerSelectionAdapter : DefaultAdapter
  {
    private ICoreObject m_CoreObject;

    /// <summary>
    /// Parametrized constructor of <code>IDBOPCServerSelectionAdapter</code> class
    /// </summary>
    /// <param name="coreObject">Core object</param>
    public IDBOPCServerSelectionAdapter(ICoreObject coreObject)
    {
      m_CoreObject = coreObject;
    }

    /// <summary>
    /// Overridden..
    /// </summary>
    public override string PropertyName
    {
      get
      {
        // Name published for the bound property, which differs from the container key used in the
        // setter.
        return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerAttributesExt.ServerType";
      }
    }

    /// <summary>
    /// Overridden..
    /// </summary>
    public override Type PropertyType
    {
      get { return typeof(string); }
    }

    /// <summary>
    /// Overridden..
    /// </summary>
    public override object PropertyValue
    {
      get
      {
        // Throws NullReferenceException if the object has no IIDBOPCServerType attribute set.
        IIDBOPCServerType serverType = m_CoreObject.GetAttributeSet(typeof(IIDBOPCServerType), false) as IIDBOPCServerType;
        return serverType.IDBOPCServerType.ToString();
      }
      set
      {
        // A direct cast, so a core object that is not an IServiceProvider throws
        // InvalidCastException.
        IServiceProvider provider = (IServiceProvider)m_CoreObject;

        IPropertyContainer container = provider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
        if (container != null)
        {
          // Writes through the property container rather than the attribute set, and parses the
          // text back into the enum; unknown text throws.
          container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IIDBOPCServerType.IDBOPCServerType"].PropertyValue
            = Enum.Parse(typeof(IDBOPCServerTypes), Convert.ToString(value, CultureInfo.CreateSpecificCulture("en-US")));
        }
      }
    }

    /// <summary>
    /// Overridden..
    /// </summary>
    public override System.ComponentModel.TypeConverter TypeConverter
    {
      get
      {
        // Creates a new converter on every read; the list must stay in step with the
        // IDBOPCServerTypes names that Enum.Parse accepts.
        return new ServerSelectionTypeConverter(new string[] { "OPCDA", "OPCUA" });
      }
    }
  }

  /// <summary>
  /// Implements the TypeConverter..
  /// </summary>
  internal class ServerSelectionTypeConverter : System.ComponentModel.TypeConverter
  {
    /// <summary>
    /// Fixed list offered as the drop-down values.
    /// </summary>
    System.Collections.Generic.List<string> m_Items;

    /// <summary>
    /// constructor for ServerSelectionTypeConverter..
    /// </summary>
    /// <param name="items">Series of items</param>
    public ServerSelectionTypeConverter(string[] items)
    {
      m_Items = new System.Collections.Generic.List<string>(items);
    }

    /// <summary>
    /// Overridden..
    /// </summary>
    public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
    {
      return true;
    }

    /// <summary>
    /// Exclusive, so only the listed server types are offered and no free text.
    /// </summary>
    public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
    {
      return true;
    }

    /// <summary>
    /// Overridden..
    /// </summary>
    public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
    {
      // Accepts every source type, and ConvertFrom turns the value into its string form.
      return true;
    }

    /// <summary>
    /// Overridden..
    /// </summary>
    public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
    {
      // Throws on null, since ToString is called on the value directly.
      return value.ToString();
    }

    /// <summary>
    /// Overridden..
    /// </summary>
    public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
    {
      return new System.ComponentModel.TypeConverter.StandardValuesCollection(this.m_Items);
    }

    /// <summary>
    /// Overridden..
    /// </summary>
    public override bool IsValid(System.ComponentModel.ITypeDescriptorContext context, object value)
    {
      return base.IsValid(context, value);
    }

    /// <summary>
    /// Overridden..
    /// </summary>
    public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
    {
      return base.CanConvertTo(context, destinationType);
    }
  }
}
