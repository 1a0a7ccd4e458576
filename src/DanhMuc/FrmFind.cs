using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using OTH.ClsPostgres;

namespace DanhMuc.Forms
{
    /// <summary>
    /// A list to pick one row from: the rows of a query, narrowed to those whose chosen search
    /// column contains the typed value. Enter or a double-click puts the current row in resultRow
    /// and closes; closing otherwise leaves resultRow null.
    /// </summary>
    public class FrmFind : Form
    {
        public GridEX dgDanhMuc = new GridEX { Dock = DockStyle.Fill };
        public GridEXRow resultRow;
        private readonly DataTable table;
        private readonly List<string> conditionColumns = new List<string>();
        private readonly ComboBox cboCondition = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtValue = new TextBox { Width = 200 };

        public FrmFind(Janus.Windows.Common.VisualStyle visualStyle, string sql, string title, string[] columnCaptions)
        {
            Text = title;
            ClientSize = new Size(480, 400);
            StartPosition = FormStartPosition.CenterScreen;
            var search = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            search.Controls.AddRange(new Control[] {
                new Label { Text = "Tìm theo :", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, cboCondition,
                new Label { Text = "Giá trị tìm :", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, txtValue });
            Controls.Add(dgDanhMuc);
            Controls.Add(search);
            table = CmdPgSQL.GetDataTable(sql);
            dgDanhMuc.DataSource = table;
            for (int i = 0; i < columnCaptions.Length && i < dgDanhMuc.Columns.Count; i++)
                dgDanhMuc.Columns[i].HeaderText = columnCaptions[i];
            cboCondition.SelectedIndexChanged += (sender, e) => Search();
            txtValue.TextChanged += (sender, e) => Search();
            dgDanhMuc.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) Choose(); };
            ActiveControl = txtValue;
        }

        /// <summary>Offers column, under caption, as a column to search in.</summary>
        public void AddRowCondition(string column, string caption)
        {
            conditionColumns.Add(column);
            cboCondition.Items.Add(caption);
            if (cboCondition.SelectedIndex < 0) cboCondition.SelectedIndex = 0;
        }

        private void Search()
        {
            // Quotes are doubled and the LIKE wildcards bracketed, so the value is matched as typed.
            string value = Regex.Replace(txtValue.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]");
            table.DefaultView.RowFilter = value == "" || cboCondition.SelectedIndex < 0 ? "" :
                "Convert([" + conditionColumns[cboCondition.SelectedIndex] + "], 'System.String') like '%" + value + "%'";
        }

        private void Choose()
        {
            if (dgDanhMuc.Row < 0) return;
            resultRow = dgDanhMuc.GetRow(dgDanhMuc.Row);
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                Choose();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
