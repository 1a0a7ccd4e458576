using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace OTH
{
    /// <summary>Helpers shared by the screens.</summary>
    public static class Ctrl
    {
        public static class ReadOnly
        {
            /// <summary>Sets ReadOnly of every control given to the bool that follows them.</summary>
            public static void Set(params object[] controlsThenValue)
            {
                object value = controlsThenValue[controlsThenValue.Length - 1];
                for (int i = 0; i < controlsThenValue.Length - 1; i++)
                    controlsThenValue[i].GetType().GetProperty("ReadOnly").SetValue(controlsThenValue[i], value, null);
            }
        }

        public static class StypeMain
        {
            /// <summary>The look that every screen shares.</summary>
            public static void SetStyle(Form form)
            {
                form.StartPosition = FormStartPosition.CenterScreen;
            }
        }

        public static class CopyOnGrid
        {
            /// <summary>Ctrl+C on the grid copies the text of its current cell.</summary>
            public static void SetCopyOnGrid(GridEX grid)
            {
                grid.KeyDown += (sender, e) =>
                {
                    if (e.Control && e.KeyCode == Keys.C && grid.CurrentCell != null)
                    {
                        Clipboard.SetDataObject(Convert.ToString(grid.CurrentCell.FormattedValue), true);
                        e.Handled = true;
                    }
                };
            }
        }
    }
}
