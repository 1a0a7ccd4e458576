// Stand-in for the Janus GridEX grid, which no registry serves: built on the Windows Forms
// DataGridView, with only the members that this program calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.Common.Layouts;

namespace Janus.Windows.GridEX
{
    public enum ConditionOperator { Equal }
    public enum ComboStyle { DropDownList }
    public enum FitColumnsMode { NoFit, Zooming }
    public enum TriState { Default, False, True }
    public enum EnterKeyBehavior { NextCell }
    public enum FilterMode { Manual }
    public enum AlphaMode { UseAlpha }
    public enum BackgroundGradientMode { Vertical }
    public enum HideSelection { HighlightInactive }
    public enum UpdateMode { RowUpdate }

    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; }
    }

    public class GridEXFormatStyle
    {
        public Color BackColor { get; set; }
        public Color BackColorGradient { get; set; }
        public AlphaMode BackColorAlphaMode { get; set; }
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
        public TriState FontBold { get; set; }
    }

    /// <summary>The columns of a grid or a drop-down: one line a column, "key|caption|width",
    /// with "|link" after the width for a column of links.</summary>
    public class GridEXLayout
    {
        public string LayoutString { get; set; }
        public List<JanusLayoutReference> LayoutReferences { get; } = new List<JanusLayoutReference>();

        internal IEnumerable<GridEXColumn> Columns()
        {
            return (LayoutString ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Trim().Split('|'))
                .Select(p => GridEXColumn.Create(p[0], p[1], int.Parse(p[2]), p.Length > 3 && p[3] == "link"));
        }
    }

    public class GridEXColumn : DataGridViewColumn
    {
        public string Key { get { return Name; } }

        internal bool IsLink { get { return CellTemplate is DataGridViewLinkCell; } }

        internal static GridEXColumn Create(string key, string caption, int width, bool link)
        {
            var column = new GridEXColumn { Name = key, HeaderText = caption, Width = width, FillWeight = width };
            column.CellTemplate = link ? (DataGridViewCell)new DataGridViewLinkCell() : new DataGridViewTextBoxCell();
            if (!link) column.DataPropertyName = key;
            return column;
        }
    }

    public class GridEXRow
    {
        private readonly DataGridViewRow row;
        internal GridEXRow(DataGridViewRow row) { this.row = row; }
        public object DataRow { get { return row.DataBoundItem; } }
        public DataGridViewCellCollection Cells { get { return row.Cells; } }
    }

    /// <summary>
    /// A read-only grid of one table. It binds through the form's BindingContext, so controls bound
    /// to the same DataTable follow its current row.
    /// </summary>
    public class GridEX : DataGridView
    {
        private GridEXLayout layout;
        private int lastRowCount;

        public GridEX()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ReadOnly = true;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public event EventHandler RowCountChanged;
        public event ColumnActionEventHandler LinkClicked;

        public GridEXFormatStyle HeaderFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle SelectedInactiveFormatStyle { get; } = new GridEXFormatStyle();
        public string BuiltInTextsData { get; set; }
        public EnterKeyBehavior EnterKeyBehavior { get; set; }
        public FilterMode FilterMode { get; set; }
        public bool GroupByBoxVisible { get; set; }
        public HideSelection HideSelection { get; set; }
        public bool RecordNavigator { get; set; }
        public UpdateMode UpdateMode { get; set; }

        public bool ColumnAutoResize
        {
            get { return AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
            set { AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        /// <summary>The grid has a single table, whose columns are the grid's own.</summary>
        public GridEX RootTable { get { return this; } }

        public GridEXLayout DesignTimeLayout
        {
            get { return layout; }
            set
            {
                layout = value;
                Columns.Clear();
                Columns.AddRange(value.Columns().ToArray());
            }
        }

        /// <summary>A grid without a layout shows every column of the table it is given.</summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                var table = value as DataTable;
                // Handled before the binding's own handler, which under Mono refreshes the bound
                // controls from its old position before moving it into a list that has shrunk.
                if (table != null) table.DefaultView.ListChanged += (sender, e) => KeepRowInList();
                if (Columns.Count == 0 && table != null)
                    foreach (DataColumn c in table.Columns)
                        Columns.Add(GridEXColumn.Create(c.ColumnName, c.ColumnName, 100, false));
                base.DataSource = value;
                // Counted once the list has changed, when the rows shown are rebuilt.
                if (Manager != null) Manager.ListChanged += (sender, e) => CountRows();
                CountRows();
            }
        }

        private CurrencyManager Manager
        {
            get { return DataSource == null || BindingContext == null ? null : (CurrencyManager)BindingContext[DataSource]; }
        }

        /// <summary>Position of the current row among the rows shown; -1 when there is none.</summary>
        public int Row
        {
            get { return Manager == null ? -1 : Manager.Position; }
            set { if (Manager != null) Manager.Position = value; }
        }

        private void KeepRowInList()
        {
            if (Manager != null && Manager.Position >= Manager.Count)
                typeof(CurrencyManager).GetField("listposition", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Manager, Manager.Count - 1);
        }

        public GridEXRow GetRow(int index)
        {
            return new GridEXRow(Rows[index]);
        }

        public object GetValue(string key)
        {
            return Row < 0 ? null : ((DataRowView)Manager.Current)[key];
        }

        /// <summary>Makes current the first row after startRow, going by direction, whose value in
        /// column equals value.</summary>
        public bool Find(DataGridViewColumn column, ConditionOperator condition, object value, int startRow, int direction)
        {
            for (int i = startRow + direction; i >= 0 && i < RowCount; i += direction)
            {
                if (Convert.ToString(Rows[i].Cells[column.Index].Value) == Convert.ToString(value))
                {
                    Row = i;
                    return true;
                }
            }
            return false;
        }

        private void CountRows()
        {
            if (RowCount == lastRowCount) return;
            lastRowCount = RowCount;
            RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var column = Columns[e.ColumnIndex] as GridEXColumn;
            if (column != null && column.IsLink) e.Value = column.HeaderText;
            base.OnCellFormatting(e);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            var column = e.RowIndex < 0 ? null : Columns[e.ColumnIndex] as GridEXColumn;
            if (column != null && column.IsLink) LinkClicked?.Invoke(this, new ColumnActionEventArgs(column));
        }
    }
}

namespace Janus.Windows.Common.Layouts
{
    public class JanusLayoutReference
    {
        public JanusLayoutReference(string path) { Path = path; }
        public string Path { get; }
        public object Instance { get; set; }
    }
}
