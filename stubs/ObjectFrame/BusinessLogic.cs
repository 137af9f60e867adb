// Host stand-in: the engineering host's business logic framework. Not the real host.
using System;
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.ObjectFrame.BusinessLogic
{
  /// <summary>
  /// Creates the business logic of a core object and sets it on the object.
  /// </summary>
  public interface IBusinessLogicObjectFactory
  {
    IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie);
  }

  /// <summary>
  /// Business logic of a core object: a forwarder or an extender of its property container.
  /// </summary>
  public interface IBusinessLogicObject
  {
    object PropertyContainer { get; }
  }

  /// <summary>
  /// A core object that takes business logic.
  /// </summary>
  public interface IBusinessLogicConnector
  {
    void SetBusinessLogic(int serviceCookie, IBusinessLogicObject businessLogic);
  }

  /// <summary>
  /// Business logic that holds one forwarder or extender for a core object.
  /// </summary>
  public class BaseDataLogic<T> : IBusinessLogicObject
  {
    /// <summary>
    /// Wraps <paramref name="propertyContainer"/> for <paramref name="coreObject"/>, the object the
    /// logic is then set on.
    /// </summary>
    public BaseDataLogic(T propertyContainer, ICoreObject coreObject)
    {
      PropertyContainer = propertyContainer;
    }

    public T PropertyContainer { get; private set; }

    object IBusinessLogicObject.PropertyContainer
    {
      get { return PropertyContainer; }
    }
  }

  /// <summary>
  /// Lends an adapter's TypeConverter and ValidateValue to the existing property of its name.
  /// </summary>
  public interface IPropertyContainerForwarder
  {
    DefaultAdapter Adapter { get; }
  }

  /// <summary>
  /// Adds an adapter to the property container as a property of its own.
  /// </summary>
  public interface IPropertyContainerExtender
  {
    DefaultAdapter Adapter { get; }
  }

  public class ForwarderBase : IPropertyContainerForwarder
  {
    public ForwarderBase(DefaultAdapter adapter)
    {
      Adapter = adapter;
    }

    public DefaultAdapter Adapter { get; private set; }
  }

  public class ExtenderBase : IPropertyContainerExtender
  {
    public ExtenderBase(DefaultAdapter adapter)
    {
      Adapter = adapter;
    }

    public DefaultAdapter Adapter { get; private set; }
  }

  /// <summary>
  /// A property adapter of business logic; the defaults add nothing to the property.
  /// </summary>
  public abstract class DefaultAdapter
  {
    /// <summary>
    /// Property path the adapter serves.
    /// </summary>
    public abstract string PropertyName { get; }

    public virtual Type PropertyType
    {
      get { return typeof(object); }
    }

    public virtual object PropertyValue { get; set; }

    public virtual TypeConverter TypeConverter
    {
      get { return TypeDescriptor.GetConverter(PropertyType); }
    }

    /// <summary>
    /// Whether <paramref name="inputValue"/> may be stored; a refusal says why in
    /// <paramref name="errorInfo"/>.
    /// </summary>
    public virtual bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
    {
      return true;
    }
  }
}
