/*
 * Maintains the department list in a Windows Forms screen. Rows come from AdapterDmKhoa into a
 * grid, and the detail controls are bound to the same table. From there the user can add, edit or
 * delete a row, or switch a row between in use and stopped. The statusFrom property moves the form
 * between view, add and edit modes by setting the toolbar state, the grid and search enablement,
 * and the read-only flags, while buttonclick handles every toolbar action by the sender's Name.
 * For an edit, TruocChinh snapshots the field values before and after, and NoiDungNhatKy turns the
 * differences into the text logged through GhiNhatKy. The grid rows are split between two tabs by
 * a RowFilter on the xoa column, which the search box also rebuilds.
 */
using DanhMuc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX;
using OTH;
using DanhMuc.Forms;

namespace DmKhoa
{
    /// <summary>
    /// All state lives in instance fields: the current mode, the loaded table, the two snapshot
    /// sets used for the change log, and the code of the row to reselect after a reload.
    /// </summary>
    public class FrmDmKhoa : Form
    {       
        /// <summary>
        /// Backing field for statusFrom; some handlers read it directly, which skips the setter's
        /// side effects.
        /// </summary>
        FormStatus status;
        /// <summary>
        /// Each assignment reapplies the whole mode; a value other than the three handled leaves
        /// the controls as they were. The three name boxes stay read-only in every mode because
        /// they are filled from combo lookups and bindings, not typed.
        /// </summary>
        public FormStatus statusFrom
        {
            set
            {
                status = value;
                if (status == FormStatus.Xem)
                {
                    // View mode: grid and search are usable and every editor is read-only,
                    // including mcboKhoCP, which in the other modes is locked or unlocked by
                    // mcboKhoaDuoc_ValueChanged.
                    btnDmKhoa.ButtonState = ControlButton.CtrlBtnStateEnum.Xem;
                    grpTimKiem.Enabled = true;
                    ReadOnlyControl(true);
                    Ctrl.ReadOnly.Set(mcboKhoCP, true);
                    Ctrl.ReadOnly.Set(txtTenDVCha, txtTenKhoaDuoc, txtTenKhoCP, true);
                    dgDmKhoa.Enabled = true;
                }
                else if (status == FormStatus.Them)
                {
                    btnDmKhoa.ButtonState = ControlButton.CtrlBtnStateEnum.Boqua;
                    // The grid is disabled so the bound current row cannot change while a new row
                    // is being typed.
                    dgDmKhoa.Enabled = false;
                    grpTimKiem.Enabled = false;
                    ReadOnlyControl(false);
                    // Clearing runs after the fields become editable; because the bindings use
                    // DataSourceUpdateMode.Never, clearing the controls does not change the table
                    // row behind them.
                    NullControl();
                    Ctrl.ReadOnly.Set(txtTenDVCha, txtTenKhoaDuoc, txtTenKhoCP, true);
                }
                else if (status == FormStatus.Sua)
                {
                    // Edit mode keeps the values of the bound row in the controls, so the user
                    // starts from the current record.
                    btnDmKhoa.ButtonState = ControlButton.CtrlBtnStateEnum.Luu;
                    dgDmKhoa.Enabled = false;
                    grpTimKiem.Enabled = false;
                    ReadOnlyControl(false);
                    Ctrl.ReadOnly.Set(txtTenDVCha, txtTenKhoaDuoc, txtTenKhoCP, true);
                }
            }
            get { return status; }
        }                  
        /// <summary>
        /// Parent-unit catalog window, created on first use in the btnExcel case and reused until
        /// it is disposed.
        /// </summary>
        FrmDanhMucV2 objDmDonViCha;
        /// <summary>
        /// Table shown by the grid and bound to the detail controls; its DefaultView.RowFilter
        /// selects the tab and applies the search.
        /// </summary>
        private DataTable dtKetQua;
        /// <summary>
        /// User name and module code passed to every GhiNhatKy call; the parameterless constructor
        /// leaves the defaults in place.
        /// </summary>
        private string strUserName = "";
        private string strModule = "1";

        /// <summary>
        /// Values captured when editing starts; compared with the _Sau set by NoiDungNhatKy.
        /// </summary>
        private string sTenKhoa_Truoc = "";
        private string sDiaChi_Truoc = "";
        private string sDienThoai_Truoc = "";
        private string sSTTBangLuong_Truoc = "";
        private string sVietNgan_Truoc = "";
        private string sLoaiDonVi_Truoc = "";
        private string sKhoCapPhat_Truoc = "";
        private string sCapCuu_Truoc = "";
        private string sDieuTri_Truoc = "";
        private string sDacBiet_Truoc = "";
        private string sDichVu_Truoc = "";
        private string sTenDVCha_Truoc = "";
        private string sMa_Medisoft_Truoc = "";
        private string sDVYC_Truoc = "";
        private string sKhoaKB_Truoc = "";
        private string sMaCV2348_Truoc = "";
        private string sManv_truongkhoa_Truoc = "";

        /// <summary>
        /// Values captured just before saving, after validation has passed.
        /// </summary>
        private string sTenKhoa_Sau = "";
        private string sDiaChi_Sau = "";
        private string sDienThoai_Sau = "";
        private string sSTTBangLuong_Sau = "";
        private string sVietNgan_Sau = "";
        private string sLoaiDonVi_Sau = "";
        private string sKhoCapPhat_Sau = "";
        private string sCapCuu_Sau = "";
        private string sDieuTri_Sau = "";
        private string sDacBiet_Sau = "";
        private string sDichVu_Sau = "";
        private string sTenDVCha_Sau = "";
        private string sMa_Medisoft_Sau = "";
        private string sDVYC_Sau = "";
        private string sKhoaKB_Sau = "";
        private string sMaCV2348_Sau = "";
        private string sManv_truongkhoa_Sau = "";

        /// <summary>
        /// The argument "truocchinh" fills the _Truoc set and any other argument fills the _Sau
        /// set. Name, address and phone are trimmed at both ends; salary order, short name and
        /// manager code only at the end; parent name, Medisoft code and 2348 code are kept as
        /// typed. Checkboxes are stored as "True" or "False".
        /// </summary>
        private void TruocChinh(string s)
        {
            if (s == "truocchinh")
            {
                sTenKhoa_Truoc = txtTenNhom.Text.Trim();
                sDiaChi_Truoc = txtDiaChi.Text.Trim();
                sDienThoai_Truoc = txtDienThoai.Text.Trim();
                sSTTBangLuong_Truoc = txtSTT_HRM.Text.TrimEnd();
                sVietNgan_Truoc = txtVietNgan.Text.TrimEnd();
                sManv_truongkhoa_Truoc = manv_truongkhoaEditBox.Text.TrimEnd();

                // Convert.ToString turns a null combo value into "", so an empty combo before and
                // after counts as unchanged.
                sLoaiDonVi_Truoc = Convert.ToString(mcboKhoaDuoc.Value);
                sKhoCapPhat_Truoc = Convert.ToString(mcboKhoCP.Value);
                sCapCuu_Truoc = chkCapCuu.Checked.ToString();
                sDieuTri_Truoc = chkDieuTri.Checked.ToString();
                sDacBiet_Truoc = chkDacBiet.Checked.ToString();
                sDichVu_Truoc = chkDichVu.Checked.ToString();
                sDVYC_Truoc = chkDVYC.Checked.ToString();
                sKhoaKB_Truoc = chkKhoaKB.Checked.ToString();
                sTenDVCha_Truoc = txtTenDVCha.Text;
                sMa_Medisoft_Truoc = txtMa_Medisoft.Text;
                sMaCV2348_Truoc = txtMaCV2348.Text;
            }
            else
            {
                sTenKhoa_Sau = txtTenNhom.Text.Trim();
                sDiaChi_Sau = txtDiaChi.Text.Trim();
                sDienThoai_Sau = txtDienThoai.Text.Trim();
                sSTTBangLuong_Sau = txtSTT_HRM.Text.TrimEnd();
                sVietNgan_Sau = txtVietNgan.Text.TrimEnd();
                sManv_truongkhoa_Sau = manv_truongkhoaEditBox.Text.TrimEnd();

                sLoaiDonVi_Sau = Convert.ToString(mcboKhoaDuoc.Value);
                sKhoCapPhat_Sau = Convert.ToString(mcboKhoCP.Value);
                sCapCuu_Sau = chkCapCuu.Checked.ToString();
                sDieuTri_Sau = chkDieuTri.Checked.ToString();
                sDacBiet_Sau = chkDacBiet.Checked.ToString();
                sDichVu_Sau = chkDichVu.Checked.ToString();
                sDVYC_Sau = chkDVYC.Checked.ToString();
                sKhoaKB_Sau = chkKhoaKB.Checked.ToString();
                sTenDVCha_Sau = txtTenDVCha.Text;
                sMa_Medisoft_Sau = txtMa_Medisoft.Text;
                sMaCV2348_Sau = txtMaCV2348.Text;
            }
        }

        /// <summary>
        /// Builds the change-log text by comparing each before/after pair in a fixed order and
        /// appending "Label: [old-&gt;new]" for each difference. Example: with name "KHOA A", code
        /// "K01" and only the address changed from "X" to "Y", the result is "KHOA A[K01] (Địa chỉ:
        /// [X-&gt;Y])". It returns "" when nothing differs. The parent unit is compared by its
        /// displayed name, not by its code.
        /// </summary>
        private string NoiDungNhatKy()
        {
            string strs = "";
            if (sTenKhoa_Truoc != sTenKhoa_Sau)
            {
                strs = "Tên khoa: [" + sTenKhoa_Truoc + "->" + sTenKhoa_Sau + "]";
            }

            if (sDiaChi_Truoc != sDiaChi_Sau)
            {
                // A ";" is added only when an earlier difference is already in the text, so the
                // list has no leading separator.
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Địa chỉ: [" + sDiaChi_Truoc + "->" + sDiaChi_Sau + "]";
            }
            if (sDienThoai_Truoc != sDienThoai_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Điện thoại: [" + sDienThoai_Truoc + "->" + sDienThoai_Sau + "]";
            }
            if (sSTTBangLuong_Truoc != sSTTBangLuong_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Stt bảng lương: [" + sSTTBangLuong_Truoc + "->" + sSTTBangLuong_Sau + "]";
            }
            if (sVietNgan_Truoc != sVietNgan_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Viết ngắn: [" + sVietNgan_Truoc + "->" + sVietNgan_Sau + "]";
            }
            if (sLoaiDonVi_Truoc != sLoaiDonVi_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Loại đơn vị: [" + sLoaiDonVi_Truoc + "->" + sLoaiDonVi_Sau + "]";
            }
            if (sKhoCapPhat_Truoc != sKhoCapPhat_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Kho cấp phát: [" + sKhoCapPhat_Truoc + "->" + sKhoCapPhat_Sau + "]";
            }
            if (sCapCuu_Truoc != sCapCuu_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Cấp cứu: [" + sCapCuu_Truoc + "->" + sCapCuu_Sau + "]";
            }
            if (sDieuTri_Truoc != sDieuTri_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Điều trị: [" + sDieuTri_Truoc + "->" + sDieuTri_Sau + "]";
            }
            if (sDacBiet_Truoc != sDacBiet_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Đặc biệt: [" + sDacBiet_Truoc + "->" + sDacBiet_Sau + "]";
            }
            if (sTenDVCha_Truoc != sTenDVCha_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Đơn vị cha: [" + sTenDVCha_Truoc + "->" + sTenDVCha_Sau + "]";
            }
            if (sDichVu_Truoc != sDichVu_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Dịch vụ: [" + sDichVu_Truoc + "->" + sDichVu_Sau + "]";
            }
            if (sDVYC_Truoc != sDVYC_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Dịch vụ yêu cầu: [" + sDVYC_Truoc + "->" + sDVYC_Sau + "]";
            }
            if (sKhoaKB_Truoc != sKhoaKB_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Khoa Khám bệnh: [" + sKhoaKB_Truoc + "->" + sKhoaKB_Sau + "]";
            }
            if (sMa_Medisoft_Truoc != sMa_Medisoft_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Mã Medisoft: [" + sMa_Medisoft_Truoc + "->" + sMa_Medisoft_Sau + "]";
            }
            if (sMaCV2348_Truoc != sMaCV2348_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Mã công văn 2348: [" + sMaCV2348_Truoc + "->" + sMaCV2348_Sau + "]";
            }
            if (sManv_truongkhoa_Truoc != sManv_truongkhoa_Sau)
            {
                if (strs != "")
                {
                    strs += ";";
                }
                strs = strs + "Mã NV trưởng khoa: [" + sManv_truongkhoa_Truoc + "->" + sManv_truongkhoa_Sau + "]";
            }
            // The wrapper is added only when at least one field differs, so an unchanged save logs
            // an empty detail.
            if (strs != "")
            {
                // When the name itself changed, the prefix uses the code alone, because the old
                // and new names already appear inside the brackets.
                if (sTenKhoa_Truoc != sTenKhoa_Sau)
                {
                    strs = ("Mã khoa [" + txtMaNhom.Text.Trim() + "] (" + strs + ")");
                }
                else
                {
                    strs = (sTenKhoa_Truoc + "[" + txtMaNhom.Text.Trim() + "] (" + strs + ")");
                }
            }
            return strs;
        }

        /// <summary>
        /// This constructor does not call InitTruongkhoa, so the manager code box gets no key or
        /// text handlers and the log user stays empty.
        /// </summary>
        public FrmDmKhoa()
        {
            InitializeComponent();
            Ctrl.StypeMain.SetStyle(this);
            Ctrl.CopyOnGrid.SetCopyOnGrid(dgDmKhoa);
        }

        /// <summary>
        /// Used with a user and module so that logs carry them; it also wires the manager-code
        /// lookup.
        /// </summary>
        public FrmDmKhoa(string strUserName, string strModule)
        {
            InitializeComponent();
            Ctrl.StypeMain.SetStyle(this);
            this.strUserName = strUserName;
            this.strModule = strModule;
            Ctrl.CopyOnGrid.SetCopyOnGrid(dgDmKhoa);
            // Must run after InitializeComponent, since it attaches handlers to controls created
            // there.
            InitTruongkhoa();
        }

        /// <summary>
        /// The close event of the toolbar is wired here rather than to buttonclick.
        /// </summary>
        private void btnDmKhoa_ButtonEvtThoat_click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reloads the whole table, rebinds the grid and detail controls, then filters by the
        /// selected tab: xoa = 1 for the stopped tab, xoa = 0 otherwise. It is called after each
        /// save, delete, in-use toggle and tab change, and any text search is replaced by the plain
        /// tab filter.
        /// </summary>
        private void loadData()
        {
            dtKetQua = AdapterDmKhoa.GetDsKhoa();
            dgDmKhoa.DataSource = dtKetQua;
            bindingDmKhoa(dtKetQua);
            string strWhere = "";
            if (uiTab.SelectedTab == tabNgungSD)
            {
                strWhere = " xoa = 1 ";
                // Only the link column for the opposite action is shown, so a stopped row offers
                // only reuse and an active row offers only stop.
                dgDmKhoa.RootTable.Columns["ngungsudung"].Visible = false;
                dgDmKhoa.RootTable.Columns["sudunglai"].Visible = true;
            }
            else
            {
                strWhere = " xoa = 0 ";
                dgDmKhoa.RootTable.Columns["ngungsudung"].Visible = true;
                dgDmKhoa.RootTable.Columns["sudunglai"].Visible = false;
            }
            dtKetQua.DefaultView.RowFilter = strWhere;
        }
        /// <summary>
        /// Rebinds every detail control to the given table. The existing bindings are removed first
        /// because WinForms rejects a second binding to the same property of a control. Formatting
        /// is enabled so DBNull values convert, and DataSourceUpdateMode.Never keeps edits in the
        /// controls out of the table; saving goes only through AdapterDmKhoa.
        /// </summary>
        private void bindingDmKhoa(DataTable dt)
        {
            txtMaNhom.DataBindings.Clear();
            txtTenNhom.DataBindings.Clear();
            txtDiaChi.DataBindings.Clear();
            txtDienThoai.DataBindings.Clear();
            txtVietNgan.DataBindings.Clear();
            manv_truongkhoaEditBox.DataBindings.Clear();
            
            mcboKhoaDuoc.DataBindings.Clear();
            mcboKhoCP.DataBindings.Clear();
            txtTenKhoaDuoc.DataBindings.Clear();
            txtTenKhoCP.DataBindings.Clear();
            mcboMaDVCha.DataBindings.Clear();
            txtTenDVCha.DataBindings.Clear();
            txtMa_Medisoft.DataBindings.Clear();

            chkCapCuu.DataBindings.Clear();
            chkDacBiet.DataBindings.Clear();
            chkDichVu.DataBindings.Clear();
            chkDieuTri.DataBindings.Clear();
            txtSTT_HRM.DataBindings.Clear();
            chkDVYC.DataBindings.Clear();
            chkKhoaKB.DataBindings.Clear();
            txtMaCV2348.DataBindings.Clear();


            txtMaNhom.DataBindings.Add("Text", dt, "madv", true, DataSourceUpdateMode.Never);
            txtTenNhom.DataBindings.Add("Text", dt, "tendv", true, DataSourceUpdateMode.Never);
            txtDiaChi.DataBindings.Add("Text", dt, "diachi", true, DataSourceUpdateMode.Never);
            txtDienThoai.DataBindings.Add("Text", dt, "dienthoai", true, DataSourceUpdateMode.Never);
            txtVietNgan.DataBindings.Add("Text", dt, "vietngan", true, DataSourceUpdateMode.Never);
            manv_truongkhoaEditBox.DataBindings.Add("Text", dt, "manv_truongkhoa", true, DataSourceUpdateMode.Never);
            mcboKhoaDuoc.DataBindings.Add("Value", dt, "khoaduoc", true, DataSourceUpdateMode.Never);
            mcboKhoCP.DataBindings.Add("Value", dt, "khocp", true, DataSourceUpdateMode.Never);
            txtTenKhoaDuoc.DataBindings.Add("Text", dt, "tenkhoaduoc", true, DataSourceUpdateMode.Never);
            txtTenKhoCP.DataBindings.Add("Text", dt, "diengiai", true, DataSourceUpdateMode.Never);
            mcboMaDVCha.DataBindings.Add("Value", dt, "madvcha", true, DataSourceUpdateMode.Never);
            txtTenDVCha.DataBindings.Add("Text", dt, "tendvcha", true, DataSourceUpdateMode.Never);
            txtMa_Medisoft.DataBindings.Add("Text", dt, "ma_medisoft", true, DataSourceUpdateMode.Never);

            chkCapCuu.DataBindings.Add("Checked", dt, "capcuu", true, DataSourceUpdateMode.Never);
            chkDacBiet.DataBindings.Add("Checked", dt, "khuvucdacbiet", true, DataSourceUpdateMode.Never);
            chkDichVu.DataBindings.Add("Checked", dt, "dichvu", true, DataSourceUpdateMode.Never);
            chkDieuTri.DataBindings.Add("Checked", dt, "dieutri", true, DataSourceUpdateMode.Never);
            txtSTT_HRM.DataBindings.Add("Text", dt, "stt_hrm", true, DataSourceUpdateMode.Never);
            chkDVYC.DataBindings.Add("Checked", dt, "dvyc", true, DataSourceUpdateMode.Never);
            chkKhoaKB.DataBindings.Add("Checked", dt, "khoakb", true, DataSourceUpdateMode.Never);
            txtMaCV2348.DataBindings.Add("Text", dt, "ma_khoa_cv2348", true, DataSourceUpdateMode.Never);
        }

        /// <summary>
        /// Starts in view mode and fills the four combo sources; "tendv" is one of the idfind
        /// values from GetCondition, so the search starts on the name column.
        /// </summary>
        private void FrmDmKhoa_Load(object sender, EventArgs e)
        {
            statusFrom = FormStatus.Xem;
            mcboFind.DataSource = GetCondition();
            mcboFind.Value = "tendv";
            mcboKhoaDuoc.DataSource = FillCombo();
            mcboKhoCP.DataSource = FillComboKhoCP();
            mcboMaDVCha.DataSource = FillComboDVCha();

            dgDmKhoa.Focus();
        }
        /// <summary>
        /// Wires the manager code box. F2 always opens the staff picker. Enter looks up the name
        /// for a non-empty code and opens the picker when the name comes back empty. Example: after
        /// the code is erased, TextChanged has already emptied the name, so Enter opens the picker.
        /// </summary>
        private void InitTruongkhoa()
        {
            Ctrl.ReadOnly.Set(diengiai_manv_truongkhoaEditBox, true);
            manv_truongkhoaEditBox.KeyDown += (sender, e) =>
            {
                var nhanvienHotKey = false;
                if (e.KeyCode == Keys.F2) nhanvienHotKey = true;
                if (!nhanvienHotKey && e.KeyCode == Keys.Enter)
                {
                    if (manv_truongkhoaEditBox.Text != "")
                    {
                        SetDiengiaiManv_truongkhoa();
                    }
                    nhanvienHotKey = diengiai_manv_truongkhoaEditBox.Text == "";
                }
                if (nhanvienHotKey) ShowChonNhanvien();
            };
            manv_truongkhoaEditBox.TextChanged += (sender, e) =>
            {
                if (manv_truongkhoaEditBox.Text == "") diengiai_manv_truongkhoaEditBox.Text = "";
                // Only in view mode does a code change trigger a lookup, which keeps the name in
                // step as the bound row moves; in add and edit modes the lookup waits for Enter or
                // Save.
                if (statusFrom == FormStatus.Xem && manv_truongkhoaEditBox.Text != "")
                {
                    SetDiengiaiManv_truongkhoa();
                }
            };
        }
        /// <summary>
        /// Fills the name box by querying current.dmnhanvien for the code, joining holot and ten
        /// with a space and doubling single quotes in the code. Save treats an empty name next to a
        /// non-empty code as an unknown staff code.
        /// </summary>
        private void SetDiengiaiManv_truongkhoa()
        {
            if (manv_truongkhoaEditBox.Text != "")
                diengiai_manv_truongkhoaEditBox.Text =
                    OTH.ClsPostgres.CmdPgSQL.GetString("SELECT holot||' '||ten FROM current.dmnhanvien WHERE manv = '" + manv_truongkhoaEditBox.Text.Replace("'", "''") + "'");
            else
                diengiai_manv_truongkhoaEditBox.Text = "";
        }
        /// <summary>
        /// Shows a modal list of all staff, searchable by code or name. On a pick it sets both
        /// boxes and moves focus to the Save button, and it disposes the dialog whether or not a
        /// row was chosen.
        /// </summary>
        private void ShowChonNhanvien()
        {
            var frm = new FrmFind(Janus.Windows.Common.VisualStyle.Office2007, "select manv,holot||' '||ten AS hoten from current.dmnhanvien", "Danh sách Nhân viên", new string[] { "Mã số", "Họ tên" });
            frm.AddRowCondition("manv", "Mã số");
            frm.AddRowCondition("hoten", "Họ tên");
            frm.dgDanhMuc.RootTable.Columns[0].Width = 70;
            frm.ShowDialog();
            if (frm.resultRow != null)
            {
                manv_truongkhoaEditBox.Text = Convert.ToString(frm.resultRow.Cells["manv"].Value);
                diengiai_manv_truongkhoaEditBox.Text = Convert.ToString(frm.resultRow.Cells["hoten"].Value);
                btnDmKhoa.btnLuu.Focus();
            }
            frm.Dispose();
        }
        /// <summary>
        /// Fixed list of unit types coded "0" to "9"; code "5" (Khoa Cận Lâm Sàng) is the one
        /// mcboKhoaDuoc_ValueChanged uses to unlock the dispensing store combo.
        /// </summary>
        private DataTable FillCombo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("khoaduoc"));
            dt.Columns.Add(new DataColumn("tenkhoaduoc"));
            DataRow dr = dt.NewRow();
            dr["khoaduoc"] = "0";
            dr["tenkhoaduoc"] = "Khoa";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["khoaduoc"] = "1";
            dr["tenkhoaduoc"] = "Khoa dược";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["khoaduoc"] = "2";
            dr["tenkhoaduoc"] = "Nhà thuốc";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["khoaduoc"] = "3";
            dr["tenkhoaduoc"] = "Khoa Ngoại trú";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["khoaduoc"] = "4";
            dr["tenkhoaduoc"] = "Khoa Nội trú";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["khoaduoc"] = "5";
            dr["tenkhoaduoc"] = "Khoa Cận Lâm Sàng";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["khoaduoc"] = "6";
            dr["tenkhoaduoc"] = "Tài chánh";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["khoaduoc"] = "7";
            dr["tenkhoaduoc"] = "Ban Giám Đốc";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["khoaduoc"] = "8";
            dr["tenkhoaduoc"] = "Hành chánh";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["khoaduoc"] = "9";
            dr["tenkhoaduoc"] = "Khác";
            dt.Rows.Add(dr);
            return dt;
        }
        /// <summary>
        /// Rows of current.dmkhocp with khoaduoc 1 or 2; the khocp and diengiai columns match the
        /// combo's ValueMember and the lookup in mcboKhoCP_ValueChanged.
        /// </summary>
        private DataTable FillComboKhoCP()
        {
            string strSQl = "select khocp,diengiai " +
                " from current.dmkhocp" +
                " where khoaduoc in (1,2) ";
            return OTH.ClsPostgres.CmdPgSQL.GetDataTable(strSQl);
        }
        /// <summary>
        /// All parent units; the tendvcha column is read by mcboMaDVCha_ValueChanged to show the
        /// name.
        /// </summary>
        private DataTable FillComboDVCha()
        {
            string strSQl = "select madvcha,tendvcha " +
                " from current.dmdonvicha ";
            return OTH.ClsPostgres.CmdPgSQL.GetDataTable(strSQl);
        }
        // Ham tra ve loai tim kiem
        private DataTable GetCondition()
        {
            // Each idfind value is a column name of the loaded table that txtValue_TextChanged
            // puts straight into the RowFilter, so any new entry must name a real column.
            DataTable dtCondition = new DataTable();
            dtCondition.Columns.Add(new DataColumn("idfind"));
            dtCondition.Columns.Add(new DataColumn("find"));

            DataRow row = dtCondition.NewRow();
            row["idfind"] = "tendv";
            row["find"] = "Tên khoa";
            dtCondition.Rows.Add(row);

            row = dtCondition.NewRow();
            row["idfind"] = "madv";
            row["find"] = "Mã khoa";
            dtCondition.Rows.Add(row);
            return dtCondition;
        }

        /// <summary>
        /// Rebuilds the row filter from the tab and the search text. Example: active tab, column
        /// tendv, text "NOI" gives " xoa = 0  and tendv like '%NOI%'". Single quotes in the text
        /// are doubled to keep the filter expression valid. With at least one row left, the grid
        /// moves to the first row.
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            string strWhere = " ";
            if (uiTab.SelectedTab == tabSD)
            {
                strWhere = " xoa = 0 ";
            }
            else
            {
                strWhere = " xoa = 1 ";
            }
            if (txtValue.Text.Trim() != "")
            {
                strWhere = strWhere + " and " + mcboFind.Value + " like '%" + txtValue.Text.Replace("'", "''") + "%'";                
            }
            dtKetQua.DefaultView.RowFilter = strWhere;
            if (dgDmKhoa.RowCount > 0)
            {
                dgDmKhoa.Row = 0;
            }
        }
        
        /// <summary>
        /// Code of the row to reselect with dgFindRow after a reload; set by delete, save and the
        /// in-use links.
        /// </summary>
        private string strSelect = "";
        /// <summary>
        /// Handles every toolbar button and the search box's button. The case is chosen by reading
        /// the sender's Name through reflection. An exception not handled inside a case ends up in
        /// the catch at the bottom, which shows its full text and leaves the mode as it was.
        /// </summary>
        private void buttonclick(object sender, EventArgs e)
        {
            try
            {
                switch (sender.GetType().GetProperty("Name").GetValue(sender, null).ToString())
                {
                    case "btnThem":
                        statusFrom = FormStatus.Them;
                        txtMaNhom.Focus();
                        break;
                    case "btnSua":
                        statusFrom = FormStatus.Sua;
                        // The snapshot is taken after the switch to edit mode; that setter does
                        // not clear the fields, so the snapshot holds the bound row's values.
                        TruocChinh("truocchinh");
                        // The code identifies the row for Update, so it is locked while editing.
                        Ctrl.ReadOnly.Set(txtMaNhom, true);
                        break;
                    case "btnXoa":
                        // After confirmation the row is deleted and logged. The code of the next
                        // row is kept for reselection, or the current code if the delete failed.
                        // The table is reloaded in both cases.
                        if (XMsgBox.Ques("Anh/Chị chắn chắc xóa " + txtTenNhom.Text + "[" + txtMaNhom.Text + "]", this) == true)
                        {
                            try
                            {
                                AdapterDmKhoa.Delete(txtMaNhom.Text);
                                AdapterDmKhoa.GhiNhatKy(strUserName, SystemInformation.ComputerName ?? "", "Xóa danh mục khoa", "", "Mã khoa : " + txtMaNhom.Text.Trim(), strModule);                                
                                // This is computed before loadData, while the grid still shows the
                                // deleted row at dgDmKhoa.Row.
                                strSelect = AdapterDmKhoa.dgFindNextValue(dgDmKhoa, "madv", dgDmKhoa.Row);
                            }
                            catch (Exception ex)
                            {
                                strSelect = txtMaNhom.Text;
                                // The database error text is searched for a foreign key violation
                                // to tell "code in use" apart from other failures.
                                if (ex.ToString().Contains("violates foreign key"))
                                {
                                    XMsgBox.Warn("Mã khoa đã sử dụng không thể xóa.", this);
                                }
                                else
                                {
                                    XMsgBox.Error("Lỗi", ex, this);
                                }
                            }
                            loadData();
                            if (dgDmKhoa.RowCount == 0)
                            {
                                NullControl();
                            }                            
                            AdapterDmKhoa.dgFindRow(dgDmKhoa, "madv", strSelect);
                        }
                        break;
                    // Save runs in order: required fields, manager code check, duplicate code
                    // check (add only), after-snapshot, flag conversion, insert or update, reload,
                    // back to view mode. Each failed check returns early and keeps the current
                    // mode.
                    case "btnLuu":
                        // kiem tra du lieu nhap
                        string s = "txtMaNhomtxtTenNhomtxtVietNgan";
                        foreach (Control cpitemp in grpThongTin.Controls)
                        {
                            if (s.Contains(cpitemp.Name) && cpitemp.GetType().GetProperty("Text").GetValue(cpitemp, null).ToString() == "")
                            {
                                switch (cpitemp.Name)
                                {
                                    case "txtMaNhom":
                                        XMsgBox.Info("Thông tin mã khoa không thể rỗng.", this);
                                        break;
                                    case "txtTenNhom":
                                        XMsgBox.Info("Thông tin tên khoa không thể rỗng.", this);
                                        break;
                                    case "txtVietNgan":
                                        XMsgBox.Info("Thông tin viết ngắn không thể rỗng.", this);
                                        break;
                                }
                                cpitemp.Focus();
                                return;
                            }
                        }
                        // Refreshes the name from the typed code; a non-empty code whose name
                        // stays empty was not found.
                        SetDiengiaiManv_truongkhoa();
                        if (manv_truongkhoaEditBox.Text != "" && diengiai_manv_truongkhoaEditBox.Text == "")
                        {
                            XMsgBox.Warn("Mã nhân viên trưởng khoa không tồn tại. Vui lòng kiểm tra lại.", this);
                            manv_truongkhoaEditBox.Focus();
                            return;
                        }
                        if (statusFrom == FormStatus.Them)
                        {
                            // The check runs over every row of the table, not just the filtered
                            // view, so codes on the stopped tab also count as duplicates; the
                            // trimmed input is compared exactly with the stored value.
                            DataTable dataT = (DataTable)dgDmKhoa.DataSource;
                            foreach (DataRow dr in dataT.Rows)
                            {
                                if (txtMaNhom.Text.Trim() == Convert.ToString(dr["madv"]))
                                {
                                    XMsgBox.Warn("Mã khoa đã bị trùng.", this);
                                    txtMaNhom.Select();
                                    return;
                                }
                            }
                        }
                        // Any argument other than "truocchinh" fills the _Sau set; it also runs on
                        // add, though only edit logs the differences.
                        TruocChinh("sauchinh");
                        bool b = false;
                        // Checkbox states are sent as "1" or "0"; an empty salary order is sent as
                        // "0".
                        string dieutri = "0";
                        if (chkDieuTri.Checked) dieutri = "1";
                        string capcuu = "0";
                        if (chkCapCuu.Checked) capcuu = "1";
                        string khuvucdacbiet = "0";
                        if (chkDacBiet.Checked) khuvucdacbiet = "1";
                        string dichvu = "0";
                        if (chkDichVu.Checked) dichvu = "1";
                        string dvyc = "0";
                        if (chkDVYC.Checked) dvyc = "1";
                        string khoakb = "0";
                        if (chkKhoaKB.Checked) khoakb = "1";
                        string stt_hrm = txtSTT_HRM.Text;
                        if (txtSTT_HRM.Text == "")
                        {
                            stt_hrm = "0";
                        }
                        // Set before the insert or update so the reload reselects the saved code.
                        strSelect = txtMaNhom.Text.Trim();
                        if (statusFrom.Equals(FormStatus.Them))
                        {
                            try
                            {
                                AdapterDmKhoa.Insert(txtMaNhom.Text.Trim(), txtTenNhom.Text, txtDiaChi.Text, txtDienThoai.Text, Convert.ToString(mcboKhoaDuoc.Value), dieutri,
                                    txtVietNgan.Text.Trim(), capcuu, Convert.ToString(mcboKhoCP.Value), khuvucdacbiet, stt_hrm, Convert.ToString(mcboMaDVCha.Value),
                                    txtMa_Medisoft.Text.Trim(), dichvu, dvyc, txtMaCV2348.Text,khoakb, manv_truongkhoaEditBox.Text);
                                AdapterDmKhoa.GhiNhatKy(strUserName, SystemInformation.ComputerName ?? "", "Thêm danh mục khoa", "", "Mã khoa : " + txtMaNhom.Text.Trim(), strModule);
                                b = true;
                            }
                            catch (Exception ex)
                            {
                                // A duplicate-key error from the database gets its own message;
                                // other errors are shown in full.
                                if (ex.ToString().Contains("duplicate"))
                                {
                                    XMsgBox.Warn("Mã khoa đã tồn tại.", this);
                                }
                                else
                                {
                                    XMsgBox.Error("Lỗi thêm danh mục khoa.", ex, this);
                                }
                            }

                        }
                        else if (statusFrom.Equals(FormStatus.Sua))
                        {

                            // Update has no local catch, so a failure goes to the outer handler
                            // and skips the reload and the return to view mode below.
                            AdapterDmKhoa.Update(txtMaNhom.Text.Trim(), txtTenNhom.Text, txtDiaChi.Text, txtDienThoai.Text, Convert.ToString(mcboKhoaDuoc.Value), dieutri,
                                     txtVietNgan.Text.Trim(), capcuu, Convert.ToString(mcboKhoCP.Value), khuvucdacbiet, stt_hrm, Convert.ToString(mcboMaDVCha.Value),
                                     txtMa_Medisoft.Text.Trim(), dichvu, dvyc, txtMaCV2348.Text,khoakb, manv_truongkhoaEditBox.Text);
                            AdapterDmKhoa.GhiNhatKy(strUserName, SystemInformation.ComputerName ?? "", "Chỉnh danh mục khoa", "", NoiDungNhatKy(), strModule);
                            b = true;
                        }
                        // Only a successful insert or update reloads the table; a failed insert
                        // still returns to view mode, with the grid left as it was.
                        if (b == true)
                        {
                            loadData();
                            ReadOnlyControl(false);
                        }
                        statusFrom = FormStatus.Xem;
                        AdapterDmKhoa.dgFindRow(dgDmKhoa, "madv", strSelect);
                        break;
                    case "btnBoqua":
                        // Cancel returns to view mode and rebinds, so the controls show the
                        // current row again in place of the cleared or edited values.
                        statusFrom = FormStatus.Xem;
                        dgDmKhoa.Select();
                        bindingDmKhoa(dtKetQua);
                        break;
                    case "btnInan":
                        // Prints the grid set as print.GridEX in InitializeComponent.
                        print.Print();
                        break;
                    case "btnThoat":
                        Dispose();
                        break;
                    case "btnExcel":
                        // The window is created once; the settings below are reapplied on every
                        // open, and ShowDialog blocks until it closes.
                        if (objDmDonViCha == null || objDmDonViCha.IsDisposed)
                        {
                            objDmDonViCha = new FrmDanhMucV2(Janus.Windows.Common.VisualStyle.VS2005, "current.dmdonvicha", "", "Danh mục đơn vị cha",
                                                              new string[] { "madvcha", "tendvcha", "stt_hrm" },
                                                              new int[] { 20, 255, 2 },
                                                              new string[] { "Mã đơn vị cha", "Tên đơn vị cha", "Số thứ tự bảng lương" });
                        }
                        objDmDonViCha.arrShowControl = new bool[] { true, true, true, false, false };
                        objDmDonViCha.arrCheckFields = new bool[] { true, true, true, false, false };
                        objDmDonViCha.arrLabel = new string[] { "Mã đơn vị cha : ", "Tên đơn vị cha : ", "Số thứ tự bảng lương : " };
                        objDmDonViCha.ColDeleteOrUpdate = "madvcha";
                        objDmDonViCha.ctrlFocusWhenAdd = objDmDonViCha.txt1;
                        objDmDonViCha.ctrlFocusWhenUpd = objDmDonViCha.txt2;
                        objDmDonViCha.SizeFirstColumnGrid = 200;
                        objDmDonViCha.ShowDialog();
                        objDmDonViCha.Activate();
                        break;
                    case "txtValue":
                        // Fired by the image button of the search box, which is wired to this
                        // handler.
                        AdapterDmKhoa.FindCancel(sender);
                        break;
                  
                }
            }
            catch (Exception ex)
            {
                XMsgBox.Error("Lỗi" + ex.ToString(), this);
            }
        }


        /// <summary>
        /// Sets the read-only state of the typed fields. mcboKhoCP is left out because the mode
        /// setter and mcboKhoaDuoc_ValueChanged control it, and the checkboxes are left out because
        /// chkClick blocks them in view mode.
        /// </summary>
        void ReadOnlyControl(bool bReadOnly)
        {
            Ctrl.ReadOnly.Set(txtMaNhom, txtTenNhom, txtDiaChi, txtDienThoai, txtVietNgan, mcboKhoaDuoc, txtSTT_HRM,
                mcboMaDVCha, txtMa_Medisoft, txtMaCV2348, bReadOnly);
            Ctrl.ReadOnly.Set(manv_truongkhoaEditBox, bReadOnly);
        }

        /// <summary>
        /// Empties the text fields and sets the salary order to "0". Combos and checkboxes are not
        /// reset, so in add mode they keep the previous row's values until changed.
        /// </summary>
        private void NullControl()
        {
            txtMaNhom.Text = "";
            txtTenNhom.Text = "";
            txtDiaChi.Text = "";
            txtDienThoai.Text = "";
            txtVietNgan.Text = "";
            manv_truongkhoaEditBox.Text = "";
            txtTenKhoaDuoc.Text = "";
            txtTenKhoCP.Text = "";
            txtSTT_HRM.Text = "0";
            txtTenDVCha.Text = "";
            txtMa_Medisoft.Text = "";
            txtMaCV2348.Text = "";
        }
        /// <summary>
        /// Sự kiện click mouse vào MultiColumnCombo Khoa dược=>Tự động mở ComBo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mcboKhoaDuoc_Click(object sender, EventArgs e)
        {
            // Opens the list on any click, with no mode check, unlike mcboKhoCP_Click.
            mcboKhoaDuoc.DroppedDown = true;
        }
        /// <summary>
        /// Sự kiện click mouse vào MultiColumnCombo Khoa cấp phát=>Tự động mở ComBo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mcboKhoCP_Click(object sender, EventArgs e)
        {
            // Outside view mode the store combo is read-only only while the unit type is not "5",
            // so the warning explains why it will not open.
            if (mcboKhoCP.ReadOnly == true && status != FormStatus.Xem)
            {
                XMsgBox.Warn("Loại đơn vị không phải KHOA CẬN LÂM SÀNG.", this);
            }
            else
            {
                if (status != FormStatus.Xem)
                {
                    mcboKhoCP.DroppedDown = true;
                }
            }

        }
        /// <summary>
        /// Acts only outside view mode, because binding updates during row navigation also raise
        /// ValueChanged. It shows the type name, unlocks the store combo for type "5", and
        /// otherwise locks it and clears its value and name so that non-"5" units save an empty
        /// store.
        /// </summary>
        private void mcboKhoaDuoc_ValueChanged(object sender, EventArgs e)
        {
            if (status != FormStatus.Xem)
            {
                txtTenKhoaDuoc.Text = Convert.ToString(mcboKhoaDuoc.DropDownList.GetValue("tenkhoaduoc"));
                if (Convert.ToString(mcboKhoaDuoc.Value) == "5")
                {
                    Ctrl.ReadOnly.Set(mcboKhoCP, false);
                }
                else
                {
                    Ctrl.ReadOnly.Set(mcboKhoCP, true);
                    mcboKhoCP.Value = "";
                    txtTenKhoCP.Text = "";
                }
            }
        }
        /// <summary>
        /// Enter and Down move focus forward along the fixed chain from code to unit type, and Up
        /// moves back; Up on the code box stays there. A sender not named in a case is ignored.
        /// </summary>
        private void setTxtKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                switch (sender.GetType().GetProperty("Name").GetValue(sender, null).ToString())
                {
                    case "txtMaNhom":
                        txtTenNhom.Focus();
                        break;
                    case "txtTenNhom":
                        txtDiaChi.Focus();
                        break;
                    case "txtDiaChi":
                        txtDienThoai.Focus();
                        break;
                    case "txtDienThoai":
                        txtVietNgan.Focus();
                        break;
                    case "txtVietNgan":
                        mcboKhoaDuoc.Focus();
                        break;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                switch (sender.GetType().GetProperty("Name").GetValue(sender, null).ToString())
                {
                    case "txtMaNhom":
                        txtTenNhom.Focus();
                        break;
                    case "txtTenNhom":
                        txtDiaChi.Focus();
                        break;
                    case "txtDiaChi":
                        txtDienThoai.Focus();
                        break;
                    case "txtDienThoai":
                        txtVietNgan.Focus();
                        break;
                    case "txtVietNgan":
                        mcboKhoaDuoc.Focus();
                        break;
                    case "txtMa_Medisoft":
                        manv_truongkhoaEditBox.Focus();
                        break;
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                switch (sender.GetType().GetProperty("Name").GetValue(sender, null).ToString())
                {
                    case "txtMaNhom":
                        txtMaNhom.Focus();
                        break;
                    case "txtTenNhom":
                        txtMaNhom.Focus();
                        break;
                    case "txtDiaChi":
                        txtTenNhom.Focus();
                        break;
                    case "txtDienThoai":
                        txtDiaChi.Focus();
                        break;
                    case "txtVietNgan":
                        txtDienThoai.Focus();
                        break;
                }
            }
        }

        /// <summary>
        /// Outside view mode, shows the parent name for the picked code; string.Concat turns a null
        /// lookup into "".
        /// </summary>
        private void mcboMaDVCha_ValueChanged(object sender, EventArgs e)
        {
            if (status != FormStatus.Xem)
            {
                txtTenDVCha.Text = string.Concat(mcboMaDVCha.DropDownList.GetValue("tendvcha"));
            }
        }

        /// <summary>
        /// Clears the detail fields when no rows are left, for example when the filter excludes
        /// every row.
        /// </summary>
        private void dgDmKhoa_RowCountChanged(object sender, EventArgs e)
        {
            if (dgDmKhoa.RowCount == 0)
            {
                NullControl();
            }
        }

        /// <summary>
        /// Reads the code and name of the grid's current row before asking. "sudunglai" calls
        /// SuDung with 0 and "ngungsudung" with 1, matching the tab filter where stopped rows have
        /// xoa = 1. The next row's code is taken before the reload because the toggled row moves to
        /// the other tab.
        /// </summary>
        private void dgDmKhoa_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            string strMaKhoa = Convert.ToString(dgDmKhoa.GetValue("madv"));
            string strTenKhoa = Convert.ToString(dgDmKhoa.GetValue("tendv"));
            if (e.Column.Key == "sudunglai")
            {
                if (XMsgBox.Ques("Anh/Chị chắc chắc sử dụng lại khoa [" + strTenKhoa + "]?", this))
                {
                    strSelect = AdapterDmKhoa.dgFindNextValue(dgDmKhoa, "madv", dgDmKhoa.Row);
                    AdapterDmKhoa.SuDung(strMaKhoa, 0);
                    loadData();
                    AdapterDmKhoa.dgFindRow(dgDmKhoa, "madv", strSelect);
                }
            }
            else if (e.Column.Key == "ngungsudung")
            {
                if (XMsgBox.Ques("Anh/Chị chắc chắc ngưng sử dụng khoa [" + strTenKhoa + "]?", this))
                {
                    strSelect = AdapterDmKhoa.dgFindNextValue(dgDmKhoa, "madv", dgDmKhoa.Row);
                    AdapterDmKhoa.SuDung(strMaKhoa, 1);
                    loadData();
                    AdapterDmKhoa.dgFindRow(dgDmKhoa, "madv", strSelect);
                }
            }
        }

        /// <summary>
        /// Outside view mode, shows the diengiai of the picked store.
        /// </summary>
        private void mcboKhoCP_ValueChanged(object sender, EventArgs e)
        {
            if (status != FormStatus.Xem)
            {
                txtTenKhoCP.Text = string.Concat(mcboKhoCP.DropDownList.GetValue("diengiai"));
                                
            }
        }

        /// <summary>
        /// Every tab switch reloads from the database, not just the filter.
        /// </summary>
        private void uiTab_SelectedTabChanged(object sender, Janus.Windows.UI.Tab.TabEventArgs e)
        {
            loadData();
        }

        /// <summary>
        /// In view mode each click inverts Checked once more, so the click's own toggle is undone;
        /// in add and edit modes the toggle stands.
        /// </summary>
        private void chkClick(object sender, EventArgs e)
        {
            var chk = (Janus.Windows.EditControls.UICheckBox)sender;
            if (this.status == FormStatus.Xem)
            {
                chk.Checked = !chk.Checked;
            }
        }

        /// <summary>
        /// Designer container released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal: the component container is disposed only on explicit
        /// disposal, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Control layouts and images come from the form's resources. Every
        /// toolbar event except close goes to buttonclick. The order of controls added to
        /// grpThongTin decides which empty required field Save reports first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout mcboMaDVCha_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDmKhoa));
            Janus.Windows.GridEX.GridEXLayout mcboKhoCP_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcboKhoaDuoc_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcboFind_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout dgDmKhoa_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference dgDmKhoa_DesignTimeLayout_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column0.Image");
            Janus.Windows.Common.Layouts.JanusLayoutReference dgDmKhoa_DesignTimeLayout_Reference_1 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column1.Image");
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grpThongTin = new Janus.Windows.EditControls.UIGroupBox();
            this.txtMaCV2348 = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label18 = new System.Windows.Forms.Label();
            this.manv_truongkhoaEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.txtMa_Medisoft = new Janus.Windows.GridEX.EditControls.EditBox();
            this.txtTenDVCha = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label13 = new System.Windows.Forms.Label();
            this.mcboMaDVCha = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.chkKhoaKB = new Janus.Windows.EditControls.UICheckBox();
            this.chkDVYC = new Janus.Windows.EditControls.UICheckBox();
            this.chkDichVu = new Janus.Windows.EditControls.UICheckBox();
            this.chkDacBiet = new Janus.Windows.EditControls.UICheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTenKhoCP = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.mcboKhoCP = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.chkCapCuu = new Janus.Windows.EditControls.UICheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSTT_HRM = new Janus.Windows.GridEX.EditControls.EditBox();
            this.diengiai_manv_truongkhoaEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.txtVietNgan = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.chkDieuTri = new Janus.Windows.EditControls.UICheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTenKhoaDuoc = new Janus.Windows.GridEX.EditControls.EditBox();
            this.txtDienThoai = new Janus.Windows.GridEX.EditControls.EditBox();
            this.txtDiaChi = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label5 = new System.Windows.Forms.Label();
            this.mcboKhoaDuoc = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTenNhom = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMaNhom = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnDmKhoa = new ControlButton.ControlButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpTimKiem = new Janus.Windows.EditControls.UIGroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.mcboFind = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtValue = new Janus.Windows.GridEX.EditControls.EditBox();
            this.print = new Janus.Windows.GridEX.GridEXPrintDocument();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgDmKhoa = new Janus.Windows.GridEX.GridEX();
            this.panel6 = new System.Windows.Forms.Panel();
            this.uiTab = new Janus.Windows.UI.Tab.UITab();
            this.tabSD = new Janus.Windows.UI.Tab.UITabPage();
            this.tabNgungSD = new Janus.Windows.UI.Tab.UITabPage();
            this.officeFormAdorner1 = new Janus.Windows.Ribbon.OfficeFormAdorner(this.components);
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpThongTin)).BeginInit();
            this.grpThongTin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcboMaDVCha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcboKhoCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcboKhoaDuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTimKiem)).BeginInit();
            this.grpTimKiem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcboFind)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDmKhoa)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab)).BeginInit();
            this.uiTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.officeFormAdorner1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 393);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(811, 268);
            this.panel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grpThongTin);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 51);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(811, 165);
            this.panel4.TabIndex = 2;
            // 
            // grpThongTin
            // 
            this.grpThongTin.Controls.Add(this.txtMaCV2348);
            this.grpThongTin.Controls.Add(this.label18);
            this.grpThongTin.Controls.Add(this.manv_truongkhoaEditBox);
            this.grpThongTin.Controls.Add(this.txtMa_Medisoft);
            this.grpThongTin.Controls.Add(this.txtTenDVCha);
            this.grpThongTin.Controls.Add(this.label13);
            this.grpThongTin.Controls.Add(this.mcboMaDVCha);
            this.grpThongTin.Controls.Add(this.chkKhoaKB);
            this.grpThongTin.Controls.Add(this.chkDVYC);
            this.grpThongTin.Controls.Add(this.chkDichVu);
            this.grpThongTin.Controls.Add(this.chkDacBiet);
            this.grpThongTin.Controls.Add(this.label19);
            this.grpThongTin.Controls.Add(this.label16);
            this.grpThongTin.Controls.Add(this.label15);
            this.grpThongTin.Controls.Add(this.label11);
            this.grpThongTin.Controls.Add(this.label20);
            this.grpThongTin.Controls.Add(this.txtTenKhoCP);
            this.grpThongTin.Controls.Add(this.label14);
            this.grpThongTin.Controls.Add(this.label10);
            this.grpThongTin.Controls.Add(this.mcboKhoCP);
            this.grpThongTin.Controls.Add(this.chkCapCuu);
            this.grpThongTin.Controls.Add(this.label9);
            this.grpThongTin.Controls.Add(this.txtSTT_HRM);
            this.grpThongTin.Controls.Add(this.diengiai_manv_truongkhoaEditBox);
            this.grpThongTin.Controls.Add(this.txtVietNgan);
            this.grpThongTin.Controls.Add(this.label12);
            this.grpThongTin.Controls.Add(this.label8);
            this.grpThongTin.Controls.Add(this.chkDieuTri);
            this.grpThongTin.Controls.Add(this.label6);
            this.grpThongTin.Controls.Add(this.txtTenKhoaDuoc);
            this.grpThongTin.Controls.Add(this.txtDienThoai);
            this.grpThongTin.Controls.Add(this.txtDiaChi);
            this.grpThongTin.Controls.Add(this.label5);
            this.grpThongTin.Controls.Add(this.mcboKhoaDuoc);
            this.grpThongTin.Controls.Add(this.label1);
            this.grpThongTin.Controls.Add(this.txtTenNhom);
            this.grpThongTin.Controls.Add(this.label2);
            this.grpThongTin.Controls.Add(this.txtMaNhom);
            this.grpThongTin.Controls.Add(this.label4);
            this.grpThongTin.Controls.Add(this.label3);
            this.grpThongTin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpThongTin.Location = new System.Drawing.Point(0, 0);
            this.grpThongTin.Name = "grpThongTin";
            this.grpThongTin.Size = new System.Drawing.Size(811, 165);
            this.grpThongTin.TabIndex = 44;
            this.grpThongTin.Text = "Thông tin";
            // 
            // txtMaCV2348
            // 
            this.txtMaCV2348.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMaCV2348.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaCV2348.Location = new System.Drawing.Point(123, 136);
            this.txtMaCV2348.MaxLength = 255;
            this.txtMaCV2348.Name = "txtMaCV2348";
            this.txtMaCV2348.Size = new System.Drawing.Size(258, 20);
            this.txtMaCV2348.TabIndex = 51;
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(20, 139);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(103, 13);
            this.label18.TabIndex = 50;
            this.label18.Text = "Mã công văn 2348 :";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // manv_truongkhoaEditBox
            // 
            this.manv_truongkhoaEditBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.manv_truongkhoaEditBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.manv_truongkhoaEditBox.Location = new System.Drawing.Point(472, 136);
            this.manv_truongkhoaEditBox.MaxLength = 7;
            this.manv_truongkhoaEditBox.Name = "manv_truongkhoaEditBox";
            this.manv_truongkhoaEditBox.Size = new System.Drawing.Size(49, 20);
            this.manv_truongkhoaEditBox.TabIndex = 49;
            // 
            // txtMa_Medisoft
            // 
            this.txtMa_Medisoft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMa_Medisoft.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_Medisoft.Location = new System.Drawing.Point(472, 111);
            this.txtMa_Medisoft.MaxLength = 7;
            this.txtMa_Medisoft.Name = "txtMa_Medisoft";
            this.txtMa_Medisoft.Size = new System.Drawing.Size(189, 20);
            this.txtMa_Medisoft.TabIndex = 49;
            // 
            // txtTenDVCha
            // 
            this.txtTenDVCha.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTenDVCha.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTenDVCha.Location = new System.Drawing.Point(194, 111);
            this.txtTenDVCha.MaxLength = 20;
            this.txtTenDVCha.Name = "txtTenDVCha";
            this.txtTenDVCha.ReadOnly = true;
            this.txtTenDVCha.Size = new System.Drawing.Size(187, 20);
            this.txtTenDVCha.TabIndex = 48;
            this.txtTenDVCha.TabStop = false;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(58, 115);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 13);
            this.label13.TabIndex = 47;
            this.label13.Text = "Đơn vị cha :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mcboMaDVCha
            // 
            this.mcboMaDVCha.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mcboMaDVCha.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcboMaDVCha_DesignTimeLayout.LayoutString = resources.GetString("mcboMaDVCha_DesignTimeLayout.LayoutString");
            this.mcboMaDVCha.DesignTimeLayout = mcboMaDVCha_DesignTimeLayout;
            this.mcboMaDVCha.DisplayMember = "madvcha";
            this.mcboMaDVCha.Location = new System.Drawing.Point(123, 111);
            this.mcboMaDVCha.Name = "mcboMaDVCha";
            this.mcboMaDVCha.SelectedIndex = -1;
            this.mcboMaDVCha.SelectedItem = null;
            this.mcboMaDVCha.Size = new System.Drawing.Size(65, 20);
            this.mcboMaDVCha.TabIndex = 46;
            this.mcboMaDVCha.ValueMember = "madvcha";
            this.mcboMaDVCha.ValueChanged += new System.EventHandler(this.mcboMaDVCha_ValueChanged);
            // 
            // chkKhoaKB
            // 
            this.chkKhoaKB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkKhoaKB.Location = new System.Drawing.Point(718, 113);
            this.chkKhoaKB.Name = "chkKhoaKB";
            this.chkKhoaKB.Size = new System.Drawing.Size(17, 17);
            this.chkKhoaKB.TabIndex = 45;
            this.chkKhoaKB.ToolTipText = "Khoa dịch vụ theo yêu cầu";
            this.chkKhoaKB.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkKhoaKB.Click += new System.EventHandler(this.chkClick);
            // 
            // chkDVYC
            // 
            this.chkDVYC.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkDVYC.Location = new System.Drawing.Point(718, 94);
            this.chkDVYC.Name = "chkDVYC";
            this.chkDVYC.Size = new System.Drawing.Size(17, 17);
            this.chkDVYC.TabIndex = 45;
            this.chkDVYC.ToolTipText = "Khoa dịch vụ theo yêu cầu";
            this.chkDVYC.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkDVYC.Click += new System.EventHandler(this.chkClick);
            // 
            // chkDichVu
            // 
            this.chkDichVu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkDichVu.Location = new System.Drawing.Point(718, 75);
            this.chkDichVu.Name = "chkDichVu";
            this.chkDichVu.Size = new System.Drawing.Size(17, 17);
            this.chkDichVu.TabIndex = 45;
            this.chkDichVu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkDichVu.Click += new System.EventHandler(this.chkClick);
            // 
            // chkDacBiet
            // 
            this.chkDacBiet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkDacBiet.Location = new System.Drawing.Point(718, 56);
            this.chkDacBiet.Name = "chkDacBiet";
            this.chkDacBiet.Size = new System.Drawing.Size(17, 17);
            this.chkDacBiet.TabIndex = 45;
            this.chkDacBiet.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkDacBiet.Click += new System.EventHandler(this.chkClick);
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(662, 114);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 13);
            this.label19.TabIndex = 44;
            this.label19.Text = "Khoa KB :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(675, 95);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 13);
            this.label16.TabIndex = 44;
            this.label16.Text = "DVYC :";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(667, 76);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 13);
            this.label15.TabIndex = 44;
            this.label15.Text = "Dịch vụ :";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(667, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 13);
            this.label11.TabIndex = 44;
            this.label11.Text = "Đặc biệt:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(401, 139);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 13);
            this.label20.TabIndex = 42;
            this.label20.Text = "Trưởng khoa: ";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTenKhoCP
            // 
            this.txtTenKhoCP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTenKhoCP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTenKhoCP.Location = new System.Drawing.Point(527, 86);
            this.txtTenKhoCP.MaxLength = 20;
            this.txtTenKhoCP.Name = "txtTenKhoCP";
            this.txtTenKhoCP.ReadOnly = true;
            this.txtTenKhoCP.Size = new System.Drawing.Size(134, 20);
            this.txtTenKhoCP.TabIndex = 43;
            this.txtTenKhoCP.TabStop = false;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(401, 114);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 13);
            this.label14.TabIndex = 42;
            this.label14.Text = "Mã Medisoft :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(398, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 42;
            this.label10.Text = "Kho cấp phát:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mcboKhoCP
            // 
            this.mcboKhoCP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mcboKhoCP.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcboKhoCP_DesignTimeLayout.LayoutString = resources.GetString("mcboKhoCP_DesignTimeLayout.LayoutString");
            this.mcboKhoCP.DesignTimeLayout = mcboKhoCP_DesignTimeLayout;
            this.mcboKhoCP.DisplayMember = "khocp";
            this.mcboKhoCP.Location = new System.Drawing.Point(472, 86);
            this.mcboKhoCP.Name = "mcboKhoCP";
            this.mcboKhoCP.ReadOnly = true;
            this.mcboKhoCP.SelectedIndex = -1;
            this.mcboKhoCP.SelectedItem = null;
            this.mcboKhoCP.Size = new System.Drawing.Size(49, 20);
            this.mcboKhoCP.TabIndex = 41;
            this.mcboKhoCP.ValueMember = "khocp";
            this.mcboKhoCP.ValueChanged += new System.EventHandler(this.mcboKhoCP_ValueChanged);
            this.mcboKhoCP.Click += new System.EventHandler(this.mcboKhoCP_Click);
            // 
            // chkCapCuu
            // 
            this.chkCapCuu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkCapCuu.Location = new System.Drawing.Point(718, 18);
            this.chkCapCuu.Name = "chkCapCuu";
            this.chkCapCuu.Size = new System.Drawing.Size(17, 17);
            this.chkCapCuu.TabIndex = 40;
            this.chkCapCuu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkCapCuu.Click += new System.EventHandler(this.chkClick);
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(664, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 13);
            this.label9.TabIndex = 39;
            this.label9.Text = "Cấp cứu :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSTT_HRM
            // 
            this.txtSTT_HRM.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSTT_HRM.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtSTT_HRM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSTT_HRM.Location = new System.Drawing.Point(472, 18);
            this.txtSTT_HRM.MaxLength = 7;
            this.txtSTT_HRM.Name = "txtSTT_HRM";
            this.txtSTT_HRM.Size = new System.Drawing.Size(189, 20);
            this.txtSTT_HRM.TabIndex = 38;
            this.txtSTT_HRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.setTxtKeyDown);
            // 
            // diengiai_manv_truongkhoaEditBox
            // 
            this.diengiai_manv_truongkhoaEditBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.diengiai_manv_truongkhoaEditBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.diengiai_manv_truongkhoaEditBox.Location = new System.Drawing.Point(528, 136);
            this.diengiai_manv_truongkhoaEditBox.MaxLength = 7;
            this.diengiai_manv_truongkhoaEditBox.Name = "diengiai_manv_truongkhoaEditBox";
            this.diengiai_manv_truongkhoaEditBox.ReadOnly = true;
            this.diengiai_manv_truongkhoaEditBox.Size = new System.Drawing.Size(133, 20);
            this.diengiai_manv_truongkhoaEditBox.TabIndex = 38;
            this.diengiai_manv_truongkhoaEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.setTxtKeyDown);
            // 
            // txtVietNgan
            // 
            this.txtVietNgan.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtVietNgan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVietNgan.Location = new System.Drawing.Point(472, 41);
            this.txtVietNgan.MaxLength = 7;
            this.txtVietNgan.Name = "txtVietNgan";
            this.txtVietNgan.Size = new System.Drawing.Size(189, 20);
            this.txtVietNgan.TabIndex = 38;
            this.txtVietNgan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.setTxtKeyDown);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(384, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 37;
            this.label12.Text = "STT bảng lương :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(415, 44);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 37;
            this.label8.Text = "Viết ngắn :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDieuTri
            // 
            this.chkDieuTri.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkDieuTri.Location = new System.Drawing.Point(718, 37);
            this.chkDieuTri.Name = "chkDieuTri";
            this.chkDieuTri.Size = new System.Drawing.Size(17, 17);
            this.chkDieuTri.TabIndex = 36;
            this.chkDieuTri.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkDieuTri.Click += new System.EventHandler(this.chkClick);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(671, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "Điều trị :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTenKhoaDuoc
            // 
            this.txtTenKhoaDuoc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTenKhoaDuoc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTenKhoaDuoc.Location = new System.Drawing.Point(527, 64);
            this.txtTenKhoaDuoc.MaxLength = 20;
            this.txtTenKhoaDuoc.Name = "txtTenKhoaDuoc";
            this.txtTenKhoaDuoc.ReadOnly = true;
            this.txtTenKhoaDuoc.Size = new System.Drawing.Size(134, 20);
            this.txtTenKhoaDuoc.TabIndex = 34;
            this.txtTenKhoaDuoc.TabStop = false;
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtDienThoai.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDienThoai.Location = new System.Drawing.Point(123, 87);
            this.txtDienThoai.MaxLength = 255;
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(258, 20);
            this.txtDienThoai.TabIndex = 33;
            this.txtDienThoai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.setTxtKeyDown);
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtDiaChi.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDiaChi.Location = new System.Drawing.Point(123, 64);
            this.txtDiaChi.MaxLength = 255;
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(258, 20);
            this.txtDiaChi.TabIndex = 32;
            this.txtDiaChi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.setTxtKeyDown);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(406, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Loại đơn vị :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mcboKhoaDuoc
            // 
            this.mcboKhoaDuoc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mcboKhoaDuoc.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcboKhoaDuoc_DesignTimeLayout.LayoutString = resources.GetString("mcboKhoaDuoc_DesignTimeLayout.LayoutString");
            this.mcboKhoaDuoc.DesignTimeLayout = mcboKhoaDuoc_DesignTimeLayout;
            this.mcboKhoaDuoc.DisplayMember = "khoaduoc";
            this.mcboKhoaDuoc.Location = new System.Drawing.Point(472, 64);
            this.mcboKhoaDuoc.Name = "mcboKhoaDuoc";
            this.mcboKhoaDuoc.SelectedIndex = -1;
            this.mcboKhoaDuoc.SelectedItem = null;
            this.mcboKhoaDuoc.Size = new System.Drawing.Size(49, 20);
            this.mcboKhoaDuoc.TabIndex = 30;
            this.mcboKhoaDuoc.ValueMember = "khoaduoc";
            this.mcboKhoaDuoc.ValueChanged += new System.EventHandler(this.mcboKhoaDuoc_ValueChanged);
            this.mcboKhoaDuoc.Click += new System.EventHandler(this.mcboKhoaDuoc_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(63, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Điện thoại :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTenNhom
            // 
            this.txtTenNhom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTenNhom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTenNhom.Location = new System.Drawing.Point(123, 41);
            this.txtTenNhom.MaxLength = 255;
            this.txtTenNhom.Name = "txtTenNhom";
            this.txtTenNhom.Size = new System.Drawing.Size(258, 20);
            this.txtTenNhom.TabIndex = 25;
            this.txtTenNhom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.setTxtKeyDown);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(65, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Tên khoa :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaNhom
            // 
            this.txtMaNhom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMaNhom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaNhom.Location = new System.Drawing.Point(123, 18);
            this.txtMaNhom.MaxLength = 20;
            this.txtMaNhom.Name = "txtMaNhom";
            this.txtMaNhom.Size = new System.Drawing.Size(258, 20);
            this.txtMaNhom.TabIndex = 24;
            this.txtMaNhom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.setTxtKeyDown);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(78, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Địa chỉ :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(69, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Mã khoa :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnDmKhoa);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 216);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(811, 52);
            this.panel3.TabIndex = 1;
            // 
            // btnDmKhoa
            // 
            this.btnDmKhoa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDmKhoa.BackColor = System.Drawing.Color.Transparent;
            this.btnDmKhoa.BtnChonState = false;
            this.btnDmKhoa.BtnExcelState = true;
            this.btnDmKhoa.BtnInBTCState = false;
            this.btnDmKhoa.BtnInChiTietState = false;
            this.btnDmKhoa.BtnLapState = false;
            this.btnDmKhoa.BtnPrintState = true;
            this.btnDmKhoa.BtnSuaState = true;
            this.btnDmKhoa.BtnThemState = true;
            this.btnDmKhoa.BtnThoatState = true;
            this.btnDmKhoa.BtnWordState = false;
            this.btnDmKhoa.BtnXemState = false;
            this.btnDmKhoa.BtnXoaState = true;
            this.btnDmKhoa.ButtonSize = new System.Drawing.Size(86, 30);
            this.btnDmKhoa.ButtonSpace = 0;
            this.btnDmKhoa.CtrlBtnBackColor = System.Drawing.SystemColors.Control;
            this.btnDmKhoa.CtrlBtnBackgroundImage = null;
            this.btnDmKhoa.CtrlBtnFlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDmKhoa.CtrlBtnForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDmKhoa.CtrlBtnGroupBoxVisible = false;
            this.btnDmKhoa.CtrlBtnStyle = ControlButton.CtrlBtnStyleEnum.Normal;
            this.btnDmKhoa.CtrlBtnStyleGroup = ControlButton.CtrlBtnStyleGroupEnum.DanhMuc;
            this.btnDmKhoa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDmKhoa.ImgChinh = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgChinh")));
            this.btnDmKhoa.ImgChon = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgChon")));
            this.btnDmKhoa.ImgExcel = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgExcel")));
            this.btnDmKhoa.ImgIn = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgIn")));
            this.btnDmKhoa.ImgInBTC = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgInBTC")));
            this.btnDmKhoa.ImgInChiTiet = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgInChiTiet")));
            this.btnDmKhoa.ImgLap = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgLap")));
            this.btnDmKhoa.ImgThem = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgThem")));
            this.btnDmKhoa.ImgThoat = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgThoat")));
            this.btnDmKhoa.ImgWord = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgWord")));
            this.btnDmKhoa.ImgXem = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgXem")));
            this.btnDmKhoa.ImgXoa = ((System.Drawing.Image)(resources.GetObject("btnDmKhoa.ImgXoa")));
            this.btnDmKhoa.Location = new System.Drawing.Point(133, 3);
            this.btnDmKhoa.Margin = new System.Windows.Forms.Padding(0);
            this.btnDmKhoa.Name = "btnDmKhoa";
            this.btnDmKhoa.Size = new System.Drawing.Size(545, 54);
            this.btnDmKhoa.TabIndex = 0;
            this.btnDmKhoa.TextBoqua = "&Bỏ qua";
            this.btnDmKhoa.TextChon = "&Chọn";
            this.btnDmKhoa.TextExcel = "Đơn vị cha";
            this.btnDmKhoa.TextIn = "&In";
            this.btnDmKhoa.TextInBTC = "In &BTC";
            this.btnDmKhoa.TextInChiTiet = "In &chi tiết";
            this.btnDmKhoa.TextLap = "Lậ&p";
            this.btnDmKhoa.TextLuu = "&Lưu";
            this.btnDmKhoa.TextSua = "C&hỉnh";
            this.btnDmKhoa.TextThem = "&Thêm";
            this.btnDmKhoa.TextThoat = "Đó&ng";
            this.btnDmKhoa.TextWord = "&Word";
            this.btnDmKhoa.TextXem = "X&em";
            this.btnDmKhoa.TextXoa = "&Xóa";
            this.btnDmKhoa.ButtonEvtThem_click += new System.EventHandler(this.buttonclick);
            this.btnDmKhoa.ButtonEvtThoat_click += new System.EventHandler(this.btnDmKhoa_ButtonEvtThoat_click);
            this.btnDmKhoa.ButtonEvtXoa_click += new System.EventHandler(this.buttonclick);
            this.btnDmKhoa.ButtonEvtExcel_click += new System.EventHandler(this.buttonclick);
            this.btnDmKhoa.ButtonEvtPrint_click += new System.EventHandler(this.buttonclick);
            this.btnDmKhoa.ButtonEvtBoqua_click += new System.EventHandler(this.buttonclick);
            this.btnDmKhoa.ButtonEvtLuu_click += new System.EventHandler(this.buttonclick);
            this.btnDmKhoa.ButtonEvtSua_click += new System.EventHandler(this.buttonclick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grpTimKiem);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(811, 51);
            this.panel2.TabIndex = 0;
            // 
            // grpTimKiem
            // 
            this.grpTimKiem.Controls.Add(this.label7);
            this.grpTimKiem.Controls.Add(this.label17);
            this.grpTimKiem.Controls.Add(this.mcboFind);
            this.grpTimKiem.Controls.Add(this.txtValue);
            this.grpTimKiem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTimKiem.Location = new System.Drawing.Point(0, 0);
            this.grpTimKiem.Name = "grpTimKiem";
            this.grpTimKiem.Size = new System.Drawing.Size(811, 51);
            this.grpTimKiem.TabIndex = 181;
            this.grpTimKiem.Text = "Tìm kiếm";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(333, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 180;
            this.label7.Text = "Giá trị tìm :";
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(151, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(54, 13);
            this.label17.TabIndex = 179;
            this.label17.Text = "Tìm theo :";
            // 
            // mcboFind
            // 
            this.mcboFind.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mcboFind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mcboFind.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcboFind_DesignTimeLayout.LayoutString = resources.GetString("mcboFind_DesignTimeLayout.LayoutString");
            this.mcboFind.DesignTimeLayout = mcboFind_DesignTimeLayout;
            this.mcboFind.DisplayMember = "find";
            this.mcboFind.Location = new System.Drawing.Point(208, 19);
            this.mcboFind.Name = "mcboFind";
            this.mcboFind.SelectedIndex = -1;
            this.mcboFind.SelectedItem = null;
            this.mcboFind.Size = new System.Drawing.Size(117, 20);
            this.mcboFind.TabIndex = 177;
            this.mcboFind.ValueMember = "IdFind";
            // 
            // txtValue
            // 
            this.txtValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtValue.ButtonImage = ((System.Drawing.Image)(resources.GetObject("txtValue.ButtonImage")));
            this.txtValue.ButtonImageSize = new System.Drawing.Size(16, 12);
            this.txtValue.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Image;
            this.txtValue.Location = new System.Drawing.Point(395, 19);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(242, 20);
            this.txtValue.TabIndex = 176;
            this.txtValue.ButtonClick += new System.EventHandler(this.buttonclick);
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            // 
            // print
            // 
            this.print.FitColumns = Janus.Windows.GridEX.FitColumnsMode.Zooming;
            this.print.GridEX = this.dgDmKhoa;
            this.print.PageHeaderCenter = "DANH SÁCH KHOA ";
            this.print.PageHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(811, 393);
            this.panel5.TabIndex = 7;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.panel6);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(811, 393);
            this.panel7.TabIndex = 8;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dgDmKhoa);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(811, 373);
            this.panel8.TabIndex = 0;
            // 
            // dgDmKhoa
            // 
            this.dgDmKhoa.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><RecordNavigator>Dòng :|/</RecordNavigator><FilterRowInfoText>Tìm kiếm</FilterRowInfoText></LocalizableData>";
            this.dgDmKhoa.ColumnAutoResize = true;
            dgDmKhoa_DesignTimeLayout_Reference_0.Instance = resources.GetObject("dgDmKhoa_DesignTimeLayout_Reference_0.Instance");
            dgDmKhoa_DesignTimeLayout_Reference_1.Instance = resources.GetObject("dgDmKhoa_DesignTimeLayout_Reference_1.Instance");
            dgDmKhoa_DesignTimeLayout.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            dgDmKhoa_DesignTimeLayout_Reference_0,
            dgDmKhoa_DesignTimeLayout_Reference_1});
            dgDmKhoa_DesignTimeLayout.LayoutString = resources.GetString("dgDmKhoa_DesignTimeLayout.LayoutString");
            this.dgDmKhoa.DesignTimeLayout = dgDmKhoa_DesignTimeLayout;
            this.dgDmKhoa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDmKhoa.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.dgDmKhoa.FilterMode = Janus.Windows.GridEX.FilterMode.Manual;
            this.dgDmKhoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgDmKhoa.GroupByBoxVisible = false;
            this.dgDmKhoa.HeaderFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.UseAlpha;
            this.dgDmKhoa.HeaderFormatStyle.BackColorGradient = System.Drawing.SystemColors.InactiveBorder;
            this.dgDmKhoa.HeaderFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.dgDmKhoa.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dgDmKhoa.Location = new System.Drawing.Point(0, 0);
            this.dgDmKhoa.Name = "dgDmKhoa";
            this.dgDmKhoa.RecordNavigator = true;
            this.dgDmKhoa.SelectedInactiveFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(196)))), ((int)(((byte)(232)))));
            this.dgDmKhoa.Size = new System.Drawing.Size(811, 373);
            this.dgDmKhoa.TabIndex = 7;
            this.dgDmKhoa.UpdateMode = Janus.Windows.GridEX.UpdateMode.RowUpdate;
            this.dgDmKhoa.RowCountChanged += new System.EventHandler(this.dgDmKhoa_RowCountChanged);
            this.dgDmKhoa.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dgDmKhoa_LinkClicked);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.uiTab);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 373);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(811, 20);
            this.panel6.TabIndex = 8;
            // 
            // uiTab
            // 
            this.uiTab.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiTab.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.uiTab.FocusOnClick = false;
            this.uiTab.InputFocusTab = this.tabSD;
            this.uiTab.Location = new System.Drawing.Point(580, 0);
            this.uiTab.Name = "uiTab";
            this.uiTab.PageBorder = Janus.Windows.UI.Tab.PageBorder.None;
            this.uiTab.Size = new System.Drawing.Size(231, 20);
            this.uiTab.TabIndex = 0;
            this.uiTab.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tabSD,
            this.tabNgungSD});
            this.uiTab.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Bottom;
            this.uiTab.UseCompatibleTextRendering = true;
            this.uiTab.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2007;
            this.uiTab.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.uiTab_SelectedTabChanged);
            // 
            // tabSD
            // 
            this.tabSD.Key = "tabSD";
            this.tabSD.Location = new System.Drawing.Point(0, 0);
            this.tabSD.Name = "tabSD";
            this.tabSD.Size = new System.Drawing.Size(231, 0);
            this.tabSD.TabStop = true;
            this.tabSD.Text = "Đang sử dụng";
            // 
            // tabNgungSD
            // 
            this.tabNgungSD.Key = "tabNgungSD";
            this.tabNgungSD.Location = new System.Drawing.Point(0, 0);
            this.tabNgungSD.Name = "tabNgungSD";
            this.tabNgungSD.Size = new System.Drawing.Size(231, 0);
            this.tabNgungSD.TabStop = true;
            this.tabNgungSD.Text = "Ngưng sử dụng";
            // 
            // officeFormAdorner1
            // 
            this.officeFormAdorner1.Form = this;
            this.officeFormAdorner1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Blue;
            this.officeFormAdorner1.Office2007CustomColor = System.Drawing.Color.Empty;
            // 
            // FrmDmKhoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(811, 661);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.Name = "FrmDmKhoa";
            this.Text = "Danh mục khoa";
            this.Load += new System.EventHandler(this.FrmDmKhoa_Load);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpThongTin)).EndInit();
            this.grpThongTin.ResumeLayout(false);
            this.grpThongTin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcboMaDVCha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcboKhoCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcboKhoaDuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpTimKiem)).EndInit();
            this.grpTimKiem.ResumeLayout(false);
            this.grpTimKiem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcboFind)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDmKhoa)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab)).EndInit();
            this.uiTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.officeFormAdorner1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private Janus.Windows.EditControls.UIGroupBox panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Its value is the column name that txtValue_TextChanged puts into the row filter.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcboFind;
        private Janus.Windows.GridEX.EditControls.EditBox txtValue;
        public Janus.Windows.GridEX.EditControls.EditBox txtTenKhoCP;
        public System.Windows.Forms.Label label10;
        /// <summary>
        /// Read-only by default in the designer; unlocked only for unit type "5".
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcboKhoCP;
        private Janus.Windows.EditControls.UICheckBox chkCapCuu;
        public System.Windows.Forms.Label label9;
        public Janus.Windows.GridEX.EditControls.EditBox txtVietNgan;
        public System.Windows.Forms.Label label8;
        private Janus.Windows.EditControls.UICheckBox chkDieuTri;
        public System.Windows.Forms.Label label6;
        public Janus.Windows.GridEX.EditControls.EditBox txtTenKhoaDuoc;
        public Janus.Windows.GridEX.EditControls.EditBox txtDienThoai;
        public Janus.Windows.GridEX.EditControls.EditBox txtDiaChi;
        public System.Windows.Forms.Label label5;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcboKhoaDuoc;
        public System.Windows.Forms.Label label1;
        public Janus.Windows.GridEX.EditControls.EditBox txtTenNhom;
        public System.Windows.Forms.Label label2;
        public Janus.Windows.GridEX.EditControls.EditBox txtMaNhom;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label3;
        /// <summary>
        /// Toolbar whose ButtonState the mode setter changes; its inner btnLuu gets focus after a
        /// staff pick.
        /// </summary>
        private ControlButton.ControlButton btnDmKhoa;
        private Janus.Windows.EditControls.UIGroupBox grpTimKiem;
        private Janus.Windows.EditControls.UIGroupBox grpThongTin;
        /// <summary>
        /// Print document tied to dgDmKhoa and started by the print button.
        /// </summary>
        private Janus.Windows.GridEX.GridEXPrintDocument print;
        private Janus.Windows.EditControls.UICheckBox chkDacBiet;
        public System.Windows.Forms.Label label11;
        public Janus.Windows.GridEX.EditControls.EditBox txtSTT_HRM;
        public System.Windows.Forms.Label label12;
        public Janus.Windows.GridEX.EditControls.EditBox txtTenDVCha;
        public System.Windows.Forms.Label label13;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcboMaDVCha;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// Main grid; disabled in add and edit modes so the bound row stays fixed.
        /// </summary>
        private Janus.Windows.GridEX.GridEX dgDmKhoa;
        public Janus.Windows.GridEX.EditControls.EditBox txtMa_Medisoft;
        public System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel8;
        private Janus.Windows.Ribbon.OfficeFormAdorner officeFormAdorner1;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// The selected tab decides the xoa filter used by loadData and txtValue_TextChanged.
        /// </summary>
        private Janus.Windows.UI.Tab.UITab uiTab;
        private Janus.Windows.UI.Tab.UITabPage tabSD;
        private Janus.Windows.UI.Tab.UITabPage tabNgungSD;
        private Janus.Windows.EditControls.UICheckBox chkDichVu;
        public System.Windows.Forms.Label label15;
        private Janus.Windows.EditControls.UICheckBox chkDVYC;
        public System.Windows.Forms.Label label16;
        public Janus.Windows.GridEX.EditControls.EditBox txtMaCV2348;
        public System.Windows.Forms.Label label18;
        private Janus.Windows.EditControls.UICheckBox chkKhoaKB;
        public System.Windows.Forms.Label label19;
        /// <summary>
        /// Manager staff code, limited to 7 characters and upper-cased; its name is looked up into
        /// diengiai_manv_truongkhoaEditBox.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.EditBox manv_truongkhoaEditBox;
        public System.Windows.Forms.Label label20;
        /// <summary>
        /// Read-only name of the manager; an empty value next to a code makes Save refuse the
        /// record.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.EditBox diengiai_manv_truongkhoaEditBox;
    }
}
