// Stand-in for the Janus tab control and form skin, which no registry serves: built on Windows
// Forms, with only the members that this program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
    public enum PageBorder { None }
    public enum TabStripAlignment { Bottom }
    public enum TabVisualStyle { Office2007 }

    public delegate void TabEventHandler(object sender, TabEventArgs e);

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(UITabPage page) { Page = page; }
        public UITabPage Page { get; }
    }

    public class UITabPage : TabPage
    {
        public string Key { get; set; }
    }

    /// <summary>Tabs that raise SelectedTabChanged when the user picks one, and once for the first
    /// tab when the control is created.</summary>
    public class UITab : TabControl, ISupportInitialize
    {
        public event TabEventHandler SelectedTabChanged;
        public Color FlatBorderColor { get; set; }
        public bool FocusOnClick { get; set; }
        public UITabPage InputFocusTab { get; set; }
        public PageBorder PageBorder { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public TabVisualStyle VisualStyle { get; set; }

        public TabStripAlignment TabStripAlignment
        {
            get { return TabStripAlignment.Bottom; }
            set { Alignment = TabAlignment.Bottom; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedTabChanged?.Invoke(this, new TabEventArgs(SelectedTab as UITabPage));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Janus.Windows.Ribbon
{
    public enum Office2007ColorScheme { Blue }

    /// <summary>Plain stand-in for the Office-look skin of a form: it draws nothing.</summary>
    public class OfficeFormAdorner : Component, ISupportInitialize
    {
        public OfficeFormAdorner(IContainer container) { container.Add(this); }
        public Form Form { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
