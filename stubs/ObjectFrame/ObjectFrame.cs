// Host stand-in: the engineering host's object frame, kept in memory. Not the real host.
using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Automation.ObjectFrame
{
  /// <summary>
  /// An object of the host's project tree.
  /// </summary>
  public interface ICoreObject
  {
    /// <summary>
    /// The part of the object that is a <paramref name="attributeSetType"/>, else null (or an
    /// ArgumentException when <paramref name="throwIfMissing"/> is set).
    /// </summary>
    object GetAttributeSet(Type attributeSetType, bool throwIfMissing);

    /// <summary>
    /// The object this one was created under, null for the project.
    /// </summary>
    ICoreObject GetParent();

    /// <summary>
    /// The first object linked under <paramref name="linkName"/>, else null.
    /// </summary>
    ICoreObject GetLinkedObject(string linkName, GetLinkedObjectsFlags flags);

    /// <summary>
    /// Every object linked under <paramref name="linkName"/>, in the order they were linked.
    /// </summary>
    ICoreObjectCollection GetLinkedObjects(string linkName, GetLinkedObjectsFlags flags);

    /// <summary>
    /// The model data type the object was created with, null for a plain container.
    /// </summary>
    Type GetObjectType();
  }

  /// <summary>
  /// Objects returned by a link lookup.
  /// </summary>
  public interface ICoreObjectCollection : IEnumerable<ICoreObject>
  {
  }

  /// <summary>
  /// How links are searched. The stand-in keeps every link resolved in one context, so the flags
  /// change nothing here.
  /// </summary>
  [Flags]
  public enum GetLinkedObjectsFlags
  {
    Normal = 0,
    Resolve = 1,
    SearchInSameContext = 2,
    SearchInTarget = 4
  }

  /// <summary>
  /// Events raised when a link of the object is created or deleted.
  /// </summary>
  public interface ICoreObjectEvents
  {
    event EventHandler<CoreObjectEventArgs> LinkCreatedEvent;
    event EventHandler<CoreObjectEventArgs> LinkDeletedEvent;
  }

  /// <summary>
  /// Base of the components the host loads dynamically.
  /// </summary>
  public abstract class AbstractDlc
  {
  }

  /// <summary>
  /// The host's context of one open project: the services it offers.
  /// </summary>
  public interface IWorkingContext : IServiceProvider
  {
  }

  /// <summary>
  /// In-memory working context: serves the services added to it.
  /// </summary>
  public class WorkingContext : IWorkingContext
  {
    private readonly Dictionary<Type, object> m_Services = new Dictionary<Type, object>();

    /// <summary>
    /// Offers <paramref name="service"/> under <paramref name="serviceType"/>.
    /// </summary>
    public void AddService(Type serviceType, object service)
    {
      m_Services[serviceType] = service;
    }

    /// <summary>
    /// The service added under <paramref name="serviceType"/>, else null.
    /// </summary>
    public object GetService(Type serviceType)
    {
      object service;
      m_Services.TryGetValue(serviceType, out service);
      return service;
    }
  }
}

namespace Siemens.Automation.ObjectFrame.Events
{
  /// <summary>
  /// Arguments of a link event; the sender is the object whose link changed.
  /// </summary>
  public class CoreObjectEventArgs : EventArgs
  {
  }
}
