/*
 * Drives the two command targets as the host would, sending an EditObject command and working the
 * window it opens, to check that the views show and store their properties through the bound
 * controls. Open takes the newest entry of Application.OpenForms as the command's window, so each
 * test disposes its window in a using block; a window left open would also break the check that
 * other commands open none.
 */
using System.Linq;
using System.Windows.Forms;
using IdbOpcServerExample;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.CommandTargets;
using Xunit;

namespace IdbOpcServerTests
{
  public class ViewTests
  {
    /// <summary>
    /// Fails unless the command is handled, then assumes the form opened last belongs to this
    /// command.
    /// </summary>
    private static Form Open(CommandTargetBase target, ICoreObject commandObject, HostProject project)
    {
      CommandResult result = target.Execute(new Command("Application.EditObject", commandObject, project.WorkingContext));
      Assert.Equal(CommandReturnCodes.Handled, result.ReturnCode);
      return Application.OpenForms[Application.OpenForms.Count - 1];
    }

    /// <summary>
    /// Searches the whole control tree, and Single throws unless exactly one control has the name.
    /// </summary>
    private static T Find<T>(Control view, string name) where T : Control
    {
      return (T)view.Controls.Find(name, true).Single();
    }

    [Fact]
    public void OtherCommandsOpenNoView()
    {
      HostProject project = new HostProject();

      // Only the edit command is handled; any other ID returns Undefined and opens no window.
      Assert.Equal(CommandReturnCodes.Undefined, new ConsumerConfigCommandTarget().Execute(new Command("Application.Delete", project.SecondConsumer, project.WorkingContext)).ReturnCode);
      Assert.Equal(CommandReturnCodes.Undefined, new ConsumerConnectionCommandTarget().Execute(new Command("Application.Delete", project.ConsumerConnections[0], project.WorkingContext)).ReturnCode);
      Assert.Empty(Application.OpenForms.Cast<Form>());
    }

    [Fact]
    public void ConfigurationViewGeneratesNameAndStoresWhatIsEntered()
    {
      HostProject project = new HostProject();
      IDBOPCServerConsumerData consumer = (IDBOPCServerConsumerData)project.SecondConsumer.GetAttributeSet(typeof(IConnectionName), false);
      using (Form window = Open(new ConsumerConfigCommandTarget(), project.SecondConsumer, project))
      {
        TextBox name = Find<TextBox>(window, "ConnectionNameTextBox");
        Assert.Equal("IDB OPC Server Consumer Configuration View", window.Text);
        Assert.Equal("Server type:", Find<Control>(window, "ServerTypeGroupBox").Text);
        // The generated name is already in the model when the view opens, not only in the text
        // box.
        Assert.Equal("IDBOPC_Connection2", name.Text);
        Assert.Equal("IDBOPC_Connection2", consumer.ConnectionName);
        Assert.True(Find<RadioButton>(window, "OPCDARadioButton").Checked);

        // A clash with the first consumer's name is refused on validation: the model keeps the old
        // name and the text box's registered error provider shows the description.
        name.Text = "idbopc_connection1";
        window.ValidateChildren();
        Assert.Equal("IDBOPC_Connection2", consumer.ConnectionName);
        ErrorProvider errorProvider = Siemens.Automation.UI.Controls.ErrorProvider.GetErrorProvider(name);
        Assert.Equal("The connection name already exists.", errorProvider.GetError(name));

        name.Text = "Line 2";
        window.ValidateChildren();
        Assert.Equal("Line 2", consumer.ConnectionName);
        Assert.Equal(string.Empty, errorProvider.GetError(name));

        Find<RadioButton>(window, "OPCUARadioButton").PerformClick();
        Assert.Equal(IDBOPCServerTypes.OPCUA, consumer.IDBOPCServerType);
      }
    }

    [Fact]
    public void GeneratedNameSkipsEveryTakenNumberAndKeepsAGivenName()
    {
      HostProject project = new HostProject();
      // The new consumer takes number 2, while the first consumer holds 1, so the second
      // consumer's generated name must skip to 3; the first keeps its own name.
      CoreObject third = project.AddConsumer(project.AddConfiguration());
      ((IConnectionName)third.GetAttributeSet(typeof(IConnectionName), false)).ConnectionName = "IDBOPC_Connection2";

      using (Form window = Open(new ConsumerConfigCommandTarget(), project.SecondConsumer, project))
      {
        Assert.Equal("IDBOPC_Connection3", Find<TextBox>(window, "ConnectionNameTextBox").Text);
      }
      using (Form window = Open(new ConsumerConfigCommandTarget(), project.FirstConsumer, project))
      {
        Assert.Equal("IDBOPC_Connection1", Find<TextBox>(window, "ConnectionNameTextBox").Text);
      }
    }

    [Fact]
    public void ConnectionViewMapsGridItemsIntoTheConsumerConnection()
    {
      HostProject project = new HostProject();
      CoreObject consumerConnection = (CoreObject)project.ConsumerConnections[0];
      IDBOPCServerConsumerConnectionData item = (IDBOPCServerConsumerConnectionData)consumerConnection.GetAttributeSet(typeof(IItemID), false);
      // The added link has no model data type, and the grid still lists only the three items, so
      // such a link gives no row.
      project.ConnectionList.Link(HostProject.ConnectionLink, new CoreObject("Connection", null, project.ConnectionList));
      using (Form window = Open(new ConsumerConnectionCommandTarget(), consumerConnection, project))
      {
        Grid grid = Find<Panel>(window, "OPCDAPanel").Controls.OfType<Grid>().Single();
        DataGridView rows = (DataGridView)grid.Body.BaseControl;
        ComboBox dataType = Find<ComboBox>(window, "DataTypeComboBox");
        TextBox tag = Find<TextBox>(window, "ColumnNameTextBox");
        Assert.Equal(new object[] { "Line1.Temperature", "Line1.Counts", "Line1.Running" }, rows.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value));
        Assert.Equal("Datatype", rows.Columns[1].HeaderText);
        Assert.Equal("Tag name:", Find<Control>(window, "TagNameLabel").Text);
        Assert.Equal(11, dataType.Items.Count);
        Assert.Equal("Float", dataType.Text);

        // Selecting row 1 in the focused grid is expected to copy that row's item ID and data type
        // into the model and the tag box.
        rows.Focus();
        grid.Body.SelectRow(1);
        Assert.Equal("Line1.Counts", item.ItemID);
        Assert.Equal("Int32", item.DataType);
        Assert.Equal("Line1.Counts", tag.Text);

        // Typing into the tag box renames the consumer connection with the spaces trimmed; a data
        // type outside the eleven offered, such as Real, clears the name.
        tag.Focus();
        tag.Text = " Motor.Current ";
        Assert.Equal("Motor.Current", consumerConnection.Name);
        dataType.Focus();
        dataType.Text = "Real";
        Assert.Equal(string.Empty, consumerConnection.Name);

        Find<CheckBox>(window, "ArrayCheckBox").Checked = true;
        Assert.True(item.ArrayType);

        // The grid gains a row when a connection is linked and loses it when unlinked, so the view
        // follows the list's link events.
        CoreObject fourth = project.AddConnection("Line1.Pressure", "Double", false);
        Assert.Equal(4, rows.Rows.Count);
        ((IPropertyContainer)consumerConnection.GetService(typeof(IPropertyContainer)))["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISelectedIndex.SelectedIndex"].PropertyValue = 3;
        Assert.Equal(3, rows.CurrentRow.Index);
        Assert.Equal("Int32", item.DataType);
        project.ConnectionList.Unlink(HostProject.ConnectionLink, fourth);
        Assert.Equal(3, rows.Rows.Count);
      }
      // A null command object still opens a window whose labels show their captions.
      using (Form window = Open(new ConsumerConnectionCommandTarget(), null, project))
      {
        Assert.Equal("Tag name:", Find<Control>(window, "TagNameLabel").Text);
      }
    }
  }
}
