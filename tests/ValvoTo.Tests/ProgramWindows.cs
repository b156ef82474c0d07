using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Forms.Global;

namespace ValvoTo.Tests
{
    /// <summary>
    /// Runs the program's windows in a test: the main form as Program.Main builds it after a login, its menu items,
    /// and a watcher that answers every MyMessageBox that the code shows meanwhile (with no database server here,
    /// the code's own error path shows one for each failed call) and keeps what each said.
    /// </summary>
    public sealed class ProgramWindows : IDisposable
    {
        private readonly Timer watcher = new Timer { Interval = 50 };
        private readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>Caption and text of each message box shown, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>The button pressed on a message box that asks; one that only tells is closed.</summary>
        public DialogResult Answer { get; set; } = DialogResult.No;

        public ProgramWindows()
        {
            watcher.Tick += AnswerBoxes;
            Application.Idle += AnswerBoxes;
            watcher.Start();
        }

        /// <summary>
        /// Answers the message boxes of the calling thread: the watcher's ticks those of this thread, and
        /// Application.Idle, which Mono raises on each thread whose message loop waits, those that the code shows on
        /// a worker thread (a call from another thread may not wake that loop under Mono).
        /// </summary>
        private void AnswerBoxes(object sender, EventArgs e)
        {
            MyMessageBoxForm[] boxes;
            lock (answered)
            {
                try
                {
                    boxes = Application.OpenForms.OfType<MyMessageBoxForm>().Where(f => f.Visible && !f.InvokeRequired && answered.Add(f)).ToArray();
                }
                catch (InvalidOperationException)
                {
                    return; // another thread opened or closed a form meanwhile; the next call sees it
                }
                Messages.AddRange(boxes.Select(box => box.Text + ": " + string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text))));
            }
            foreach (MyMessageBoxForm box in boxes)
            {
                // Under Mono each ShowDialog disables every other open form, the boxes of other threads too.
                box.Enabled = true;
                Button button = box.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).FirstOrDefault(b => b.DialogResult == Answer);
                if (button != null)
                {
                    button.PerformClick();
                }
                else
                {
                    box.Close();
                }
            }
        }

        /// <summary>
        /// What Program.Main does after a valid login, short of showing it: the settings reset, then the main form
        /// built. (Shown with no database server, its load's many threads each put up an error box at once, which
        /// Mono's Windows Forms can't run side by side without hanging.)
        /// </summary>
        public static ValvoToMainForm NewMainForm()
        {
            ValvoTo.Classes.Global.CheckUserPermission.FromApplication = false;
            ValvoTo.Classes.Global.CheckUserPermission.ResetPermissions();
            ValvoTo.Classes.Global.GlobalSettingsClass.Reset();
            ValvoTo.Classes.Sale.SaleSettingsClass.Reset();
            return new ValvoToMainForm();
        }

        public static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripDropDownItem dropDown)
                {
                    foreach (ToolStripItem child in All(dropDown.DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>Raises the key's KeyDown on the control, as a key pressed in it does.</summary>
        public static void Press(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Runs the message loop for the given time, so that shown forms load and timers tick.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// First answers message boxes until none has been open for 300 ms: the code shows some on worker threads
        /// (the card payment), which would otherwise reach the next test, and such a box belongs to its thread, so
        /// disposing it from here leaves that thread waiting forever for its window under Mono. Then disposes this
        /// thread's forms.
        /// </summary>
        public void Dispose()
        {
            for (int quiet = 0, i = 0; quiet < 30 && i < 1000; i++)
            {
                quiet = Application.OpenForms.OfType<MyMessageBoxForm>().Any() ? 0 : quiet + 1;
                Pump(10);
            }
            watcher.Dispose();
            Application.Idle -= AnswerBoxes;
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToArray())
            {
                form.Dispose();
            }
        }
    }
}
