// Stand-in for the Janus edit controls, which no registry serves: built on Windows Forms, with
// only the members that this program calls.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public enum EditButtonStyle { NoButton, Image }

    /// <summary>A text box with an optional button at its right edge.</summary>
    public class EditBox : TextBox
    {
        private readonly Button button = new Button { Dock = DockStyle.Right, Width = 20, Visible = false, Cursor = Cursors.Default };

        public EditBox()
        {
            Controls.Add(button);
            button.Click += (sender, e) => ButtonClick?.Invoke(this, e);
        }

        public event EventHandler ButtonClick;
        public Size ButtonImageSize { get; set; }

        public Image ButtonImage
        {
            get { return button.Image; }
            set { button.Image = value; }
        }

        public EditButtonStyle ButtonStyle
        {
            get { return button.Visible ? EditButtonStyle.Image : EditButtonStyle.NoButton; }
            set { button.Visible = value != EditButtonStyle.NoButton; }
        }
    }

    /// <summary>
    /// A drop-down list whose items are the rows of a DataTable, shown in the columns of the
    /// layout. Value is the ValueMember of the chosen row; a read-only combo keeps its value.
    /// </summary>
    public class MultiColumnCombo : ComboBox, ISupportInitialize
    {
        private object value;
        private bool showingValue;
        private GridEXLayout layout;
        private GridEXColumn[] columns = new GridEXColumn[0];

        public MultiColumnCombo()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public event EventHandler ValueChanged;
        public ComboStyle ComboStyle { get; set; }
        public bool ReadOnly { get; set; }

        /// <summary>The column of the value; found in the table whatever its case.</summary>
        public new string ValueMember { get; set; }

        /// <summary>The list of rows, whose GetValue reads the chosen row.</summary>
        public MultiColumnCombo DropDownList { get { return this; } }

        public GridEXLayout DesignTimeLayout
        {
            get { return layout; }
            set
            {
                layout = value;
                columns = value.Columns().ToArray();
                DropDownWidth = Math.Max(Width, columns.Sum(c => c.Width) + SystemInformation.VerticalScrollBarWidth);
            }
        }

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                showingValue = true;
                base.DataSource = value;
                showingValue = false;
                ShowValue();
            }
        }

        public object Value
        {
            get { return value; }
            set
            {
                bool changed = Convert.ToString(this.value) != Convert.ToString(value);
                if (changed) this.value = value;
                ShowValue();
                if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public new bool DroppedDown
        {
            get { return base.DroppedDown; }
            set { base.DroppedDown = value && !ReadOnly; }
        }

        public object GetValue(string column)
        {
            return SelectedIndex < 0 ? null : ((DataRowView)Items[SelectedIndex])[column];
        }

        private object ItemValue(int index)
        {
            return ((DataRowView)Items[index])[ValueMember];
        }

        private void ShowValue()
        {
            int index = -1;
            for (int i = Items.Count - 1; i >= 0; i--)
                if (Convert.ToString(ItemValue(i)) == Convert.ToString(value)) index = i;
            showingValue = true;
            SelectedIndex = index;
            showingValue = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (showingValue) return;
            if (ReadOnly) ShowValue();
            else Value = SelectedIndex < 0 ? null : ItemValue(SelectedIndex);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            // The box shows the display member; the open list shows the layout's columns.
            if ((e.State & DrawItemState.ComboBoxEdit) != 0 || columns.Length == 0)
            {
                DrawCell(e, GetItemText(Items[e.Index]), e.Bounds);
                return;
            }
            var row = (DataRowView)Items[e.Index];
            int x = e.Bounds.X;
            foreach (var column in columns)
            {
                DrawCell(e, Convert.ToString(row[column.Key]), new Rectangle(x, e.Bounds.Y, column.Width, e.Bounds.Height));
                x += column.Width;
            }
        }

        private static void DrawCell(DrawItemEventArgs e, string text, Rectangle cell)
        {
            TextRenderer.DrawText(e.Graphics, text, e.Font, cell, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Janus.Windows.UI
{
    public enum VisualStyle { Office2007 }
}

namespace Janus.Windows.Common
{
    /// <summary>
    /// Only two styles are declared here, while the Janus enum has more, so code that names any
    /// other style does not compile against this stub.
    /// </summary>
    public enum VisualStyle { Office2007, VS2005 }
}

namespace Janus.Windows.EditControls
{
    public class UIGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UICheckBox : CheckBox
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText;

        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }
    }
}
