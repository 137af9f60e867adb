using System;
using System.Xml.XPath;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
  /// <summary>
  /// Writes a consumer and its consumer connections as runtime configuration XML.
  /// </summary>
  public abstract class BaseGetXmls
  {
    public abstract IXPathNavigable GetConsumerXmlNode(ICoreObject consumerCoreObject);

    public abstract IXPathNavigable GetConsumerConnectionXmlNode(ICoreObject consumerConnectionCoreObject);
  }

  /// <summary>
  /// Reads runtime configuration XML back into a consumer and its consumer connections.
  /// </summary>
  public abstract class BaseSetXmls
  {
    public abstract bool SetConsumerCoreObject(ICoreObject consumerCoreObject, IXPathNavigable consumerXmlNode);

    public abstract bool SetConsumerConnectionCoreObject(ICoreObject consumerConnectionCoreObject, IXPathNavigable consumerConnectionXmlNode);
  }

  /// <summary>
  /// Raised when runtime configuration XML cannot be written or read.
  /// </summary>
  public class IdbcsException : Exception
  {
    public IdbcsException()
      : base("The runtime configuration XML could not be written or read.")
    {
    }
  }
}
