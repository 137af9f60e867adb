// Host stand-in: the engineering host's grid, a WinForms DataGridView body. Not the real host.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
  public enum SelectionMode
  {
    One
  }

  /// <summary>
  /// The columns of a grid body.
  /// </summary>
  public interface IGridElementAccess
  {
    DataGridViewColumnCollection Columns { get; }
  }

  /// <summary>
  /// Arguments of a selection: the rows picked.
  /// </summary>
  public class SelectEventArgs : EventArgs
  {
    public SelectEventArgs(IList<DataRow> selectedAreas)
    {
      SelectedAreas = selectedAreas;
    }

    public IList<DataRow> SelectedAreas { get; private set; }
  }

  /// <summary>
  /// The selection of a grid body; raises Select whenever it changes.
  /// </summary>
  public class SelectionManager
  {
    private readonly DataGridView m_View;
    private SelectionMode m_SelectionMode;

    internal SelectionManager(DataGridView view)
    {
      m_View = view;
      m_View.SelectionChanged += (sender, e) =>
      {
        if (Select != null)
        {
          Select(this, new SelectEventArgs(m_View.SelectedRows.Cast<DataGridViewRow>().Select(row => (DataRow)row.Tag).ToList()));
        }
      };
    }

    public event EventHandler<SelectEventArgs> Select;

    public SelectionMode SelectionMode
    {
      get { return m_SelectionMode; }
      set { m_SelectionMode = value; m_View.MultiSelect = value != SelectionMode.One; }
    }
  }

  /// <summary>
  /// The body of a grid: the rows of a data table in a read-only DataGridView.
  /// </summary>
  public class GridBody : IGridElementAccess
  {
    private readonly DataGridView m_View = new DataGridView();

    internal GridBody()
    {
      m_View.Dock = DockStyle.Fill;
      m_View.ReadOnly = true;
      m_View.AllowUserToAddRows = false;
      m_View.RowHeadersVisible = false;
      m_View.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      SelectionManager = new SelectionManager(m_View);
    }

    /// <summary>
    /// The control that has the focus while the user picks a row.
    /// </summary>
    public Control BaseControl
    {
      get { return m_View; }
    }

    public SelectionManager SelectionManager { get; private set; }

    public DataGridViewColumnCollection Columns
    {
      get { return m_View.Columns; }
    }

    /// <summary>
    /// Shows the rows of <paramref name="table"/>; its columns are added the first time, headed by
    /// their captions.
    /// </summary>
    public void Show(DataTable table)
    {
      if (m_View.Columns.Count == 0)
      {
        foreach (DataColumn column in table.Columns)
        {
          m_View.Columns.Add(column.ColumnName, column.Caption);
        }
      }
      m_View.Rows.Clear();
      foreach (DataRow row in table.Rows)
      {
        m_View.Rows[m_View.Rows.Add(row.ItemArray)].Tag = row;
      }
    }

    /// <summary>
    /// Selects the row at <paramref name="index"/>.
    /// </summary>
    public void SelectRow(int index)
    {
      m_View.CurrentCell = m_View.Rows[index].Cells[0];
    }

    public int RowCount
    {
      get { return m_View.Rows.Count; }
    }
  }

  /// <summary>
  /// A grid of one body.
  /// </summary>
  public class Grid : Control
  {
    public Grid()
    {
      Bodies = new List<GridBody> { new GridBody() };
      Dock = DockStyle.Fill;
      Controls.Add(Body.BaseControl);
    }

    public IList<GridBody> Bodies { get; private set; }

    public GridBody Body
    {
      get { return Bodies[0]; }
    }
  }
}
