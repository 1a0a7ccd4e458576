// Stand-in for the Janus grid's print document, which no registry serves: it lays out the rows
// and visible columns of its grid as they are shown, under the page header, on as many pages as
// the rows need, and hands each page to the printer stand-in (PngPrinter).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXPrintDocument : Component
    {
        private const int Margin = 50;

        public GridEX GridEX { get; set; }
        public FitColumnsMode FitColumns { get; set; }
        public string PageHeaderCenter { get; set; }
        public GridEXFormatStyle PageHeaderFormatStyle { get; } = new GridEXFormatStyle();

        public void Print()
        {
            int row = 0;
            do
            {
                PngPrinter.PrintPage(g => row = PrintPage(g, row));
            } while (row < GridEX.RowCount);
        }

        /// <summary>Draws the rows from row on, as many as fit, and gives the first row left.</summary>
        private int PrintPage(Graphics g, int row)
        {
            var area = new Rectangle(Margin, Margin, PngPrinter.Width - 2 * Margin, PngPrinter.Height - 2 * Margin);
            var columns = GridEX.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
            int width = columns.Sum(c => c.Width);
            float zoom = FitColumns == FitColumnsMode.Zooming && width > 0 ? (float)area.Width / width : 1;
            var style = PageHeaderFormatStyle.FontBold == TriState.True ? FontStyle.Bold : FontStyle.Regular;
            float top = area.Y;
            using (var font = new Font(GridEX.Font.FontFamily, GridEX.Font.Size * 1.5f, style))
            {
                g.DrawString(PageHeaderCenter, font, Brushes.Black, new RectangleF(area.X, top, area.Width, font.Height),
                    new StringFormat { Alignment = StringAlignment.Center });
                top += font.Height * 2;
            }
            g.TranslateTransform(area.X, top);
            g.ScaleTransform(zoom, zoom);
            int line = GridEX.Font.Height + 6;
            int lines = Math.Max(1, (int)((area.Bottom - top) / (line * zoom)) - 1);
            PrintLine(g, columns, 0, c => c.HeaderText, FontStyle.Bold);
            int y = line;
            for (int i = 0; i < lines && row < GridEX.RowCount; i++, row++, y += line)
                PrintLine(g, columns, y, c => Convert.ToString(GridEX.Rows[row].Cells[c.Index].FormattedValue), FontStyle.Regular);
            g.DrawLine(Pens.Black, 0, y, columns.Sum(c => c.Width), y);
            return row;
        }

        private void PrintLine(Graphics g, DataGridViewColumn[] columns, int y, Func<DataGridViewColumn, string> text, FontStyle style)
        {
            using (var font = new Font(GridEX.Font, style))
            {
                int x = 0;
                foreach (var column in columns)
                {
                    g.DrawRectangle(Pens.Black, x, y, column.Width, font.Height + 6);
                    g.DrawString(text(column), font, Brushes.Black, new RectangleF(x + 3, y + 3, column.Width - 6, font.Height + 3));
                    x += column.Width;
                }
            }
        }
    }
}
