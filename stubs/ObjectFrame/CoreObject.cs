// Host stand-in: the engineering host's core object, kept in memory. Not the real host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Automation.ObjectFrame
{
  /// <summary>
  /// In-memory core object: a name, a parent, named links, the attribute sets of its model data
  /// type, and one property container over them that the business logic extends.
  /// </summary>
  public class CoreObject : ICoreObject, ICoreObjectEvents, IServiceProvider, IBusinessLogicConnector
  {
    /// <summary>
    /// Property path of the object's name.
    /// </summary>
    private const string NamePath = "Siemens.Automation.ObjectFrame.ICoreAttributes.Name";

    private readonly Type m_ObjectType;
    private readonly object m_AttributeSets;
    private readonly ICoreObject m_Parent;
    private readonly List<KeyValuePair<string, ICoreObject>> m_Links = new List<KeyValuePair<string, ICoreObject>>();
    private PropertyContainer m_PropertyContainer;

    /// <summary>
    /// Creates an object of the model data type <paramref name="objectType"/> (null for a plain
    /// container) under <paramref name="parent"/>.
    /// </summary>
    public CoreObject(string name, Type objectType, ICoreObject parent)
    {
      Name = name;
      m_ObjectType = objectType;
      m_AttributeSets = objectType == null ? null : Activator.CreateInstance(objectType);
      m_Parent = parent;
    }

    /// <summary>
    /// The object's name.
    /// </summary>
    public string Name { get; set; }

    public event EventHandler<CoreObjectEventArgs> LinkCreatedEvent;

    public event EventHandler<CoreObjectEventArgs> LinkDeletedEvent;

    public object GetAttributeSet(Type attributeSetType, bool throwIfMissing)
    {
      if (attributeSetType.IsInstanceOfType(m_AttributeSets))
      {
        return m_AttributeSets;
      }
      if (throwIfMissing)
      {
        throw new ArgumentException(Name + " has no attribute set " + attributeSetType.FullName, "attributeSetType");
      }
      return null;
    }

    public ICoreObject GetParent()
    {
      return m_Parent;
    }

    public Type GetObjectType()
    {
      return m_ObjectType;
    }

    public ICoreObject GetLinkedObject(string linkName, GetLinkedObjectsFlags flags)
    {
      return GetLinkedObjects(linkName, flags).FirstOrDefault();
    }

    public ICoreObjectCollection GetLinkedObjects(string linkName, GetLinkedObjectsFlags flags)
    {
      return new CoreObjectCollection(m_Links.Where(link => link.Key == linkName).Select(link => link.Value));
    }

    /// <summary>
    /// Links <paramref name="target"/> under <paramref name="linkName"/> and raises LinkCreatedEvent.
    /// </summary>
    public void Link(string linkName, ICoreObject target)
    {
      m_Links.Add(new KeyValuePair<string, ICoreObject>(linkName, target));
      if (LinkCreatedEvent != null)
      {
        LinkCreatedEvent(this, new CoreObjectEventArgs());
      }
    }

    /// <summary>
    /// Removes the link of <paramref name="target"/> under <paramref name="linkName"/> and raises
    /// LinkDeletedEvent.
    /// </summary>
    public void Unlink(string linkName, ICoreObject target)
    {
      if (m_Links.Remove(new KeyValuePair<string, ICoreObject>(linkName, target)) && LinkDeletedEvent != null)
      {
        LinkDeletedEvent(this, new CoreObjectEventArgs());
      }
    }

    /// <summary>
    /// Serves the object's one property container.
    /// </summary>
    public object GetService(Type serviceType)
    {
      return serviceType == typeof(IPropertyContainer) ? Properties : null;
    }

    /// <summary>
    /// Adds the adapter of a business logic object to the property container: a forwarder's adapter
    /// lends its TypeConverter and ValidateValue to the attribute of the same path, which keeps its
    /// value; an extender's adapter becomes a property of its own. The stand-in has one service, so
    /// the cookie only names the caller.
    /// </summary>
    public void SetBusinessLogic(int serviceCookie, IBusinessLogicObject businessLogic)
    {
      IPropertyContainerForwarder forwarder = businessLogic.PropertyContainer as IPropertyContainerForwarder;
      if (forwarder != null)
      {
        ((PropertyAdapter)Properties[forwarder.Adapter.PropertyName]).Logic = forwarder.Adapter;
      }
      IPropertyContainerExtender extender = businessLogic.PropertyContainer as IPropertyContainerExtender;
      if (extender != null)
      {
        DefaultAdapter logic = extender.Adapter;
        Properties.Add(logic.PropertyName, new PropertyAdapter(() => logic.PropertyValue, value => logic.PropertyValue = value) { Logic = logic });
      }
    }

    /// <summary>
    /// The name and every property of the attribute sets, under "interface full name.property".
    /// </summary>
    private PropertyContainer Properties
    {
      get
      {
        if (m_PropertyContainer == null)
        {
          m_PropertyContainer = new PropertyContainer();
          m_PropertyContainer.Add(NamePath, new PropertyAdapter(() => Name, value => Name = Convert.ToString(value)));
          foreach (Type attributeSet in m_ObjectType == null ? Type.EmptyTypes : m_ObjectType.GetInterfaces())
          {
            foreach (PropertyInfo property in attributeSet.GetProperties())
            {
              PropertyInfo attribute = property;
              m_PropertyContainer.Add(attributeSet.FullName + "." + attribute.Name,
                new PropertyAdapter(() => attribute.GetValue(m_AttributeSets), value => attribute.SetValue(m_AttributeSets, value)));
            }
          }
        }
        return m_PropertyContainer;
      }
    }
  }

  /// <summary>
  /// The objects of a link lookup.
  /// </summary>
  public class CoreObjectCollection : List<ICoreObject>, ICoreObjectCollection
  {
    public CoreObjectCollection(IEnumerable<ICoreObject> objects)
      : base(objects)
    {
    }
  }
}
