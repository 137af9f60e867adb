/*
 * Reads configuration XML back into the attribute sets of a consumer and of a consumer connection,
 * the inverse of IdbOpcServerGetXmls. Each method imports the given node into a fresh document,
 * looks up child elements by tag name, and writes the values into whichever attribute sets the
 * core object exposes, skipping absent ones. Any failure inside the parsing becomes
 * IdbcsException, so both methods either return true or throw.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Common
{
  public class IdbOpcServerSetXmls : BaseSetXmls
  {
    /// <summary>
    /// Sets attributes of <code>IConsumer</code> based on the specified configuration xml.
    /// </summary>
    /// <param name="consumerCoreObject">Consumer logic object</param>
    /// <param name="consumerXmlNode">Contains config of <code>IConsumer</code></param>
    public override bool SetConsumerCoreObject(ICoreObject consumerCoreObject, System.Xml.XPath.IXPathNavigable consumerXmlNode)
    {
      if (consumerXmlNode == null)
      {
        throw new ArgumentNullException("consumerXmlNode");
      }
      if (consumerCoreObject == null)
      {
        throw new ArgumentNullException("consumerCoreObject");
      }

      try
      {
        XmlDocument xml = new XmlDocument();
        // Importing into a new document lets GetElementsByTagName search the node's whole subtree;
        // the first match of each tag is used.
        consumerXmlNode = xml.ImportNode(consumerXmlNode as XmlNode, true);
        xml.AppendChild(consumerXmlNode as XmlNode);

        IConnectionName connName = consumerCoreObject.GetAttributeSet(typeof(IConnectionName), false) as IConnectionName;
        if (connName != null)
        {
          // Expects a ConnectionName element, which may be empty; a missing element throws, and
          // that ends in IdbcsException.
          connName.ConnectionName = xml.GetElementsByTagName(Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.ConnectionName)[0].InnerText;
        }

        IIDBOPCServerType opcServerType = consumerCoreObject.GetAttributeSet(typeof(IIDBOPCServerType), false) as IIDBOPCServerType;
        if (opcServerType != null)
        {
          XmlNodeList opcServersNode = xml.GetElementsByTagName(Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.ServerType);
          // The ServerType element is absent for DA consumers, so a missing element means OPCDA. A
          // present one is parsed by enum name, and an unknown name ends in IdbcsException.
          if (opcServersNode.Count > 0)
          {
            opcServerType.IDBOPCServerType = (IDBOPCServerTypes)Enum.Parse(typeof(IDBOPCServerTypes), opcServersNode[0].InnerText);
          }
          else
          {
            opcServerType.IDBOPCServerType = IDBOPCServerTypes.OPCDA;
          }
        }
      }
      catch
      {
        throw new IdbcsException();
      }

      return true;
    }

    /// <summary>
    /// Sets attributes of <code>IConsumerConnection</code> based on the specified configuration xml.
    /// </summary>
    /// <param name="consumerConnectionCoreObject">Consumer connection logic object</param>
    /// <param name="consumerConnectionXmlNode">Contains config of <code>IConsumerConnection</code></param>
    public override bool SetConsumerConnectionCoreObject(ICoreObject consumerConnectionCoreObject, System.Xml.XPath.IXPathNavigable consumerConnectionXmlNode)
    {
      if (consumerConnectionXmlNode == null)
      {
        throw new ArgumentNullException("consumerConnectionXmlNode");
      }
      if (consumerConnectionCoreObject == null)
      {
        throw new ArgumentNullException("consumerConnectionCoreObject");
      }

      try
      {
        XmlDocument xml = new XmlDocument();
        consumerConnectionXmlNode = xml.ImportNode(consumerConnectionXmlNode as XmlNode, true);
        xml.AppendChild(consumerConnectionXmlNode as XmlNode);

        IItemID itemId = consumerConnectionCoreObject.GetAttributeSet(typeof(IItemID), false) as IItemID;
        if (itemId != null)
        {
          // A missing ItemID element makes the indexer return null and the InnerText access throw,
          // which ends in IdbcsException.
          itemId.ItemID = Convert.ToString(xml.GetElementsByTagName(Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.ItemID)[0].InnerText,
            System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
        }

        ServerConnectionManager SCM = ServerConnectionManager.SingletonInstance;
        // Non-numeric text throws FormatException here and ends in IdbcsException; the value is
        // read even when the connection has no IArrayType or IDataType set.
        int dataTypeInt = Convert.ToInt32(xml.GetElementsByTagName(Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.XmlNodes.DataType)[0].InnerText,
            System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));//Arrays are aggragated
        // Any value above 23 is taken to carry the 8192 array offset, e.g. 8196 becomes 4 with the
        // array flag set.
        IArrayType arrType = consumerConnectionCoreObject.GetAttributeSet(typeof(IArrayType), false) as IArrayType;
        if (arrType != null)
        {
          // The array flag follows the same DataTypeLimit test that decides below whether the
          // offset is removed, so the flag and the base integer stay consistent.
          arrType.ArrayType = dataTypeInt > Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.ViewIDs.DataTypeLimit;
        }
        if (dataTypeInt > Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.ViewIDs.DataTypeLimit)
        {
          dataTypeInt = dataTypeInt - Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Utilities.ViewIDs.ArrayDataTypeValue; //We reduce the arraytype from the datatype integer
        }

        IDataType dtype = consumerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType;
        if (dtype != null)
        {
          // The base integer is used directly as a position in the connection manager's
          // DataTypeList; a value outside that list throws and ends in IdbcsException.
          dtype.DataType = SCM.DataTypeList()[dataTypeInt];
        }
      }
      catch
      {
        throw new IdbcsException();
      }
      // Only reached when every step succeeded; a failure never returns false.
      return true;
    }
  }
}
