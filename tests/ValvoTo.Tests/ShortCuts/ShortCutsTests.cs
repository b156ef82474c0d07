// Tests of ShortCuts: the editor saves a form's shortcuts to the file its settings name, and the form's
// ShortCutButton brings them back and clicks the bound button when the key is pressed.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using ShortCuts;
using ShortCuts.Classes;
using ShortCuts.Properties;
using Xunit;

namespace ValvoTo.Tests.ShortCuts
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so each test gets its
    /// own temporary shortcut directory.
    /// </summary>
    public class ShortCutsTests : IDisposable
    {
        /// <summary>
        /// Unique per instance, so no test reads a file another test saved.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ShortCutsTests-" + Guid.NewGuid().ToString("N"));

        public ShortCutsTests()
        {
            // Settings is shared across the process; Reload drops any in-memory change left by an
            // earlier test before the directory is redirected here.
            Settings.Default.Reload();
            Settings.Default.ShortCutXMLDirectory = _dir;
        }

        public void Dispose()
        {
            // Reloading restores the directory setting, and the recursive delete removes whatever
            // files the test saved.
            Settings.Default.Reload();
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
        }

        [Fact]
        public void ShortcutSavedOnTheFormComesBackAsAButtonThatRaisesItsAction()
        {
            using (KeyForm form = Shown(new KeyForm("SaleForm", new Button { Name = "btnPrint", Text = "چاپ" })))
            {
                // The steps run from a timer because the click below opens the editor, and they
                // must wait until it is shown.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    ShortCutForm editor = Application.OpenForms.OfType<ShortCutForm>().FirstOrDefault();
                    if (editor != null)
                    {
                        timer.Dispose();
                        // Ctrl+P typed into the key box named after the bound button.
                        ProgramWindows.Press(Find<TextBox>(editor, "btnPrint"), Keys.Control | Keys.P);
                        // Armed before the save click so the dialog that saving raises gets
                        // answered.
                        ModalDialog.PressWhenShown(DialogResult.OK);
                        Find<UIButton>(editor.Controls["pnlBottom"], "btnSave").PerformClick();
                    }
                };
                timer.Start();
                Find<Button>(form.Bar, "btnHotKey").PerformClick();
            }
            // A new form with the same Name reads the file saved for SaleForm; the counter shows
            // whether the key clicks the new btnPrint.
            int printed = 0;
            Button print = new Button { Name = "btnPrint" };
            print.Click += delegate { printed++; };
            using (KeyForm form = Shown(new KeyForm("SaleForm", print)))
            {
                form.Press(Keys.Control | Keys.P);
            }
            // Exactly one click, so the shortcut reached the button through the saved file alone.
            Assert.Equal(1, printed);
        }

        [Fact]
        public void TheKeyBoxKeepsOnlyKeyCombinations()
        {
            using (KeyForm form = Shown(new KeyForm("BuyForm", new Button { Name = "btnNew" })))
            using (ShortCutForm editor = Shown(new ShortCutForm(form)))
            {
                TextBox box = Find<TextBox>(editor, "btnNew");
                // Modifiers and key are shown together as text, Control before Shift, then the
                // key.
                ProgramWindows.Press(box, Keys.S | Keys.Shift | Keys.Control);
                Assert.Equal("Control + Shift + S", box.Text);
                // A plain digit with no modifier leaves the box as it was.
                ProgramWindows.Press(box, Keys.D1);
                Assert.Equal("Control + Shift + S", box.Text);
                // A modifier key pressed alone clears the box.
                ProgramWindows.Press(box, Keys.ControlKey | Keys.Control);
                Assert.Equal("", box.Text);
            }
        }

        [Fact]
        public void TwoButtonsOnOneKeyAreNotSaved()
        {
            using (KeyForm form = Shown(new KeyForm("BuyForm", new Button { Name = "btnNew" }, new Button { Name = "btnEdit" })))
            using (ShortCutForm editor = Shown(new ShortCutForm(form)))
            {
                ProgramWindows.Press(Find<TextBox>(editor, "btnNew"), Keys.F5);
                ProgramWindows.Press(Find<TextBox>(editor, "btnEdit"), Keys.F5);
                // Answers the dialog the clash raises; afterwards no file exists and the editor is
                // still open.
                ModalDialog.PressWhenShown(DialogResult.OK);
                Find<UIButton>(editor.Controls["pnlBottom"], "btnSave").PerformClick();
                Assert.False(File.Exists(ShortCutsUtilityClass.GetShortCutXMLFileFullPath(form)));
                Assert.True(editor.Visible);
            }
        }

        [Fact]
        public void DeletingASavedShortcutAsksBeforeTheEditorCloses()
        {
            using (KeyForm form = Shown(new KeyForm("BuyForm", new Button { Name = "btnNew" })))
            {
                // Written straight to disk, so the F2 asserted next must have been loaded from the
                // file.
                Save(form, "F2", "btnNew");
                ShortCutForm editor = Shown(new ShortCutForm(form));
                TextBox box = Find<TextBox>(editor, "btnNew");
                Assert.Equal("F2", box.Text);
                // Each delete button's Tag holds the key box it clears; this picks the one for
                // btnNew.
                editor.Controls.Find("btnDelete", true).OfType<UIButton>().First(b => b.Tag == box).PerformClick();
                Assert.Equal("", box.Text);
                // Cancel on the question asked at closing keeps the editor open; the No given next
                // lets it close.
                ModalDialog.PressWhenShown(DialogResult.Cancel);
                editor.Close();
                Assert.True(editor.Visible);
                ModalDialog.PressWhenShown(DialogResult.No);
                editor.Close();
                Assert.False(editor.Visible);
            }
        }

        [Fact]
        public void ShortcutsAreOffWhileTheShortCutButtonIsDisabled()
        {
            int printed = 0;
            Button print = new Button { Name = "btnPrint" };
            print.Click += delegate { printed++; };
            Panel panel = new Panel();
            panel.Controls.Add(print);
            // The button sits inside a panel, so the bar's lookup must reach nested controls.
            using (KeyForm form = new KeyForm("SaleForm", panel))
            {
                // Saved before the form is shown, so the bar finds the file when it loads.
                Save(form, "Control + P", "btnPrint");
                Shown(form);
                // While the bar is disabled the same key does nothing, and re-enabling it restores
                // the shortcut.
                form.Bar.Enabled = false;
                form.Press(Keys.Control | Keys.P);
                Assert.Equal(0, printed);
                form.Bar.Enabled = true;
                form.Press(Keys.Control | Keys.P);
                Assert.Equal(1, printed);
            }
        }

        [Fact]
        public void SavedNamesComeFromTooltipOrTagAndShowInTheLabelAndTooltip()
        {
            // The saved names come from this button's tooltip and from the other's Tag rather than
            // its Text "P", as the label assertions below show.
            UIButton save = new UIButton { Name = "btnSave", ToolTipText = "ذخیره" };
            Button print = new Button { Name = "btnPrint", Text = "P", Tag = "چاپ" };
            using (KeyForm form = Shown(new KeyForm("SaleForm", save, print)))
            using (ShortCutForm editor = Shown(new ShortCutForm(form)))
            {
                ProgramWindows.Press(Find<TextBox>(editor, "btnSave"), Keys.F2);
                ProgramWindows.Press(Find<TextBox>(editor, "btnPrint"), Keys.F3);
                ModalDialog.PressWhenShown(DialogResult.OK);
                Find<UIButton>(editor.Controls["pnlBottom"], "btnSave").PerformClick();
            }
            // A fresh button with the same tooltip, to see the key added to it on load.
            UIButton save2 = new UIButton { Name = "btnSave", ToolTipText = "ذخیره" };
            using (KeyForm form = new KeyForm("SaleForm", save2, new Button { Name = "btnPrint" }))
            {
                // Set before showing, so the form gets a label listing each key with its name.
                form.Bar.ShortCutsLableVisible = true;
                Shown(form);
                string label = form.Controls.OfType<Label>().Single().Text;
                Assert.Contains("F2  ذخیره", label);
                Assert.Contains("F3  چاپ", label);
                Assert.Equal("ذخیره (F2)", save2.ToolTipText);
            }
        }

        /// <summary>
        /// Writes a file in the editor's format: one column per ShortCutXMLFieldName value in enum
        /// order, filled by position with the key, the control name twice and an empty value.
        /// </summary>
        private static void Save(Form form, string key, string controlName)
        {
            DataTable dt = new DataTable("dt");
            foreach (ShortCutXMLFieldName field in Enum.GetValues(typeof(ShortCutXMLFieldName)))
            {
                dt.Columns.Add(field.ToString());
            }
            dt.Rows.Add(key, controlName, controlName, "");
            Directory.CreateDirectory(ShortCutsUtilityClass.GetShortCutXMLDirectoryFullPath());
            // The path is derived from the form, the same helper the tests use to check whether a
            // file was saved.
            dt.WriteXml(ShortCutsUtilityClass.GetShortCutXMLFileFullPath(form));
        }

        private static T Shown<T>(T form) where T : Form
        {
            form.Show();
            // DoEvents lets Load run, so the bar and the editor have built their controls before
            // the test looks them up.
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every descendant and takes the first of the type; First throws if there is
            // none.
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        private class KeyForm : Form
        {
            /// <summary>
            /// Added after the caller's controls in the constructor.
            /// </summary>
            public readonly ShortCutButton Bar = new ShortCutButton();

            public KeyForm(string name, params Control[] controls)
            {
                Name = name;
                Controls.AddRange(controls);
                Controls.Add(Bar);
            }

            public void Press(Keys keys)
            {
                // Calls OnKeyDown directly, as when the form receives the key.
                OnKeyDown(new KeyEventArgs(keys));
            }
        }
    }
}
