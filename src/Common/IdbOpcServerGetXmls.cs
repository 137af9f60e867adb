/*
 * Serializes a consumer and its connection mappings to configuration XML. GetConsumerXmlNode
 * writes a Consumer element holding either a DA or a UA server element with the connection name,
 * and it stores the server type in a static field. GetConsumerConnectionXmlNode reads that field
 * to choose its DA or UA element name, so a consumer must be serialized before its connections,
 * and the stored value is shared by every instance. Until the first consumer call, the field holds
 * OPCDA.
 */
using System;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Common
{
  public class IdbOpcServerGetXmls : BaseGetXmls
  {
    #region PrivateMembers
    private const string m_OPCDATypeString = "OPCDA";
    private static string m_opcServerType = m_OPCDATypeString;
    #endregion

    #region Interface Implementation
    /// <summary>
    /// Returns <code>IConsumer</code> represented as configuration xml
    /// </summary>
    /// <param name="consumerCoreObject">consumer logic object</param>
    public override System.Xml.XPath.IXPathNavigable GetConsumerXmlNode(ICoreObject consumerCoreObject)
    {
      if (consumerCoreObject == null)
      {
        throw new ArgumentNullException("consumerCoreObject");
      }

      System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
      System.Xml.XmlElement element = xml.CreateElement("Consumer");
      element.SetAttribute("ProgID", Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.Sitbcsrv);
      element.SetAttribute("Name", Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.ConfigSrvc);
      bool isUAServer = false;
      System.Xml.XmlElement serverTypeElement;

      // The enum value is turned into its name, so any type other than OPCDA takes the UA branch;
      // a missing server type attribute set throws here, outside any catch.
      m_opcServerType = Convert.ToString((consumerCoreObject.GetAttributeSet(typeof(IIDBOPCServerType), false) as IIDBOPCServerType).IDBOPCServerType, CultureInfo.CreateSpecificCulture("en-US"));
      if (m_OPCDATypeString == m_opcServerType)
      {
        serverTypeElement = xml.CreateElement(Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.ConfigConsumerDaserver);
      }
      else
      {
        isUAServer = true;
        serverTypeElement = xml.CreateElement(Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.ConfigConsumerUaserver);
      }

      // The ConnectionName element is always written, and it is left empty when the core object
      // has no IConnectionName attribute set.
      System.Xml.XmlElement connectionNameElement = xml.CreateElement(string.Empty, Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.ConnectionName, string.Empty);
      IConnectionName connName = consumerCoreObject.GetAttributeSet(typeof(IConnectionName), false) as IConnectionName;
      if (connName != null)
      {
        connectionNameElement.InnerText = Convert.ToString(connName.ConnectionName, CultureInfo.CreateSpecificCulture("en-US"));
      }

      serverTypeElement.AppendChild(connectionNameElement);

      // Only UA consumers get a ServerType child; IdbOpcServerSetXmls falls back to OPCDA when
      // that element is absent, so DA output needs none.
      if (isUAServer == true)
      {
        System.Xml.XmlElement uaServerTypeElement = xml.CreateElement(Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.ServerType);
        uaServerTypeElement.InnerText = m_opcServerType;
        serverTypeElement.AppendChild(uaServerTypeElement);
      }

      element.AppendChild(serverTypeElement);

      xml.AppendChild(element);

      // The returned node is the Consumer element, since it is the document's root.
      return xml.DocumentElement;
    }

    /// <summary>
    /// Returns <code>IConsumerConnection</code> represented as configuration xml
    /// </summary>
    /// <param name="consumerConnectionCoreObject">Consumer connection logic object</param>
    public override System.Xml.XPath.IXPathNavigable GetConsumerConnectionXmlNode(ICoreObject consumerConnectionCoreObject)
    {
      string dataType = string.Empty;
      if (consumerConnectionCoreObject == null)
      {
        throw new ArgumentNullException("consumerConnectionCoreObject");
      }

      try
      {
        System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
        System.Xml.XmlElement element;
        // Relies on the server type stored by the most recent GetConsumerXmlNode call on any
        // instance.
        if (m_OPCDATypeString == m_opcServerType)
        {
          element = xml.CreateElement(Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.DataDescConsumerDAServer);
        }
        else
        {
          element = xml.CreateElement(Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.DataDescConsumerUAServer);
        }

        System.Xml.XmlElement itemIdElement = xml.CreateElement(string.Empty, Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.ItemID, string.Empty);
        IItemID itemId = consumerConnectionCoreObject.GetAttributeSet(typeof(IItemID), false) as IItemID;
        if (itemId != null)
        {
          itemIdElement.InnerText = Convert.ToString(itemId.ItemID, CultureInfo.CreateSpecificCulture("en-US"));
        }

        System.Xml.XmlElement dataTypeElement = xml.CreateElement(string.Empty, Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.DataType, string.Empty);
        ServerConnectionManager SCM = ServerConnectionManager.SingletonInstance;
        IDataType dType = consumerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType;
        if (dType != null)
        {
          dataType = dType.DataType;
        }

        IArrayType arrType = consumerConnectionCoreObject.GetAttributeSet(typeof(IArrayType), false) as IArrayType;
        // An array connection writes the data type integer plus ArrayDataTypeValue, and
        // IdbOpcServerSetXmls removes that offset again when the value read exceeds DataTypeLimit.
        // For example, an integer n is written as n + ArrayDataTypeValue and read back as n with
        // the array flag set.
        if (arrType != null && arrType.ArrayType == true)
        {
          dataTypeElement.InnerText = Convert.ToString(SCM.DataTypeInteger(dataType) + Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.ViewIDs.ArrayDataTypeValue, CultureInfo.CreateSpecificCulture("en-US"));
        }
        else
        {
          dataTypeElement.InnerText = Convert.ToString(SCM.DataTypeInteger(dataType), CultureInfo.CreateSpecificCulture("en-US"));
        }

        // The children go in the order ItemID, then DataType; the reader finds each one by tag
        // name, so it does not depend on this order.
        element.AppendChild(itemIdElement);
        element.AppendChild(dataTypeElement);
        xml.AppendChild(element);

        return xml.DocumentElement;
      }
      catch
      {
        // Any failure while building the element, including one from the connection manager,
        // surfaces only as IdbcsException, without the original exception.
        throw new IdbcsException();
      }
    }
    #endregion
  }
}
