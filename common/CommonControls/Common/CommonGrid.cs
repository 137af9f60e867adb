using System.Data;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
  /// <summary>
  /// Creates and refreshes the grids that show a view's data table.
  /// </summary>
  public class CommonGrid
  {
    private readonly bool m_Editable;

    /// <summary>
    /// Grids of <paramref name="workingContext"/>; their rows can be edited when
    /// <paramref name="editable"/> is set.
    /// </summary>
    public CommonGrid(IWorkingContext workingContext, bool editable)
    {
      m_Editable = editable;
    }

    /// <summary>
    /// A grid named <paramref name="viewName"/> that shows <paramref name="table"/>, each column
    /// headed by the resource text its caption names; column headers are shown when
    /// <paramref name="showHeaders"/> is set.
    /// </summary>
    public Grid CreateGrid(DataTable table, IWorkingContext workingContext, ICoreObject coreObject, string viewName, bool showHeaders)
    {
      Grid grid = new Grid();
      grid.Name = viewName;
      UpdateGrid(grid, table, workingContext, coreObject, showHeaders);
      ((System.Windows.Forms.DataGridView)grid.Body.BaseControl).ReadOnly = !m_Editable;
      foreach (System.Windows.Forms.DataGridViewColumn column in grid.Body.Columns)
      {
        column.HeaderText = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.ResourceManager.GetString(column.HeaderText) ?? column.HeaderText;
      }
      return grid;
    }

    /// <summary>
    /// Shows <paramref name="table"/> again in <paramref name="grid"/> after it was rebuilt.
    /// </summary>
    public void UpdateGrid(Grid grid, DataTable table, IWorkingContext workingContext, ICoreObject coreObject, bool showHeaders)
    {
      grid.Body.Show(table);
      ((System.Windows.Forms.DataGridView)grid.Body.BaseControl).ColumnHeadersVisible = showHeaders;
    }

    /// <summary>
    /// Selects the row at <paramref name="index"/> of <paramref name="grid"/>; an index without a
    /// row selects nothing.
    /// </summary>
    public void SelectRow(Grid grid, int index)
    {
      if (grid != null && index >= 0 && index < grid.Body.RowCount)
      {
        grid.Body.SelectRow(index);
      }
    }

    /// <summary>
    /// The first picked row of <paramref name="e"/> as a property container with one property per
    /// column, else null.
    /// </summary>
    public static IPropertyContainer SelectedRow(SelectEventArgs e)
    {
      if (e.SelectedAreas.Count == 0)
      {
        return null;
      }
      DataRow row = e.SelectedAreas[0];
      PropertyContainer container = new PropertyContainer();
      foreach (DataColumn column in row.Table.Columns)
      {
        DataColumn cell = column;
        container.Add(cell.ColumnName, new PropertyAdapter(() => row[cell], value => row[cell] = value));
      }
      return container;
    }
  }
}
