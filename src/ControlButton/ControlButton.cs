/*
 * A user control that puts eight buttons, in a fixed left-to-right order, on one flow panel that
 * does not wrap. Each button's click is passed on through a public event. Which buttons show is
 * worked out again by ShowButtons each time ButtonState or a Btn*State flag is set. The Text* and
 * Img* properties reach single buttons. The look properties write to every button in the panel and
 * read back from btnThem. Hidden buttons take no space in a FlowLayoutPanel, so the visible ones
 * close up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlButton
{
    public enum CtrlBtnStateEnum { Xem, Boqua, Luu }
    public enum CtrlBtnStyleEnum { Normal }
    public enum CtrlBtnStyleGroupEnum { DanhMuc }

    /// <summary>
    /// The command buttons of a catalogue screen. In Xem it shows the browse buttons that the
    /// Btn*State properties turn on; in Boqua (adding) and Luu (editing) it shows Lưu and Bỏ qua.
    /// A click is raised as ButtonEvt*_click with the inner button as sender.
    /// </summary>
    public class ControlButton : UserControl
    {
        /// <summary>
        /// With WrapContents false, every button stays on one row, however narrow the control is.
        /// </summary>
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private readonly Button btnThem, btnSua, btnXoa, btnBoqua, btnInan, btnExcel, btnThoat;
        /// <summary>
        /// The only button that callers can reach directly; the others are reached through the
        /// Text*, Img* and Btn*State properties and the events.
        /// </summary>
        public readonly Button btnLuu;
        /// <summary>
        /// Starts as Xem, the enum's first value, so a new control begins in browse mode.
        /// </summary>
        private CtrlBtnStateEnum state;
        /// <summary>
        /// All start true. A flag only matters in Xem, since ShowButtons hides the six browse
        /// buttons in any other state, whatever their flags say.
        /// </summary>
        private bool them = true, sua = true, xoa = true, print = true, excel = true, thoat = true;

        public ControlButton()
        {
            // The lambda reads the event when the click happens, so subscribers added after
            // construction still receive it. With no subscriber, ?. makes the click do nothing.
            // The order of these calls is the order the buttons appear in.
            btnThem = AddButton("btnThem", (sender, e) => ButtonEvtThem_click?.Invoke(sender, e));
            btnSua = AddButton("btnSua", (sender, e) => ButtonEvtSua_click?.Invoke(sender, e));
            btnXoa = AddButton("btnXoa", (sender, e) => ButtonEvtXoa_click?.Invoke(sender, e));
            btnLuu = AddButton("btnLuu", (sender, e) => ButtonEvtLuu_click?.Invoke(sender, e));
            btnBoqua = AddButton("btnBoqua", (sender, e) => ButtonEvtBoqua_click?.Invoke(sender, e));
            btnInan = AddButton("btnInan", (sender, e) => ButtonEvtPrint_click?.Invoke(sender, e));
            btnExcel = AddButton("btnExcel", (sender, e) => ButtonEvtExcel_click?.Invoke(sender, e));
            btnThoat = AddButton("btnThoat", (sender, e) => ButtonEvtThoat_click?.Invoke(sender, e));
            Controls.Add(panel);
            // Needed so that a new control already shows the Xem set, with Lưu and Bỏ qua hidden.
            ShowButtons();
        }

        public event EventHandler ButtonEvtThem_click, ButtonEvtSua_click, ButtonEvtXoa_click, ButtonEvtLuu_click,
            ButtonEvtBoqua_click, ButtonEvtPrint_click, ButtonEvtExcel_click, ButtonEvtThoat_click;

        private Button AddButton(string name, EventHandler click)
        {
            // A zero margin makes the buttons touch until ButtonSpace gives them a right margin.
            var button = new Button { Name = name, Size = new Size(86, 30), Margin = new Padding(0) };
            button.Click += click;
            panel.Controls.Add(button);
            return button;
        }

        private void ShowButtons()
        {
            // Boqua and Luu are treated the same. For example, in Boqua view is false, so the six
            // browse buttons are hidden and only Lưu and Bỏ qua show.
            bool view = state == CtrlBtnStateEnum.Xem;
            btnThem.Visible = view && them;
            btnSua.Visible = view && sua;
            btnXoa.Visible = view && xoa;
            btnInan.Visible = view && print;
            btnExcel.Visible = view && excel;
            btnThoat.Visible = view && thoat;
            btnLuu.Visible = btnBoqua.Visible = !view;
        }

        public CtrlBtnStateEnum ButtonState
        {
            get { return state; }
            // The buttons are shown again on every set, even when the value has not changed.
            set { state = value; ShowButtons(); }
        }

        /// <summary>
        /// In Boqua or Luu, clearing a flag shows no change until ButtonState returns to Xem.
        /// </summary>
        public bool BtnThemState { get { return them; } set { them = value; ShowButtons(); } }
        public bool BtnSuaState { get { return sua; } set { sua = value; ShowButtons(); } }
        public bool BtnXoaState { get { return xoa; } set { xoa = value; ShowButtons(); } }
        public bool BtnPrintState { get { return print; } set { print = value; ShowButtons(); } }
        public bool BtnExcelState { get { return excel; } set { excel = value; ShowButtons(); } }
        public bool BtnThoatState { get { return thoat; } set { thoat = value; ShowButtons(); } }
        // Buttons that this control does not hold.
        public bool BtnChonState { get; set; }
        public bool BtnInBTCState { get; set; }
        public bool BtnInChiTietState { get; set; }
        public bool BtnLapState { get; set; }
        public bool BtnWordState { get; set; }
        public bool BtnXemState { get; set; }

        public string TextThem { get { return btnThem.Text; } set { btnThem.Text = value; } }
        public string TextSua { get { return btnSua.Text; } set { btnSua.Text = value; } }
        public string TextXoa { get { return btnXoa.Text; } set { btnXoa.Text = value; } }
        public string TextLuu { get { return btnLuu.Text; } set { btnLuu.Text = value; } }
        public string TextBoqua { get { return btnBoqua.Text; } set { btnBoqua.Text = value; } }
        public string TextIn { get { return btnInan.Text; } set { btnInan.Text = value; } }
        public string TextExcel { get { return btnExcel.Text; } set { btnExcel.Text = value; } }
        public string TextThoat { get { return btnThoat.Text; } set { btnThoat.Text = value; } }
        public string TextChon { get; set; }
        public string TextInBTC { get; set; }
        public string TextInChiTiet { get; set; }
        public string TextLap { get; set; }
        public string TextWord { get; set; }
        public string TextXem { get; set; }

        public Image ImgThem { get { return btnThem.Image; } set { btnThem.Image = value; } }
        public Image ImgChinh { get { return btnSua.Image; } set { btnSua.Image = value; } }
        public Image ImgXoa { get { return btnXoa.Image; } set { btnXoa.Image = value; } }
        public Image ImgIn { get { return btnInan.Image; } set { btnInan.Image = value; } }
        public Image ImgExcel { get { return btnExcel.Image; } set { btnExcel.Image = value; } }
        public Image ImgThoat { get { return btnThoat.Image; } set { btnThoat.Image = value; } }
        public Image ImgChon { get; set; }
        public Image ImgInBTC { get; set; }
        public Image ImgInChiTiet { get; set; }
        public Image ImgLap { get; set; }
        public Image ImgWord { get; set; }
        public Image ImgXem { get; set; }

        /// <summary>
        /// The getters below read only btnThem. The setters walk panel.Controls, which holds all
        /// eight buttons, Lưu and Bỏ qua included.
        /// </summary>
        public Size ButtonSize
        {
            get { return btnThem.Size; }
            set { foreach (Control button in panel.Controls) button.Size = value; }
        }

        public int ButtonSpace
        {
            get { return btnThem.Margin.Right; }
            // Only the right margin is set. For example, 5 leaves a 5-pixel gap after each button,
            // the last one included.
            set { foreach (Control button in panel.Controls) button.Margin = new Padding(0, 0, value, 0); }
        }

        public Color CtrlBtnBackColor
        {
            get { return btnThem.BackColor; }
            set { foreach (Control button in panel.Controls) button.BackColor = value; }
        }

        public Color CtrlBtnForeColor
        {
            get { return btnThem.ForeColor; }
            set { foreach (Control button in panel.Controls) button.ForeColor = value; }
        }

        public FlatStyle CtrlBtnFlatStyle
        {
            get { return btnThem.FlatStyle; }
            // Each control is cast to Button. This holds because AddButton is the only code that
            // fills the panel, and any other kind of control there would throw
            // InvalidCastException.
            set { foreach (Button button in panel.Controls) button.FlatStyle = value; }
        }

        public Image CtrlBtnBackgroundImage
        {
            get { return btnThem.BackgroundImage; }
            set { foreach (Control button in panel.Controls) button.BackgroundImage = value; }
        }

        public bool CtrlBtnGroupBoxVisible { get; set; }
        public CtrlBtnStyleEnum CtrlBtnStyle { get; set; }
        public CtrlBtnStyleGroupEnum CtrlBtnStyleGroup { get; set; }
    }
}
