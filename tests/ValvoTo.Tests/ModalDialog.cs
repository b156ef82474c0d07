using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValvoTo.Tests
{
    /// <summary>Closes the modal dialog that a test's call opens, by pressing the button that returns the given result
    /// (or, after five seconds without one, by closing the dialog, so that the test fails rather than hangs).</summary>
    public static class ModalDialog
    {
        public static void PressWhenShown(DialogResult result)
        {
            Timer timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                Button[] buttons = dialog?.Controls.Cast<Control>().SelectMany(All).OfType<Button>().ToArray() ?? new Button[0];
                // Mono's MessageBox is answered by the button's text: its OK has no DialogResult and its No gives Cancel.
                Button button = buttons.FirstOrDefault(b => b.Text == result.ToString()) ?? buttons.FirstOrDefault(b => b.DialogResult == result);
                if (button != null || ++ticks > 100)
                {
                    timer.Dispose();
                    if (button != null)
                    {
                        button.PerformClick();
                    }
                    else
                    {
                        dialog?.Close();
                    }
                }
            };
            timer.Start();
        }

        private static IEnumerable<Control> All(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));
        }
    }
}
