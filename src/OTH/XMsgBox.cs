/*
 * Shows modal message boxes owned by the given window, all under one caption. Only Ques returns
 * the user's answer.
 */
using System;
using System.Windows.Forms;

namespace OTH
{
    public static class XMsgBox
    {
        private const string Caption = "Thông báo";

        /// <summary>Asks a Yes/No question; true when the answer is Yes.</summary>
        public static bool Ques(string text, IWin32Window owner)
        {
            return MessageBox.Show(owner, text, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void Warn(string text, IWin32Window owner)
        {
            MessageBox.Show(owner, text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Info(string text, IWin32Window owner)
        {
            MessageBox.Show(owner, text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Error(string text, Exception ex, IWin32Window owner)
        {
            // Only the exception's Message is added, on a new line after text, and not its inner
            // exceptions or stack trace.
            Error(text + Environment.NewLine + ex.Message, owner);
        }

        public static void Error(string text, IWin32Window owner)
        {
            MessageBox.Show(owner, text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
