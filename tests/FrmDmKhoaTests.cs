/*
 * Exercises the department screen end to end: each test gets a freshly seeded database and an open
 * FrmDmKhoa from Ui.Open, then drives it through private fields fetched by reflection, button
 * clicks and raised key or mouse handlers. It then checks the detail boxes, the grid and the
 * database rows and log entries that result. Message boxes the screen opens are answered through
 * Ui.Click, Ui.Raise and Ui.Run, which also return their texts, so a test can assert exactly which
 * messages appeared. Printing is checked by reading back the PNG pages that PngPrinter writes and
 * counting the horizontal rules drawn on them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DanhMuc.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Tab;
using Xunit;
using static DmKhoa.Tests.Ui;

namespace DmKhoa.Tests
{
    /// <summary>The department screen's jobs, each run on the screen as the program opens it.</summary>
    public class FrmDmKhoaTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the reseeded
        /// database and a newly shown form, which Dispose disposes again.
        /// </summary>
        private readonly FrmDmKhoa form = Open();

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Private fields of the form are looked up by name on each use; a wrong name ends in a
        /// NullReferenceException from Ui.Field.
        /// </summary>
        private GridEX Grid { get { return Field<GridEX>(form, "dgDmKhoa"); } }

        private EditBox Box(string name)
        {
            return Field<EditBox>(form, name);
        }

        /// <summary>
        /// Setting SelectedTab goes through UITab's SelectedIndexChanged override, which raises
        /// SelectedTabChanged; the tests rely on the form's handler for it to switch the list.
        /// DoEvents lets pending messages run before the grid is read.
        /// </summary>
        private void ShowTab(string tab)
        {
            var tabs = Field<UITab>(form, "uiTab");
            tabs.SelectedTab = Field<UITabPage>(form, tab);
            Application.DoEvents();
        }

        /// <summary>
        /// Moves the grid to the row whose madv equals the code; the assertion fails the test when
        /// Find reports no match, and DoEvents lets pending messages run before the next step.
        /// </summary>
        private void SelectRow(string madv)
        {
            Assert.True(Grid.Find(Grid.RootTable.Columns["madv"], ConditionOperator.Equal, madv, -1, 1));
            Application.DoEvents();
        }

        [Fact]
        public void Open_lists_departments_in_use_and_details_follow_the_row()
        {
            // Three units are listed and K04, retired with xoa 1, is not among them; the first
            // row, K01, fills the detail boxes.
            Assert.Equal(3, Grid.RowCount);
            Assert.Equal("K01", Box("txtMaNhom").Text);
            // The chief's name joins the two name parts of staff NV01, who is K01's
            // manv_truongkhoa in the seed.
            Assert.Equal("Nguyễn Văn An", Box("diengiai_manv_truongkhoaEditBox").Text);
            var dieuTri = Field<UICheckBox>(form, "chkDieuTri");
            Assert.True(dieuTri.Checked);
            // Clicking the check box outside add or edit mode leaves it as loaded from dieutri
            // '1'.
            Raise(dieuTri, "OnClick", EventArgs.Empty);
            Assert.True(dieuTri.Checked);

            // Row 1 is K02, which has no chief and dieutri '0', so the chief name empties and the
            // box unchecks instead of keeping K01's values.
            Grid.Row = 1;
            Application.DoEvents();
            Assert.Equal("KHOA NGOẠI", Box("txtTenNhom").Text);
            Assert.Equal("", Box("diengiai_manv_truongkhoaEditBox").Text);
            Assert.False(dieuTri.Checked);

            // K03, whose xoa is null, is in use for the adapter's own filtered list too.
            var inUse = typeof(FrmDmKhoa).Assembly.GetType("DmKhoa.AdapterDmKhoa").GetMethod("GetDsKhoa", new[] { typeof(string) });
            // GetDsKhoa is found by reflection on the form's assembly and invoked as a static
            // method with "0"; it must give the same three rows as the grid.
            Assert.Equal(3, ((System.Data.DataTable)inUse.Invoke(null, new object[] { "0" })).Rows.Count);
        }

        [Fact]
        public void Retired_tab_lists_retired_departments()
        {
            ShowTab("tabNgungSD");
            // Only K04 has xoa 1, so the retired list holds one row and it becomes the current
            // row.
            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("K04", Box("txtMaNhom").Text);
        }

        [Fact]
        public void Search_filters_by_the_chosen_column_and_its_button_clears_it()
        {
            // Starting on another row shows that the details move to the remaining match instead
            // of keeping the row chosen before.
            Grid.Row = 2;
            // The filter takes effect on each text change, with no button; lower-case "ngoại"
            // still matches KHOA NGOẠI, so the match ignores case.
            Box("txtValue").Text = "ngoại";
            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("K02", Box("txtMaNhom").Text);

            // Index 1 of the column list searches another column, on which "03" matches only K03.
            Field<MultiColumnCombo>(form, "mcboFind").SelectedIndex = 1;
            Box("txtValue").Text = "03";
            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("K03", Box("txtMaNhom").Text);

            Box("txtValue").Text = "K9";
            // With no match the grid is empty and the detail boxes are cleared.
            Assert.Equal(0, Grid.RowCount);
            Assert.Equal("", Box("txtMaNhom").Text);

            // The clear button is the only Button inside the search box; running it with no dialog
            // callback makes any dialog it opens fail the test.
            Run(() => Box("txtValue").Controls.OfType<Button>().Single().PerformClick(), null);
            Assert.Equal("", Box("txtValue").Text);
            Assert.Equal(3, Grid.RowCount);
        }

        private void Fill(string code, string name, string shortName)
        {
            Box("txtMaNhom").Text = code;
            Box("txtTenNhom").Text = name;
            Box("txtVietNgan").Text = shortName;
        }

        [Fact]
        public void Add_stores_the_department_logs_it_and_selects_it()
        {
            Click(form, "btnThem");
            Assert.Equal("", Box("txtMaNhom").Text);
            // No click on the list may bring another row into the boxes being typed in.
            Assert.False(Grid.Enabled);
            // The single quotes in the name must reach the database exactly as typed, which the
            // stored tendv below checks.
            Fill("K05", "KHOA MẮT 'A'", "MAT");
            // An empty list means Save opened no message box at all.
            Assert.Empty(Click(form, "btnLuu"));

            // The untyped fields get the new unit's defaults, loaidv 1 and khoaduoc 4.
            Assert.Equal("KHOA MẮT 'A'|1|4", Db("select tendv || '|' || loaidv || '|' || khoaduoc from current.dmdonvi where madv = 'K05'"));
            // The log row carries the account and module passed to the form's constructor by
            // Ui.Open, "tester" and "7".
            Assert.Equal("tester|Thêm danh mục khoa|Mã khoa : K05|7",
                Db("select taikhoan || '|' || tacvu || '|' || noidung || '|' || module from current.nhatky"));
            // After saving, the new row is selected, the in-use list grows from 3 to 4 rows, and
            // the boxes lock again.
            Assert.Equal("K05", Box("txtMaNhom").Text);
            Assert.Equal(4, Grid.RowCount);
            Assert.True(Box("txtTenNhom").ReadOnly);
        }

        [Fact]
        public void Save_stops_on_an_empty_field_a_used_code_or_an_unknown_chief()
        {
            // The boxes are checked in the order of the group's controls.
            Click(form, "btnThem");
            // Each Save stops at the first failing check with exactly one message; filling that
            // box moves the failure on to the next check.
            Assert.Equal(new[] { "Thông tin viết ngắn không thể rỗng." }, Click(form, "btnLuu"));
            Box("txtVietNgan").Text = "MOI";
            Assert.Equal(new[] { "Thông tin tên khoa không thể rỗng." }, Click(form, "btnLuu"));
            Box("txtTenNhom").Text = "KHOA MỚI";
            Assert.Equal(new[] { "Thông tin mã khoa không thể rỗng." }, Click(form, "btnLuu"));
            Box("txtMaNhom").Text = "K04";
            // K04 is retired, yet its code still counts as taken.
            Assert.Equal(new[] { "Mã khoa đã bị trùng." }, Click(form, "btnLuu"));
            Box("txtMaNhom").Text = "K09";
            // NV99 is not in the seeded staff table, so the chief check fails once the code
            // passes.
            Box("manv_truongkhoaEditBox").Text = "NV99";
            Assert.Equal(new[] { "Mã nhân viên trưởng khoa không tồn tại. Vui lòng kiểm tra lại." }, Click(form, "btnLuu"));

            // None of the failed saves wrote anything: the five seeded units remain and the log is
            // empty.
            Assert.Equal("5", Db("select count(*) from current.dmdonvi"));
            Assert.Equal("0", Db("select count(*) from current.nhatky"));
        }

        [Fact]
        public void Edit_updates_the_row_and_logs_what_changed()
        {
            SelectRow("K02");
            Click(form, "btnSua");
            // Edit keeps the code read-only while the other fields open.
            Assert.True(Box("txtMaNhom").ReadOnly);
            Box("txtDienThoai").Text = "999";
            Box("txtMaCV2348").Text = "CV99";
            Assert.Empty(Click(form, "btnLuu"));
            Assert.Equal("999|CV99", Db("select dienthoai || '|' || ma_khoa_cv2348 from current.dmdonvi where madv = 'K02'"));
            // The log names the unit by its old name and code, then lists each changed field as
            // [old->new], separated by ';'.
            Assert.Equal("Chỉnh danh mục khoa|KHOA NGOẠI[K02] (Điện thoại: [222->999];Mã công văn 2348: [CV02->CV99])",
                Db("select tacvu || '|' || noidung from current.nhatky"));

            Click(form, "btnSua");
            // Renaming changes how the entry starts, "Mã khoa [K02]", and it lists the name
            // change; the like filter picks it out of the two log rows now present.
            Box("txtTenNhom").Text = "KHOA NGOẠI 2";
            Click(form, "btnLuu");
            Assert.Equal("Mã khoa [K02] (Tên khoa: [KHOA NGOẠI->KHOA NGOẠI 2])",
                Db("select noidung from current.nhatky where noidung like 'Mã khoa%'"));
        }

        [Fact]
        public void Cancel_throws_the_typed_values_away()
        {
            Click(form, "btnSua");
            Box("txtTenNhom").Text = "ĐỔI TÊN";
            // Cancel brings back K01's stored name, locks the boxes, re-enables the grid and
            // writes nothing to the database.
            Click(form, "btnBoqua");
            Assert.Equal("KHOA NỘI", Box("txtTenNhom").Text);
            Assert.True(Box("txtTenNhom").ReadOnly);
            Assert.True(Grid.Enabled);
            Assert.Equal("KHOA NỘI", Db("select tendv from current.dmdonvi where madv = 'K01'"));
        }

        [Fact]
        public void Delete_removes_the_row_logs_it_and_selects_its_neighbour()
        {
            SelectRow("K03");
            // The confirmation, answered Yes, quotes the selected row's name and code.
            Assert.Equal(new[] { "Anh/Chị chắn chắc xóa KHOA XÉT NGHIỆM[K03]" }, Click(form, "btnXoa", "Yes"));
            Assert.Equal("0", Db("select count(*) from current.dmdonvi where madv = 'K03'"));
            Assert.Equal("Xóa danh mục khoa|Mã khoa : K03", Db("select tacvu || '|' || noidung from current.nhatky"));
            // With K03 gone the list holds 2 rows and K02 becomes the current row.
            Assert.Equal(2, Grid.RowCount);
            Assert.Equal("K02", Box("txtMaNhom").Text);

            // A code stored in lower case is deleted too.
            Db("insert into current.dmdonvi (madv, tendv, loaidv, xoa) values ('k06', 'KHOA MỚI', 1, 0)");
            // A row inserted straight into the database appears only after a reload, here forced
            // by switching to the retired tab and back.
            ShowTab("tabNgungSD");
            ShowTab("tabSD");
            SelectRow("k06");
            Click(form, "btnXoa", "Yes");
            Assert.Equal("0", Db("select count(*) from current.dmdonvi where madv = 'k06'"));
        }

        [Fact]
        public void Delete_answered_no_or_of_a_used_code_keeps_the_row()
        {
            // Answered No, the confirmation deletes nothing; its text is not checked here.
            Click(form, "btnXoa", "No");
            // Answered Yes on K01, the confirmation is followed by a refusal because the code is
            // in use, and the row, the list and the selection stay as they were.
            Assert.Equal(new[] { "Anh/Chị chắn chắc xóa KHOA NỘI[K01]", "Mã khoa đã sử dụng không thể xóa." },
                Click(form, "btnXoa", "Yes"));
            Assert.Equal("1", Db("select count(*) from current.dmdonvi where madv = 'K01'"));
            Assert.Equal(3, Grid.RowCount);
            Assert.Equal("K01", Box("txtMaNhom").Text);
        }

        private void ClickLink(string column)
        {
            // The event args carry the link column's index and the current row, so the link acts
            // on the row chosen by SelectRow.
            var e = new DataGridViewCellEventArgs(Grid.RootTable.Columns[column].Index, Grid.Row);
            // Exactly one message box must appear, and it is answered Yes.
            Assert.Single(Raise(Grid, "OnCellContentClick", e, "Yes"));
        }

        [Fact]
        public void Links_retire_and_reuse_a_department()
        {
            SelectRow("K02");
            // Retiring K02 sets its xoa to 1 and drops it from the in-use list, from 3 rows to 2.
            ClickLink("ngungsudung");
            Assert.Equal("1", Db("select xoa from current.dmdonvi where madv = 'K02'"));
            Assert.Equal(2, Grid.RowCount);

            ShowTab("tabNgungSD");
            // On the retired tab the retire link column is hidden.
            Assert.False(Grid.RootTable.Columns["ngungsudung"].Visible);
            SelectRow("K02");
            // Reuse sets K02's xoa back to 0; K02 leaves the retired list, so K04 becomes the
            // current row.
            ClickLink("sudunglai");
            Assert.Equal("0", Db("select xoa from current.dmdonvi where madv = 'K02'"));
            Assert.Equal("K04", Box("txtMaNhom").Text);
        }

        [Fact]
        public void Unit_type_names_itself_and_only_type_5_unlocks_the_store()
        {
            Click(form, "btnThem");
            var type = Field<MultiColumnCombo>(form, "mcboKhoaDuoc");
            var store = Field<MultiColumnCombo>(form, "mcboKhoCP");
            // Type index 5 names the type and opens the store combo; ToUpper makes these checks
            // ignore the case the names are stored in.
            type.SelectedIndex = 5;
            Assert.Equal("KHOA CẬN LÂM SÀNG", Box("txtTenKhoaDuoc").Text.ToUpper());
            Assert.False(store.ReadOnly);
            // Store index 0 is the seeded KC1, Kho chính.
            store.SelectedIndex = 0;
            Assert.Equal("KHO CHÍNH", Box("txtTenKhoCP").Text.ToUpper());

            // Switching to type index 3 locks the store again and clears both its value and its
            // name.
            type.SelectedIndex = 3;
            Assert.True(store.ReadOnly);
            Assert.Equal("", Convert.ToString(store.Value));
            Assert.Equal("", Box("txtTenKhoCP").Text);
            // Clicking the locked store answers with a single message box.
            Assert.Equal(new[] { "Loại đơn vị không phải KHOA CẬN LÂM SÀNG." }, Raise(store, "OnClick", EventArgs.Empty));

            // The parent unit combo fills its name box too; index 1 is the seeded CHA2.
            Field<MultiColumnCombo>(form, "mcboMaDVCha").SelectedIndex = 1;
            Assert.Equal("KHỐI CẬN LÂM SÀNG", Box("txtTenDVCha").Text.ToUpper());
        }

        [Fact]
        public void Keys_move_between_fields_ctrl_c_copies_and_close_closes()
        {
            Click(form, "btnThem");
            // In add mode Enter moves focus to the next field and Up moves it back to the previous
            // one.
            Raise(Box("txtMaNhom"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.True(Box("txtTenNhom").Focused);
            Raise(Box("txtTenNhom"), "OnKeyDown", new KeyEventArgs(Keys.Up));
            Assert.True(Box("txtMaNhom").Focused);
            // Cancel leaves add mode before the grid is used again.
            Click(form, "btnBoqua");

            // Ctrl+C on the grid puts the current row's code, K01, on the clipboard.
            Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
            Assert.Equal("K01", Clipboard.GetText());

            // Close only hides the form here; Dispose still disposes it after the test.
            Click(form, "btnThoat");
            Assert.False(form.Visible);
        }

        [Fact]
        public void F2_picks_the_chief_from_the_staff_and_Enter_looks_a_code_up()
        {
            var code = Box("manv_truongkhoaEditBox");
            var name = Box("diengiai_manv_truongkhoaEditBox");
            SelectRow("K02");
            Click(form, "btnSua");
            // F2 opens the staff finder as a dialog, so the steps on it run in Run's dialog
            // callback; Call is used because Raise would treat the finder as an unexpected dialog.
            Run(() => Call(code, "OnKeyDown", new KeyEventArgs(Keys.F2)), dialog =>
            {
                var find = (FrmFind)dialog;
                // Both seeded staff are listed; condition index 1 with "bình" leaves only NV02,
                // and double-clicking its first cell picks it.
                Assert.Equal(2, find.dgDanhMuc.RowCount);
                Field<ComboBox>(find, "cboCondition").SelectedIndex = 1;
                Field<TextBox>(find, "txtValue").Text = "bình";
                Assert.Equal(1, find.dgDanhMuc.RowCount);
                Call(find.dgDanhMuc, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            });
            Assert.Equal("NV02", code.Text);
            Assert.Equal("Trần Thị Bình", name.Text);

            // Closing the finder without a pick keeps the chief already chosen.
            Run(() => Call(code, "OnKeyDown", new KeyEventArgs(Keys.F2)), dialog => dialog.Close());
            Assert.Equal("NV02", code.Text);
            Assert.Equal("Trần Thị Bình", name.Text);

            // Typing a code and pressing Enter looks the name up without the finder.
            code.Text = "NV01";
            Raise(code, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("Nguyễn Văn An", name.Text);
        }

        [Fact]
        public void Parent_unit_editor_adds_renames_and_deletes_and_requires_its_fields()
        {
            // Press inside Run, not Click, because the editor is a dialog handled here; the Clicks
            // inside it start inner runs that answer the editor's own message boxes.
            Run(() => Press(form, "btnExcel"), dialog =>
            {
                var editor = (FrmDanhMucV2)dialog;
                Assert.Equal(2, Field<GridEX>(editor, "grid").RowCount);
                Click(editor, "btnThem");
                editor.txt1.Text = "CHA3";
                editor.txt3.Text = "3";
                // Save with the name empty stops with one message and writes nothing, so
                // dmdonvicha still holds its two seeded rows.
                Assert.Equal(new[] { "Thông tin Tên đơn vị cha không thể rỗng." }, Click(editor, "btnLuu"));
                Assert.Equal("2", Db("select count(*) from current.dmdonvicha"));
                editor.txt2.Text = "Khối hành chính";
                Assert.Empty(Click(editor, "btnLuu"));
                Assert.Equal("Khối hành chính|3", Db("select tendvcha || '|' || stt_hrm from current.dmdonvicha where madvcha = 'CHA3'"));

                // The saved row stays in the boxes, so the Edit and Delete that follow act on
                // CHA3.
                Assert.Equal("CHA3", editor.txt1.Text);
                Click(editor, "btnSua");
                Assert.True(editor.txt1.ReadOnly);
                editor.txt2.Text = "Khối HC";
                Click(editor, "btnLuu");
                Assert.Equal("Khối HC", Db("select tendvcha from current.dmdonvicha where madvcha = 'CHA3'"));

                // Delete asks once, answered Yes.
                Assert.Single(Click(editor, "btnXoa", "Yes"));
                Assert.Equal("0", Db("select count(*) from current.dmdonvicha where madvcha = 'CHA3'"));
                editor.Close();
            });
        }

        /// <summary>
        /// PngPrinter writes each page's path to standard output, so the click runs with
        /// Console.Out redirected; the finally restores it even if the click throws.
        /// </summary>
        private List<string> Print()
        {
            var output = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                Click(form, "btnInan");
            }
            finally
            {
                Console.SetOut(output);
            }
            // Trim drops a trailing carriage return, so EndsWith(".png") sees the real end of each
            // path.
            return printed.ToString().Split('\n').Select(line => line.Trim()).Where(line => line.EndsWith(".png")).ToList();
        }

        /// <summary>Counts the rules drawn across the page, which are one more than the lines of
        /// the table, and tells whether there is ink above them (the page header).</summary>
        private static int Rules(string png, out bool header)
        {
            using (var page = new Bitmap(png))
            {
                int rules = 0, firstRule = -1;
                bool inRule = false, ink = false;
                for (int y = 0; y < page.Height; y++)
                {
                    int dark = 0;
                    // Every second pixel is sampled: 414 of the 827 across a PngPrinter page.
                    for (int x = 0; x < page.Width; x += 2)
                        if (page.GetPixel(x, y).GetBrightness() < 0.5) dark++;
                    // A pixel line counts as a rule when more than width/4 = 206 samples are dark,
                    // so a rule must cover about half the page. A thick rule spans several lines,
                    // but only its first, met while inRule is false, is counted, and the
                    // post-increment lets only the first rule set firstRule.
                    if (dark > page.Width / 4 && !inRule && rules++ == 0) firstRule = y;
                    // Ink counts only while no rule has been seen yet, that is, above the table.
                    if (dark > 0 && firstRule < 0) ink = true;
                    inRule = dark > page.Width / 4;
                }
                header = ink;
                return rules;
            }
        }

        [Fact]
        public void Print_puts_the_header_and_the_rows_shown_on_the_page()
        {
            Box("txtValue").Text = "ngoại";
            var pages = Print();
            Assert.Single(pages);
            bool header;
            // The filter leaves one row, so the table is a header line and one row: the header's
            // top edge plus a bottom edge for each line gives 1 + 2 rules on a single page.
            Assert.Equal(1 + 2, Rules(pages[0], out header));
            Assert.True(header);

            Box("txtValue").Text = "";
            // With the filter cleared, all three in-use rows print: 3 + 2 rules.
            Assert.Equal(3 + 2, Rules(Print().Single(), out header));
        }
    }
}
