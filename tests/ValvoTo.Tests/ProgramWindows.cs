using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Forms.Global;

namespace ValvoTo.Tests
{
    /// <summary>
    /// Runs the program's windows in a test: the main form as Program.Main creates it after a login, menu clicks,
    /// and a watcher that answers every MyMessageBox that the code shows meanwhile (with no database server here,
    /// the code's own error path shows one for each failed call) and keeps what each said.
    /// </summary>
    public sealed class ProgramWindows : IDisposable
    {
        private readonly Timer watcher = new Timer { Interval = 50 };

        /// <summary>Caption and text of each message box shown, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>The button pressed on a message box that asks; one that only tells is closed.</summary>
        public DialogResult Answer { get; set; } = DialogResult.No;

        public ProgramWindows()
        {
            watcher.Tick += delegate
            {
                foreach (MyMessageBoxForm box in Application.OpenForms.OfType<MyMessageBoxForm>().Where(f => f.Visible).ToArray())
                {
                    Messages.Add(box.Text + ": " + string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text)));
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
            };
            watcher.Start();
        }

        /// <summary>What Program.Main does after a valid login: the settings reset, then the main form created and shown.</summary>
        public ValvoToMainForm OpenMainForm()
        {
            ValvoTo.Classes.Global.CheckUserPermission.FromApplication = false;
            ValvoTo.Classes.Global.CheckUserPermission.ResetPermissions();
            ValvoTo.Classes.Global.GlobalSettingsClass.Reset();
            ValvoTo.Classes.Sale.SaleSettingsClass.Reset();
            ValvoToMainForm main = new ValvoToMainForm();
            main.Show();
            Pump(500);
            return main;
        }

        /// <summary>Clicks the main form's menu item of the given name (tsm...), as the user does.</summary>
        public static void Click(Form main, string itemName)
        {
            ToolStripItem item = main.Controls.OfType<MenuStrip>().SelectMany(m => All(m.Items)).First(i => i.Name == itemName);
            item.PerformClick();
            Pump(300);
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

        public void Dispose()
        {
            watcher.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
        }
    }
}
