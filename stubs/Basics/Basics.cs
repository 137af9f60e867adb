// Host stand-in: the engineering host's basics and data binding. Not the real host.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Automation.Basics
{
  /// <summary>
  /// A text read from a named resource of a named assembly, in the current UI culture.
  /// </summary>
  public class MultiLanguageString
  {
    private readonly string m_Key;
    private readonly string m_AssemblyName;
    private readonly string m_ResourceBaseName;

    public MultiLanguageString(string key, string assemblyName, string resourceBaseName)
    {
      m_Key = key;
      m_AssemblyName = assemblyName;
      m_ResourceBaseName = resourceBaseName;
    }

    /// <summary>
    /// The text of the key, null when the resource has no such key.
    /// </summary>
    public string Text
    {
      get { return new ResourceManager(m_ResourceBaseName, Assembly.Load(m_AssemblyName)).GetString(m_Key, CultureInfo.CurrentUICulture); }
    }
  }
}

namespace Siemens.Automation.Basics.DataBinding
{
  /// <summary>
  /// The bindable properties of an object, by property path.
  /// </summary>
  public interface IPropertyContainer
  {
    /// <summary>
    /// The adapter of <paramref name="propertyPath"/>, null for an unknown path.
    /// </summary>
    IPropertyAdapter this[string propertyPath] { get; }
  }

  /// <summary>
  /// One bindable property.
  /// </summary>
  public interface IPropertyAdapter
  {
    object PropertyValue { get; set; }

    event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
  }

  /// <summary>
  /// Arguments of PropertyChanged; the sender is the adapter.
  /// </summary>
  public class PropertyAdapterUpdateEventArgs : EventArgs
  {
  }

  /// <summary>
  /// Why a value was refused.
  /// </summary>
  public interface IErrorInfo
  {
    ErrorState ErrorState { get; set; }

    string ErrorDescription { get; set; }
  }

  public enum ErrorState
  {
    Ok,
    NameMapping
  }

  /// <summary>
  /// In-memory error info handed to a validation.
  /// </summary>
  public class ErrorInfo : IErrorInfo
  {
    public ErrorState ErrorState { get; set; }

    public string ErrorDescription { get; set; }
  }

  /// <summary>
  /// In-memory property container: one adapter per path.
  /// </summary>
  public class PropertyContainer : IPropertyContainer
  {
    private readonly Dictionary<string, IPropertyAdapter> m_Adapters = new Dictionary<string, IPropertyAdapter>();

    public IPropertyAdapter this[string propertyPath]
    {
      get
      {
        IPropertyAdapter adapter;
        m_Adapters.TryGetValue(propertyPath, out adapter);
        return adapter;
      }
    }

    public void Add(string propertyPath, IPropertyAdapter adapter)
    {
      m_Adapters[propertyPath] = adapter;
    }
  }

  /// <summary>
  /// In-memory property adapter: reads and writes through the given accessors, raises
  /// PropertyChanged after each write, and takes TypeConverter and ValidateValue from its business
  /// logic adapter where one is set.
  /// </summary>
  public class PropertyAdapter : IPropertyAdapter
  {
    private readonly Func<object> m_Read;
    private readonly Action<object> m_Write;

    public PropertyAdapter(Func<object> read, Action<object> write)
    {
      m_Read = read;
      m_Write = write;
    }

    public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

    /// <summary>
    /// The business logic adapter of the property, null when it has none.
    /// </summary>
    public DefaultAdapter Logic { get; set; }

    public object PropertyValue
    {
      get
      {
        return m_Read();
      }
      set
      {
        m_Write(value);
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new PropertyAdapterUpdateEventArgs());
        }
      }
    }

    public TypeConverter TypeConverter
    {
      get { return Logic == null ? null : Logic.TypeConverter; }
    }

    public bool ValidateValue(object value, IErrorInfo errorInfo)
    {
      return Logic == null || Logic.ValidateValue(value, null, CultureInfo.CurrentCulture, errorInfo);
    }
  }
}
