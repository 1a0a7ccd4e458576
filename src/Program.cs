using System;
using System.Windows.Forms;

namespace DmKhoa
{
    static class Program
    {
        /// <summary>
        /// Opens the department screen for the user and module given on the command line; by
        /// default the system's user name and module 1.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmDmKhoa(args.Length > 0 ? args[0] : Environment.UserName, args.Length > 1 ? args[1] : "1"));
        }
    }
}
