/*
 * Checks the rules behind the consumer and connection properties through their property adapters,
 * without opening a view: the data type choices, refusing a connection name that another consumer
 * of the same kind holds, and mapping the server type. Each test builds a fresh HostProject, so no
 * test sees names or objects changed by another.
 */
using IdbOpcServerExample;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Xunit;

namespace IdbOpcServerTests
{
  public class BusinessLogicTests
  {
    private const string ConnectionNamePath = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IConnectionName.ConnectionName";

    /// <summary>
    /// The object must be an IServiceProvider that offers an IPropertyContainer, and the path must
    /// name a PropertyAdapter; otherwise a cast or the indexer call throws.
    /// </summary>
    private static PropertyAdapter Property(object coreObject, string path)
    {
      return (PropertyAdapter)((IPropertyContainer)((System.IServiceProvider)coreObject).GetService(typeof(IPropertyContainer)))[path];
    }

    [Fact]
    public void DataTypeComboOffersElevenTypesInOrder()
    {
      // Exclusive standard values mean a combo bound to this property offers only these eleven
      // names, in this order.
      PropertyAdapter dataType = Property(new HostProject().ConsumerConnections[0], "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType");

      Assert.Equal(new object[] { "Byte", "UInt16", "UInt32", "SByte", "Int16", "Int32", "Float", "String", "Boolean", "Double", "DateTime" },
        dataType.TypeConverter.GetStandardValues());
      Assert.True(dataType.TypeConverter.GetStandardValuesExclusive());
    }

    [Fact]
    public void ConnectionNameOfAnotherConsumerIsRefused()
    {
      HostProject project = new HostProject();
      PropertyAdapter secondName = Property(project.SecondConsumer, ConnectionNamePath);
      ErrorInfo errorInfo = new ErrorInfo();

      // The test expects a padded, differently cased form of IDBOPC_Connection1 to be refused, so
      // the check must trim the name and ignore case.
      Assert.False(secondName.ValidateValue("  idbopc_CONNECTION1 ", errorInfo));
      Assert.Equal(ErrorState.NameMapping, errorInfo.ErrorState);
      Assert.Equal("The connection name already exists.", errorInfo.ErrorDescription);

      // The same ErrorInfo is reused, so this also checks that a passing validation resets
      // ErrorState to Ok.
      Assert.True(secondName.ValidateValue("IDBOPC_Connection2", errorInfo));
      Assert.Equal(ErrorState.Ok, errorInfo.ErrorState);
      // An object's own name passes, and so does an empty name, so a name clashes only with
      // another consumer's.
      Assert.True(Property(project.FirstConsumer, ConnectionNamePath).ValidateValue("IDBOPC_Connection1", new ErrorInfo()));
      Assert.True(secondName.ValidateValue(string.Empty, new ErrorInfo()));
    }

    [Fact]
    public void ConnectionNameOfAnotherKindOfConsumerPasses()
    {
      HostProject project = new HostProject();
      Siemens.Automation.ObjectFrame.CoreObject configuration = project.AddConfiguration();
      // OtherConsumerData also has a connection name, yet "Shared" must pass for the second
      // consumer, so uniqueness is checked only among consumers of the same kind.
      Siemens.Automation.ObjectFrame.CoreObject other = new Siemens.Automation.ObjectFrame.CoreObject("Other", typeof(OtherConsumerData), configuration);
      configuration.Link(HostProject.ConsumerLink, other);
      ((IConnectionName)other.GetAttributeSet(typeof(IConnectionName), false)).ConnectionName = "Shared";

      Assert.True(Property(project.SecondConsumer, ConnectionNamePath).ValidateValue("Shared", new ErrorInfo()));
    }

    [Fact]
    public void ServerTypeSelectionWritesServerType()
    {
      HostProject project = new HostProject();
      PropertyAdapter serverType = Property(project.SecondConsumer, "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerAttributesExt.ServerType");

      // Writing the string must set the enum on the IIDBOPCServerType part and read back as the
      // same string, so the property maps between names and IDBOPCServerTypes values in both
      // directions.
      serverType.PropertyValue = "OPCUA";

      Assert.Equal(IDBOPCServerTypes.OPCUA, ((IIDBOPCServerType)project.SecondConsumer.GetAttributeSet(typeof(IIDBOPCServerType), false)).IDBOPCServerType);
      Assert.Equal("OPCUA", serverType.PropertyValue);
      Assert.Equal(new object[] { "OPCDA", "OPCUA" }, serverType.TypeConverter.GetStandardValues());
      Assert.True(serverType.TypeConverter.GetStandardValuesExclusive());
    }

    /// <summary>
    /// A consumer of another kind that also has a connection name.
    /// </summary>
    public class OtherConsumerData : IConnectionName
    {
      public string ConnectionName { get; set; }
    }
  }
}
