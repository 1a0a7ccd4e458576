/*
 * Drives the screens the way a user would. Open reseeds the PostgreSQL tables and shows the
 * department form, Field and Call reach private fields and protected On... methods by reflection,
 * and Press, Click, Raise and Run perform an action while a timer answers the dialogs it opens.
 * Run is the core: while the action's modal loops pump messages, a 20 ms timer finds each newly
 * visible form, answers message boxes from a queue of button texts and hands other dialogs to a
 * callback. Parallel tests are turned off because all tests share the same tables, the static
 * nesting counter and the application's open forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OTH.ClsPostgres;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DmKhoa.Tests
{
    /// <summary>Drives the screens as a user does: buttons, keys, and answers to the dialogs.</summary>
    static class Ui
    {
        /// <summary>
        /// Counts the Run calls in progress; a run's timer acts only while that run is the
        /// innermost.
        /// </summary>
        private static int depth;
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Truncates every table the screens touch and loads a known set: five units with xoa 0, 0,
        /// null, 1 and 0, three stores, two parent units, and two staff, NV01 in K01 and NV02 in
        /// K02.
        /// </summary>
        private const string Seed = @"
truncate current.nhatky, current.dmnhanvien, current.dmdonvi, current.dmkhocp, current.dmdonvicha;
insert into current.dmkhocp values ('KC1', 'Kho chính', 1), ('KC2', 'Kho lẻ', 2), ('KC3', 'Kho khoa', 0);
insert into current.dmdonvicha values ('CHA1', 'Khối lâm sàng', '1'), ('CHA2', 'Khối cận lâm sàng', '2');
insert into current.dmdonvi (madv, tendv, dienthoai, khoaduoc, loaidv, dieutri, vietngan, madvcha, ma_khoa_cv2348, manv_truongkhoa, xoa) values
 ('K01', 'KHOA NỘI', '111', 4, 1, '1', 'NOI', 'CHA1', 'CV01', 'NV01', 0),
 ('K02', 'KHOA NGOẠI', '222', 4, 1, '0', 'NGOAI', 'CHA1', 'CV02', null, 0),
 ('K03', 'KHOA XÉT NGHIỆM', '333', 5, 1, '0', 'XN', 'CHA2', 'CV03', null, null),
 ('K04', 'KHOA CŨ', '444', 0, 1, '0', 'CU', '', '', null, 1),
 ('P01', 'PHÒNG TÀI VỤ', '555', 6, 2, '0', 'TV', '', '', null, 0);
insert into current.dmnhanvien values ('NV01', 'Nguyễn Văn', 'An', 'K01'), ('NV02', 'Trần Thị', 'Bình', 'K02');";

        /// <summary>The seeded database and the screen as the program opens it.</summary>
        public static FrmDmKhoa Open()
        {
            CmdPgSQL.ExecuteSQL(Seed);
            // The two arguments are the account and module that end up in the log rows.
            var form = new FrmDmKhoa("tester", "7");
            form.Show();
            // DoEvents runs the messages queued by Show, including UITab's creation, which raises
            // SelectedTabChanged for the first tab.
            Application.DoEvents();
            return form;
        }

        public static string Db(string sql, params object[] values)
        {
            return CmdPgSQL.GetString(sql, values);
        }

        public static T Field<T>(object owner, string name)
        {
            // Type.GetField gives null for an unknown name, so a wrong name ends in a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        /// <summary>Calls the control's On... method, as the control itself does on a click or a key.</summary>
        public static void Call(object control, string method, EventArgs e)
        {
            // The method is matched on the exact runtime type of e, so e must be the type the
            // On... method declares; its exceptions arrive wrapped in TargetInvocationException.
            control.GetType().GetMethod(method, Members, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static List<string> Raise(object control, string method, EventArgs e, params string[] answers)
        {
            return Run(() => Call(control, method, e), null, answers);
        }

        public static void Press(Control root, string button)
        {
            // Searches all descendants by name and clicks the first visible Button, so a hidden
            // button with the same name is skipped.
            root.Controls.Find(button, true).OfType<Button>().First(b => b.Visible).PerformClick();
        }

        public static List<string> Click(Control root, string button, params string[] answers)
        {
            // With no dialog callback, any dialog other than a message box fails the test.
            return Run(() => Press(root, button), null, answers);
        }

        private static IEnumerable<Control> All(Control root)
        {
            // Depth-first: each control, then all of its descendants.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Runs action and answers each message box that it opens with the next answer, then OK;
        /// any other dialog goes to onDialog, or is closed. Gives the texts of the message boxes.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> onDialog, params string[] answers)
        {
            // Only the innermost run answers: a dialog's own steps may run others.
            int level = ++depth;
            var texts = new List<string>();
            var queue = new Queue<string>(answers);
            // Forms open before the action, such as the screen itself, are marked seen so they are
            // never taken for dialogs.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception failure = null;
            using (var timer = new Timer { Interval = 20 })
            {
                // A Windows Forms timer ticks on the UI thread, so it runs only while the action's
                // modal loop or a DoEvents pumps messages.
                timer.Tick += (sender, e) =>
                {
                    if (level != depth) return;
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // seen.Add returns false for a form already handled, so each dialog is
                        // dealt with once.
                        if (!form.Visible || !seen.Add(form)) continue;
                        // Any form that has a msgbox_text field is handled as a message box.
                        var text = form.GetType().GetField("msgbox_text", Members);
                        if (text != null)
                        {
                            texts.Add((string)text.GetValue(form));
                            // Once the answers run out, OK is used; the button clicked is the
                            // first whose text equals the answer.
                            string answer = queue.Count > 0 ? queue.Dequeue() : "OK";
                            All(form).OfType<Button>().First(b => b.Text == answer).PerformClick();
                            continue;
                        }
                        try
                        {
                            if (onDialog == null) throw new InvalidOperationException("Unexpected dialog " + form.Text);
                            onDialog(form);
                        }
                        catch (Exception ex)
                        {
                            // Only the first failure is kept, and the dialog is closed so that its
                            // modal loop ends and the action can return.
                            failure = failure ?? ex;
                            form.Close();
                        }
                    }
                };
                timer.Start();
                try
                {
                    action();
                }
                finally
                {
                    // depth drops in finally, so an action that throws does not keep the outer
                    // runs from answering.
                    depth--;
                }
            }
            // Processes the messages still queued after the action returns.
            Application.DoEvents();
            // A dialog failure is rethrown here, on the test's own path, with the original as the
            // inner exception.
            if (failure != null) throw new Exception("In a dialog", failure);
            return texts;
        }
    }
}
