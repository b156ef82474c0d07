/*
 * Lists the buttons of another form next to editable shortcut boxes and writes the chosen
 * shortcuts to an XML file for that form. On Load, CreateControls gets the target form's buttons
 * and stored shortcuts from ShortCutsUtilityClass. For each button it builds a row panel holding a
 * copy of the button, a TextBox named after it and a delete button, alternating rows between the
 * two halves of the split container. TextBox_KeyDown turns a keystroke into shortcut text, and
 * saving walks the same panel nesting, rejects duplicates and writes one DataTable row per
 * TextBox. The _bSave flag records unsaved edits, and FormClosing uses it to prompt the user and
 * possibly cancel the close.
 */
using ShortCuts.Classes;
using ShortCuts.Properties;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.EditControls;
namespace ShortCuts
{
    public class ShortCutForm:Form
    {
        /// <summary>
        /// The form whose buttons are edited; its control tree is searched by name and it selects
        /// the XML file to load and save.
        /// </summary>
        private readonly Form _form;
        private IContainer components;
        private Panel pnlBottom;
        private UIButton btnSave;
        private UIButton btnCancel;
        private SplitContainer splitContainer1;
        private Label lblSepratorRight;
        private Label lblSepratorLeft;
        /// <summary>
        /// True while there are no unsaved edits; key capture and delete set it false, and a
        /// successful save or a "No" answer on closing sets it true.
        /// </summary>
        private bool _bSave=true;
        /// <summary>
        /// The form passed in must be non-null before Load, because GetButton and GetControlText
        /// call _form.Controls.Find.
        /// </summary>
        public ShortCutForm(Form form)
        {
            InitializeComponent();
            _form = form;
        }
        private void SetShortCutsForm_Load(object sender, EventArgs e)
        {
            // CreateControls disposes earlier row panels before building new ones, so each Load
            // rebuilds the rows from the current saved shortcuts.
            CreateControls();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which still prompts if _bSave is false.
            Close();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving goes ahead only when no two non-empty shortcut texts match; otherwise
                // CheckDuplicateHK has already shown its warning.
                if (CheckDuplicateHK())
                {
                    DataTable dt = new DataTable("dt");
                    dt.Columns.Add(ShortCutXMLFieldName.ShortCutKey.ToString());
                    dt.Columns.Add(ShortCutXMLFieldName.ControlName.ToString());
                    dt.Columns.Add(ShortCutXMLFieldName.ControlText.ToString());
                    dt.Columns.Add(ShortCutXMLFieldName.ControlToolTipText.ToString());
                    // The walk goes from the split container to its two SplitterPanels (which
                    // derive from Panel), then to each row panel, then to that row's TextBox;
                    // buttons and the separator labels are not TextBoxes and are skipped.
                    foreach (var ctl1 in splitContainer1.Controls)
                    {
                        if (ctl1 is Panel)
                        {
                            foreach (var ctl2 in ((Panel)ctl1).Controls)
                            {
                                if (ctl2 is Panel)
                                {
                                    foreach (var ctl3 in ((Panel)ctl2).Controls)
                                    {
                                        if (ctl3 is TextBox)
                                        {
                                            // An empty TextBox still produces a row, so a cleared
                                            // shortcut is stored as an empty key under the
                                            // control's name.
                                            DataRow currentRow = dt.NewRow();
                                            currentRow[ShortCutXMLFieldName.ShortCutKey.ToString()] =((TextBox)ctl3).Text;
                                            currentRow[ShortCutXMLFieldName.ControlName.ToString()] = ((TextBox)ctl3).Name;
                                            string controlText = string.Empty;
                                            string tooltipText = string.Empty;
                                            GetControlText((TextBox)ctl3, ref controlText, ref tooltipText);
                                            currentRow[ShortCutXMLFieldName.ControlText.ToString()] = controlText;
                                            // The tooltip is cut at its first "(", so "Print (F5)"
                                            // is stored as "Print " with the trailing space kept.
                                            if (tooltipText.Contains("("))
                                            {
                                                currentRow[ShortCutXMLFieldName.ControlToolTipText.ToString()] = tooltipText.Remove(tooltipText.IndexOf("("));
                                            }
                                            else
                                            {
                                                currentRow[ShortCutXMLFieldName.ControlToolTipText.ToString()] = tooltipText;
                                            }

                                            dt.Rows.Add(currentRow);
                                        }
                                    }
                                }

                            }
                        }

                    }
                    // WriteXml to a path fails if the folder is missing, so the directory is
                    // created first.
                    if (!Directory.Exists(ShortCutsUtilityClass.GetShortCutXMLDirectoryFullPath()))
                    {
                        Directory.CreateDirectory(ShortCutsUtilityClass.GetShortCutXMLDirectoryFullPath());
                    }
                    // The whole table is written in one call, replacing the previous file content
                    // for this form.
                    dt.WriteXml(ShortCutsUtilityClass.GetShortCutXMLFileFullPath(_form));
                    // Set before Close so that FormClosing does not ask to save again.
                    _bSave = true;
                    MessageBox.Show("عملیات ذخیره با موفقیت انجام شد", "Save Successful", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure while collecting or writing only shows a message; _bSave is not
                // changed and the form stays open.
                MessageBox.Show("خطا"+Environment.NewLine+ex.Message);
            }
        }

        /// <summary>
        /// Returns true when no two non-empty TextBox texts are equal. Whitespace-only texts are
        /// skipped, but the remaining texts are compared untrimmed and case-sensitively. The
        /// pairwise loop stops at the first match, shows a warning and returns false.
        /// </summary>
        private bool CheckDuplicateHK()
        {
            ArrayList textboxTexts = new ArrayList();
            foreach (var ctl1 in splitContainer1.Controls)
            {
                if (ctl1 is Panel)
                {
                    foreach (var ctl2 in ((Panel)ctl1).Controls)
                    {
                        if (ctl2 is Panel)
                        {
                            foreach (var ctl3 in ((Panel)ctl2).Controls)
                            {
                                if (ctl3 is TextBox)
                                {
                                    if (((TextBox)ctl3).Text.Trim() != string.Empty)
                                    {
                                        textboxTexts.Add(((TextBox)ctl3).Text);
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < textboxTexts.Count; i++)
            {
                for (int j = i + 1; j < textboxTexts.Count; j++)
                {
                    if (textboxTexts[i].ToString() == textboxTexts[j].ToString())
                    {
                        MessageBox.Show("خطا"+Environment.NewLine+"دو میانبر یکسان تعریف شده است", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Rebuilds one row panel per target button, with the row's position and size worked out
        /// from the copied button's size and whether the containing half has a vertical scrollbar.
        /// </summary>
        private void CreateControls()
        {
            ArrayList buttonArray = ShortCutsUtilityClass.GetButtons(_form);
            // The loop runs backwards because each Dispose removes the control from the collection
            // and shifts the later indices.
            for (int i = splitContainer1.Panel1.Controls.Count - 1; i >= 0; i--)
            {
                if (splitContainer1.Panel1.Controls[i].Name != "lblSepratorRight" && splitContainer1.Panel1.Controls[i].Name != "lblSepratorRight")
                {
                    splitContainer1.Panel1.Controls[i].Dispose();
                }
            }
            for (int i = splitContainer1.Panel2.Controls.Count - 1; i >= 0; i--)
            {
                if (splitContainer1.Panel1.Controls[i].Name != "lblSepratorRight" && splitContainer1.Panel1.Controls[i].Name != "lblSepratorRight")
                {
                    splitContainer1.Panel2.Controls[i].Dispose();
                }
            }

            // The stored shortcuts are loaded once here and then looked up by control name for
            // each row.
            DataTable shortCutDT = ShortCutsUtilityClass.GetShortCuts(_form);
            // The index decides the column: buttons 0, 2 and 4 go to Panel1, and 1, 3 and 5 go to
            // Panel2.
            for (int i = 0; i < buttonArray.Count; i++)
            {
                var item = (Control)buttonArray[i];
                if (item != null)
                {
                    Panel pnl = new Panel();
                    Control ctlButton = GetButton(item);
                    TextBox txt = new TextBox();
                    UIButton btn;
                    
                    #region create button
                    btn = new UIButton();
                    btn.Image = Resources.SmallDelete;
                    btn.Name = "btnDelete";
                    btn.Size = new Size(25, 23);
                    btn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
                    // The Tag ties this delete button to its own TextBox, so btnDelete_Click knows
                    // which box to clear.
                    btn.Tag = txt;
                    btn.Click += btnDelete_Click;
                    btn.ToolTipText = "حذف میانبر";
                    #endregion

                    // If GetButton finds no matching Button or UIButton, no row is added and the
                    // panel, TextBox and delete button built above are left unused.
                    if (ctlButton != null)
                    {
                        ctlButton.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom);
                        txt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
                        txt.Size = new Size(155, 21);
                        // Removing each handler before adding it keeps the TextBox at a single
                        // subscription.
                        txt.KeyDown -= TextBox_KeyDown;
                        txt.KeyDown += TextBox_KeyDown;
                        txt.KeyPress -= TextBox_KeyPress;
                        txt.KeyPress += TextBox_KeyPress;
                        // The TextBox carries the target control's name; saving stores it, and
                        // GetControlText uses it to find the original control again.
                        txt.Name = item.Name;
                        txt.TextAlign = HorizontalAlignment.Center;
                        txt.Text = ShortCutsUtilityClass.GetShortCut(item.Name,shortCutDT);
                        pnl.Size = new Size(315, 50);
                        pnl.Controls.Add(btn);
                        pnl.Controls.Add(txt);
                        pnl.Controls.Add(ctlButton);
                        if (i % 2 == 0)
                        {
                            splitContainer1.Panel1.Controls.Add(pnl);
                        } 
                        else
                        {
                            splitContainer1.Panel2.Controls.Add(pnl);
                        }
                        // With Top docking, BringToFront at the end places each new row below the
                        // earlier ones, so rows appear in list order.
                        pnl.Dock = DockStyle.Top;
                        // ctlButton.Parent.Parent is the SplitterPanel. The button is
                        // right-aligned at 315 minus its width, so a width of 80 gives x 235, or
                        // 225 when a scrollbar takes room.
                        if (!((Panel)ctlButton.Parent.Parent).VerticalScroll.Visible)
                        {
                            ctlButton.Location = new Point(315 - ctlButton.Size.Width, 8);
                        }
                        else
                        {
                            ctlButton.Location = new Point(315 - ctlButton.Size.Width - 10, 8);
                        }

                        // A tall button moves the TextBox down by a fifth of its height: a 40 px
                        // button at y 8 puts the TextBox at y 16 (integer division).
                        if (ctlButton.Size.Height > txt.Size.Height + 5)
                        {
                            if (!((Panel)txt.Parent.Parent).VerticalScroll.Visible)
                            {
                                txt.Location = new Point(70, ctlButton.Location.Y + ctlButton.Size.Height / 5);
                            }
                            else
                            {
                                txt.Location = new Point(70 - 10, ctlButton.Location.Y + ctlButton.Size.Height / 5);
                            }

                        }
                        else
                        {
                            if (!((Panel)txt.Parent.Parent).VerticalScroll.Visible)
                            {
                                txt.Location = new Point(70, ctlButton.Location.Y);
                            }
                            else
                            {
                                txt.Location = new Point(70 - 10, ctlButton.Location.Y);
                            }

                        }
                        // The delete button sits 30 px left of the TextBox on the same line, for
                        // example at x 40 when the TextBox is at x 70.
                        btn.Location = new Point(txt.Location.X - 30, txt.Location.Y);
                        if (ctlButton.Size.Height + 10 > pnl.Size.Height)
                        {
                            pnl.Size = new Size(pnl.Width, pnl.Size.Height + 15);
                        }
                        pnl.BringToFront();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the linked shortcut and marks the form unsaved; a later save then writes an empty
        /// key for that control.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var btn = sender as UIButton;
            if (btn != null)
            {
                var txt = btn.Tag as TextBox;
                if (txt != null) { txt.Text = string.Empty; _bSave = false; }
            }
        }

        /// <summary>
        /// Finds the first control with the same name anywhere in _form and builds a new button
        /// from it, so the original stays on its form. The copy shares the same ImageList
        /// reference, has TabStop off and is limited to 80 by 40, so a 120 by 30 button becomes 80
        /// by 30. It returns null for an empty name, no match, or a control that is neither Button
        /// nor UIButton.
        /// </summary>
        private Control GetButton(Control ctl)
        {
            if (string.IsNullOrEmpty(ctl.Name))
            {
                return null;
            }
            Control[] ctrls = _form.Controls.Find(ctl.Name, true);
            if (ctrls.Length == 0)
            {
                return null;
            }
            if (ctrls[0] is Button)
            {
                #region normal button
                Button ctlButton = (Button)ctrls[0];
                Button btn = new Button
                {
                    BackgroundImage = ctlButton.BackgroundImage,
                    BackgroundImageLayout = ctlButton.BackgroundImageLayout,
                    Cursor = ctlButton.Cursor,
                };
                btn.Text = ctlButton.Text;
                btn.FlatAppearance.BorderSize = ctlButton.FlatAppearance.BorderSize;
                btn.FlatStyle = ctlButton.FlatStyle;
                btn.Name = ctlButton.Name;
                btn.Size = ctlButton.Size;
                btn.UseVisualStyleBackColor = ctlButton.UseVisualStyleBackColor;
                if (ctlButton.ImageList != null)
                {
                    btn.ImageList = ctlButton.ImageList;
                    btn.ImageIndex = ctlButton.ImageIndex;
                    btn.ImageKey = ctlButton.ImageKey;
                }
                btn.TabStop = false;
                if (btn.Size.Width > 80) btn.Size = new Size(80, btn.Size.Height);
                if (btn.Size.Height > 40) btn.Size = new Size(btn.Size.Width, 40);
                return btn;

                #endregion
            }
            // The copied Location is replaced later by CreateControls.
            if (ctrls[0] is UIButton)
            {
                #region udButton
                UIButton ctlButton = (UIButton)ctrls[0];
                UIButton btn = new UIButton
                {
                    Image = ctlButton.Image,
                    ImageHorizontalAlignment = ctlButton.ImageHorizontalAlignment,
                    ImageSize = ctlButton.ImageSize,
                    Location = ctlButton.Location,
                    Name = ctlButton.Name,
                    Size = ctlButton.Size,
                    Text = ctlButton.Text,
                    VisualStyle = ctlButton.VisualStyle
                };
                if (ctlButton.ImageList != null)
                {
                    btn.ImageList = ctlButton.ImageList;
                    btn.ImageIndex = ctlButton.ImageIndex;
                    btn.ImageKey = ctlButton.ImageKey;
                }
                btn.TabStop = false;
                if (btn.Size.Width > 80) btn.Size = new Size(80, btn.Size.Height);
                if (btn.Size.Height > 40) btn.Size = new Size(btn.Size.Width, 40);
                return btn;
                #endregion
            }
            return null;
        }

        /// <summary>
        /// Fills the display text for the control whose name matches the given TextBox, leaving
        /// both outputs unchanged if nothing is found. A non-empty Text is taken first. For a
        /// UIButton, a non-empty tooltip is returned and also used as text when Text was empty. For
        /// any other control, a string Tag replaces the text even when Text was set.
        /// </summary>
        private void GetControlText(Control ctl2, ref string text, ref string tooltipText)
        {
            if (ctl2 != null)
            {
                Control[] ctrls = _form.Controls.Find(ctl2.Name, true);
                if (ctrls.Length != 0)
                {
                    if (ctrls[0].Text != string.Empty)
                    {
                        text = ctrls[0].Text;
                    }

                    if (ctrls[0] is UIButton)
                    {
                        UIButton ctl = ctrls[0] as UIButton;
                        if (ctl != null && ctl.ToolTipText != string.Empty)
                        {
                            tooltipText = ctl.ToolTipText;
                            if (text == string.Empty)
                            {
                                text = tooltipText;
                            }
                        } 
                    }
                    else if (ctrls[0].Tag != null && ctrls[0].Tag is string)
                    {
                        text = ctrls[0].Tag.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// "Yes" runs the save handler, "No" throws away the edits, and "Cancel" keeps the form
        /// open.
        /// </summary>
        private void SetShortCutsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_bSave)
            {
                switch (MessageBox.Show("تغییرات ذخیره نشده اند، آیا مایل به ذخیره آنها هستید؟", "Save Settings", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign))
                {
                    case DialogResult.Yes:
                        btnSave.PerformClick();
                        break;
                    case DialogResult.No:
                        _bSave = true;
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
            // The final decision is taken from _bSave again. If a save chosen with "Yes" fails or
            // finds duplicates, _bSave stays false and the form stays open, and "Cancel" ends the
            // same way.
            e.Cancel = _bSave == false;
        }
        /// <summary>
        /// Every key is marked handled. Only exact KeyData values are compared, so a bare digit,
        /// arrow or editing key is ignored, while a combination such as Control+D1 is still
        /// captured.
        /// </summary>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            if (e.KeyData != Keys.Return && e.KeyData != Keys.Back && e.KeyData!=Keys.Space && e.KeyData!=Keys.Escape && e.KeyData!=Keys.Insert && e.KeyData!=Keys.Delete && e.KeyData!=Keys.Tab && e.KeyData!=Keys.CapsLock && e.KeyData!=Keys.End && e.KeyData!=Keys.Home && e.KeyData!=Keys.PageUp && e.KeyData!=Keys.PageDown && e.KeyData!=Keys.D0 && e.KeyData!=Keys.D1 && e.KeyData!=Keys.D2 && e.KeyData!=Keys.D3 && e.KeyData!=Keys.D4 && e.KeyData!=Keys.D5 && e.KeyData!=Keys.D6 && e.KeyData!=Keys.D7 && e.KeyData!=Keys.D8 && e.KeyData!=Keys.D9 && e.KeyData!=Keys.Up && e.KeyData!=Keys.Down && e.KeyData!=Keys.Right && e.KeyData!=Keys.Left && e.KeyData!=Keys.Decimal && e.KeyData != Keys.NumLock && e.KeyData != Keys.NumPad0 && e.KeyData != Keys.NumPad1 && e.KeyData != Keys.NumPad2 && e.KeyData != Keys.NumPad3 && e.KeyData != Keys.NumPad4 && e.KeyData != Keys.NumPad5 && e.KeyData != Keys.NumPad6 && e.KeyData != Keys.NumPad7 && e.KeyData != Keys.NumPad8 && e.KeyData != Keys.NumPad9 && e.KeyData != Keys.Add && e.KeyData != Keys.Subtract && e.KeyData != Keys.Divide && e.KeyData != Keys.Multiply)
            {
                TextBox txt = (TextBox)sender;
                // The enum string puts the key before its modifiers, for example "S, Control", and
                // ShortCutsUtilityClass.ReverseString reworks that text before the checks below.
                txt.Text = e.KeyData.ToString();
                
                txt.Text = ShortCutsUtilityClass.ReverseString(txt.Text);
                // Modifier-only presses and OEM keys without a modifier leave the box empty; the
                // form is still marked unsaved.
                if (txt.Text == "Control + ControlKey" || txt.Text == "Alt + Menu" || txt.Text == "Control + Menu" ||txt.Text=="Shift + ShiftKey" || txt.Text== "Shift + Menu" || (txt.Text.ToLower().IndexOf("oem")!=-1  && txt.Text.ToLower().IndexOf("+")==-1))
                {
                    txt.Text = string.Empty;
                }
                _bSave = false;
            }
        }
        /// <summary>
        /// Suppressing KeyPress stops typed characters from being inserted, so the text changes
        /// only through TextBox_KeyDown.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void ShortCutForm_Activated(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Releases the designer components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the fixed layout: a bottom panel with Save and Cancel, and a split container
        /// filling the rest with two right-to-left, auto-scrolling halves. Each half holds a 1 px
        /// black label that CreateControls works around. It also hooks up the Load, Activated and
        /// FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblSepratorRight = new System.Windows.Forms.Label();
            this.lblSepratorLeft = new System.Windows.Forms.Label();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.pnlBottom.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 371);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(655, 39);
            this.pnlBottom.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.lblSepratorRight);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.lblSepratorLeft);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(655, 371);
            this.splitContainer1.SplitterDistance = 327;
            this.splitContainer1.TabIndex = 2;
            // 
            // lblSepratorRight
            // 
            this.lblSepratorRight.BackColor = System.Drawing.Color.Black;
            this.lblSepratorRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSepratorRight.Location = new System.Drawing.Point(0, 0);
            this.lblSepratorRight.Name = "lblSepratorRight";
            this.lblSepratorRight.Size = new System.Drawing.Size(1, 371);
            this.lblSepratorRight.TabIndex = 1;
            // 
            // lblSepratorLeft
            // 
            this.lblSepratorLeft.BackColor = System.Drawing.Color.Black;
            this.lblSepratorLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSepratorLeft.Location = new System.Drawing.Point(323, 0);
            this.lblSepratorLeft.Name = "lblSepratorLeft";
            this.lblSepratorLeft.Size = new System.Drawing.Size(1, 371);
            this.lblSepratorLeft.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ShortCuts.Properties.Resources.Exit6;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnCancel.Location = new System.Drawing.Point(245, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(79, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.Image = global::ShortCuts.Properties.Resources.VS_Save;
            this.btnSave.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnSave.Location = new System.Drawing.Point(330, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(79, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "ذخیره";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ShortCutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(655, 410);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "ShortCutForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "میان برها";
            this.Activated += new System.EventHandler(this.ShortCutForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetShortCutsForm_FormClosing);
            this.Load += new System.EventHandler(this.SetShortCutsForm_Load);
            this.pnlBottom.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
