// Plain stand-in for the printer, a device that these machines lack: each page is drawn on an A4
// image at 100 dots an inch, saved as a PNG file in the temp folder, and its path written to
// standard output.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Janus.Windows.GridEX
{
    internal static class PngPrinter
    {
        public const int Width = 827, Height = 1169;

        public static void PrintPage(Action<Graphics> draw)
        {
            using (var page = new Bitmap(Width, Height))
            {
                using (var g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    draw(g);
                }
                string path = Path.Combine(Path.GetTempPath(), "page-" + Guid.NewGuid().ToString("N") + ".png");
                page.Save(path, ImageFormat.Png);
                Console.WriteLine(path);
            }
        }
    }
}
