[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace KLscreenshots.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Shared by the tests: opens the main window as Program does, pumps its messages, presses keys
    /// and moves the mouse through the X server with xdotool, and answers the modal dialogs.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected CaptureScreenForm main;
        // Texts of the message boxes answered so far.
        protected List<string> messages = new List<string>();
        private Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
        private System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();

        [DllImport("user32")]
        protected static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        protected UiTest()
        {
            CaptureScreenForm.image = null;
            answerer.Interval = 50;
            answerer.Tick += Answer;
            answerer.Start();
        }

        protected void StartMain()
        {
            main = new CaptureScreenForm();
            main.Show();
            Until(() => main.Visible);
        }

        // Pumps this thread's messages until done() holds, for 10 s at most.
        protected static bool Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > 10000)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        protected static void Xdotool(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
        }

        protected static string Temp(string extension)
        {
            return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kl-" + Guid.NewGuid().ToString("N") + extension);
        }

        // Closes the main window and what it opened, and hides its tray icon as Program.Main does.
        protected void CloseMain()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                f.Close();
            }
            Application.DoEvents();
            if (main != null)
            {
                main.notifyIcon1.Visible = false;
            }
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected void Click(object owner, string item)
        {
            Field<ToolStripItem>(owner, item).PerformClick();
        }

        protected static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        // A borderless window of one colour on top of the screen, for captures to find.
        protected static void ShowColour(Color colour, Rectangle bounds)
        {
            Form f = new Form { BackColor = colour, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = bounds, TopMost = true };
            f.Show();
            Until(() => f.Visible);
            Thread.Sleep(300);
            Application.DoEvents();
        }

        // The next message box is answered with result; its text is kept in messages.
        protected void AnswerMessage(DialogResult result)
        {
            answers.Enqueue(form =>
            {
                if (form.GetType().Name != "MessageBoxForm")
                {
                    return false;
                }
                messages.Add(Field<string>(form, "msgbox_text"));
                form.DialogResult = result;
                return true;
            });
        }

        // The next save dialog is given path as the file name and confirmed.
        protected void AnswerSave(string path)
        {
            answers.Enqueue(form =>
            {
                if (form.Text != "请选择保存位置")
                {
                    return false;
                }
                Controls<ComboBox>(form).First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
                Controls<Button>(form).First(b => b.Text == "Save").PerformClick();
                return true;
            });
        }

        protected bool Answered
        {
            get { return answers.Count == 0; }
        }

        private static IEnumerable<T> Controls<T>(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                {
                    yield return (T)(object)c;
                }
                foreach (T inner in Controls<T>(c))
                {
                    yield return inner;
                }
            }
        }

        private void Answer(object sender, EventArgs e)
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (answers.Count > 0 && top != null && answers.Peek()(top))
            {
                answers.Dequeue();
            }
        }

        public virtual void Dispose()
        {
            answerer.Dispose();
            CloseMain();
        }
    }
}
