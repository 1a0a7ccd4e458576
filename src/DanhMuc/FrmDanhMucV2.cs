/*
 * Builds a form with a grid, a panel of five label-and-box pairs and a ControlButton bar. Each
 * time the form becomes visible, it applies arrLabel and arrShowControl, reads the rows through
 * CmdPgSQL and returns to Xem, so the public fields must be set before it is shown. The boxes are
 * bound to the DataTable without writing back, so they follow the grid's current row. Save reads
 * their text and sends an insert or an update, choosing by the status that SetStatus records. It
 * then reloads and makes the saved row current.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using OTH;
using OTH.ClsPostgres;

namespace DanhMuc.Forms
{
    /// <summary>
    /// Editor of a small catalogue table: a grid of its rows and, under it, a box for each field
    /// that arrShowControl shows, labelled from arrLabel. Thêm, Chỉnh, Xóa, Lưu and Bỏ qua work as
    /// in the other catalogue screens; arrCheckFields marks the fields that may not be empty, and
    /// ColDeleteOrUpdate is the key of the row that is updated or deleted.
    /// </summary>
    public class FrmDanhMucV2 : Form
    {
        /// <summary>
        /// Index i belongs to fields[i], boxes[i] and labels[i]. FieldShown ignores entries past
        /// fields.Length.
        /// </summary>
        public bool[] arrShowControl = new bool[5];
        public bool[] arrCheckFields = new bool[5];
        public string[] arrLabel = new string[0];
        /// <summary>
        /// Must be one of fields. KeyCaption and Save look it up with Array.IndexOf, and a name
        /// that is not found gives -1, so the indexing throws IndexOutOfRangeException.
        /// </summary>
        public string ColDeleteOrUpdate;
        public Control ctrlFocusWhenAdd, ctrlFocusWhenUpd;
        public int SizeFirstColumnGrid = 100;
        /// <summary>
        /// The constructor copies these five references into boxes, so assigning a new EditBox to a
        /// field afterwards does not change the box that the form uses.
        /// </summary>
        public EditBox txt1 = new EditBox(), txt2 = new EditBox(), txt3 = new EditBox(), txt4 = new EditBox(), txt5 = new EditBox();

        private readonly string table, condition;
        private readonly string[] fields, captions;
        private readonly EditBox[] boxes;
        private readonly Label[] labels = new Label[5];
        private readonly GridEX grid = new GridEX { Dock = DockStyle.Fill };
        private readonly ControlButton.ControlButton buttons = new ControlButton.ControlButton { Dock = DockStyle.Bottom, Height = 36 };
        private DataTable data;
        private FormStatus status;

        public FrmDanhMucV2(Janus.Windows.Common.VisualStyle visualStyle, string table, string condition, string title,
            string[] fields, int[] maxLengths, string[] captions)
        {
            this.table = table;
            this.condition = condition;
            this.fields = fields;
            this.captions = captions;
            Text = title;
            ClientSize = new Size(600, 460);
            StartPosition = FormStartPosition.CenterScreen;
            boxes = new[] { txt1, txt2, txt3, txt4, txt5 };
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 140 };
            for (int i = 0; i < boxes.Length; i++)
            {
                // Row i sits at y = 10 + 26i, so the fifth row is at 114, inside the 140-pixel
                // panel. Boxes past maxLengths keep their default MaxLength.
                labels[i] = new Label { Location = new Point(10, 10 + 26 * i), Width = 180, TextAlign = ContentAlignment.MiddleRight };
                boxes[i].Location = new Point(195, 10 + 26 * i);
                boxes[i].Width = 380;
                if (i < maxLengths.Length) boxes[i].MaxLength = maxLengths[i];
                panel.Controls.Add(labels[i]);
                panel.Controls.Add(boxes[i]);
            }
            buttons.BtnPrintState = false;
            buttons.BtnExcelState = false;
            buttons.TextThem = "&Thêm";
            buttons.TextSua = "C&hỉnh";
            buttons.TextXoa = "&Xóa";
            buttons.TextLuu = "&Lưu";
            buttons.TextBoqua = "&Bỏ qua";
            buttons.TextThoat = "Đó&ng";
            buttons.ButtonEvtThem_click += (sender, e) => Add();
            buttons.ButtonEvtSua_click += (sender, e) => Edit();
            buttons.ButtonEvtXoa_click += (sender, e) => Delete();
            buttons.ButtonEvtLuu_click += (sender, e) => Save();
            // LoadData rebinds the boxes to freshly read rows, so any typed text is replaced.
            buttons.ButtonEvtBoqua_click += (sender, e) => { SetStatus(FormStatus.Xem); LoadData(); };
            buttons.ButtonEvtThoat_click += (sender, e) => Close();
            // Docking runs from the last-added control: buttons take the bottom edge first, the
            // panel sits above them, and the grid, added first, fills what is left. Reordering
            // these calls changes the layout.
            Controls.Add(grid);
            Controls.Add(panel);
            Controls.Add(buttons);
        }

        private bool FieldShown(int i)
        {
            // For example, with three fields, boxes 3 and 4 are hidden even when arrShowControl is
            // all true.
            return i < fields.Length && i < arrShowControl.Length && arrShowControl[i];
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) return;
            for (int i = 0; i < boxes.Length; i++)
            {
                labels[i].Text = i < arrLabel.Length ? arrLabel[i] : "";
                labels[i].Visible = boxes[i].Visible = FieldShown(i);
            }
            LoadData();
            SetStatus(FormStatus.Xem);
        }

        private void LoadData()
        {
            // Rows are ordered by the first field, so fields must not be empty. For example,
            // fields a,b, table t and condition c give: select a,b from t where c order by a.
            data = CmdPgSQL.GetDataTable("select " + string.Join(",", fields) + " from " + table +
                (string.IsNullOrEmpty(condition) ? "" : " where " + condition) + " order by " + fields[0]);
            grid.DataSource = data;
            for (int i = 0; i < captions.Length && i < grid.Columns.Count; i++)
                grid.Columns[i].HeaderText = captions[i];
            grid.Columns[0].Width = SizeFirstColumnGrid;
            for (int i = 0; i < fields.Length && i < boxes.Length; i++)
            {
                // LoadData runs again after every save, delete and cancel, and binding Text a
                // second time without clearing would throw ArgumentException.
                boxes[i].DataBindings.Clear();
                // Never means typing into a box leaves the table unchanged; Save reads Text
                // itself.
                boxes[i].DataBindings.Add("Text", data, fields[i], true, DataSourceUpdateMode.Never);
            }
        }

        private void SetStatus(FormStatus value)
        {
            status = value;
            buttons.ButtonState = value == FormStatus.Xem ? ControlButton.CtrlBtnStateEnum.Xem
                : value == FormStatus.Them ? ControlButton.CtrlBtnStateEnum.Boqua : ControlButton.CtrlBtnStateEnum.Luu;
            // The grid is disabled while adding or editing, so the current row, which the boxes
            // and the update's key come from, cannot move.
            grid.Enabled = value == FormStatus.Xem;
            // The key of the row being edited stays locked.
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].ReadOnly = value == FormStatus.Xem || (value == FormStatus.Sua && i < fields.Length && fields[i] == ColDeleteOrUpdate);
        }

        private void Add()
        {
            SetStatus(FormStatus.Them);
            foreach (var box in boxes) box.Text = "";
            ctrlFocusWhenAdd?.Focus();
        }

        private void Edit()
        {
            // Row is -1 when there is no current row, and then nothing happens.
            if (grid.Row < 0) return;
            SetStatus(FormStatus.Sua);
            ctrlFocusWhenUpd?.Focus();
        }

        private string KeyCaption
        {
            get { return captions[Array.IndexOf(fields, ColDeleteOrUpdate)]; }
        }

        private void Delete()
        {
            if (grid.Row < 0) return;
            object key = grid.GetValue(ColDeleteOrUpdate);
            if (!XMsgBox.Ques("Anh/Chị chắc chắn xóa " + KeyCaption + " [" + key + "]?", this)) return;
            try
            {
                // The key goes to the database as the parameter @p0.
                CmdPgSQL.ExecuteSQL("delete from " + table + " where " + ColDeleteOrUpdate + " = @p0", key);
            }
            catch (Exception ex)
            {
                // A row still in use is recognised only by this text in the exception.
                if (ex.ToString().Contains("violates foreign key"))
                    XMsgBox.Warn(KeyCaption + " đã sử dụng không thể xóa.", this);
                else
                    XMsgBox.Error("Lỗi", ex, this);
            }
            // The grid is reloaded whether the delete succeeded or failed, but not when the
            // question is answered No.
            LoadData();
        }

        private void Save()
        {
            for (int i = 0; i < fields.Length && i < boxes.Length; i++)
            {
                // Only shown, required fields are checked, in order. The first empty one gets the
                // message and the focus. The label is trimmed of spaces and colons, so "Tên :"
                // gives "Tên".
                if (FieldShown(i) && i < arrCheckFields.Length && arrCheckFields[i] && boxes[i].Text.Trim() == "")
                {
                    XMsgBox.Info("Thông tin " + labels[i].Text.Trim(' ', ':') + " không thể rỗng.", this);
                    boxes[i].Focus();
                    return;
                }
            }
            // values[i] is the trimmed text of box i, sent as @pi. Hidden boxes count too.
            object[] values = boxes.Take(fields.Length).Select(box => (object)box.Text.Trim()).ToArray();
            try
            {
                // For example, with fields a,b, an insert is "insert into t(a,b) values
                // (@p0,@p1)". An update is "update t set a = @p0,b = @p1 where key = @p2", where
                // @p2 is the current row's key from the grid.
                if (status == FormStatus.Them)
                    CmdPgSQL.ExecuteSQL("insert into " + table + "(" + string.Join(",", fields) + ") values (" +
                        string.Join(",", fields.Select((field, i) => "@p" + i)) + ")", values);
                else
                    CmdPgSQL.ExecuteSQL("update " + table + " set " + string.Join(",", fields.Select((field, i) => field + " = @p" + i)) +
                        " where " + ColDeleteOrUpdate + " = @p" + fields.Length, values.Concat(new[] { grid.GetValue(ColDeleteOrUpdate) }).ToArray());
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("duplicate"))
                    XMsgBox.Warn(KeyCaption + " đã tồn tại.", this);
                else
                    XMsgBox.Error("Lỗi", ex, this);
                // The form stays in Them or Sua, so the input can be corrected and saved again.
                return;
            }
            // The key is taken from the typed values before LoadData replaces the table.
            object saved = values[Array.IndexOf(fields, ColDeleteOrUpdate)];
            SetStatus(FormStatus.Xem);
            LoadData();
            // A search that starts at -1 and goes forward begins at row 0 and makes the first
            // matching row current.
            grid.Find(grid.Columns[ColDeleteOrUpdate], ConditionOperator.Equal, saved, -1, 1);
        }
    }
}
