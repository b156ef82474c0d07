/*
 * Edits the A4 print settings held in SaleSettingsClass through a single reused window.
 * Constructor hands out the open instance or creates one, and OnClosed clears it so the next call
 * builds a fresh form. On load, the form reads each setting into its controls. This includes a
 * checklist of all properties, with the saved ones ticked. While the user edits, the style radio
 * buttons and the row-discount box keep each other consistent. OK writes every control back to
 * SaleSettingsClass and closes, and Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;

namespace ValvoTo.Forms.Sale
{
    #region Class A4SettingsForm

    public class A4SettingsForm : Forms.Global.ForInheritForm
    {
        #region Instance

        /// <summary>
        /// Holds the one open form. Constructor sets it and OnClosed resets it to null, so it is
        /// non-null only while a window exists.
        /// </summary>
        private static A4SettingsForm _a4SettingsFormInstance;

        #endregion
        #region Controls

        private System.ComponentModel.IContainer components;
        private Label label1;
        private UserControls.Global.MyNumericUpDownUserControl nudGroupLevel;
        private Label label2;
        private UserControls.Global.MyCheckBoxListUserControl proplist;
        private Label label3;
        private UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private UserControls.Engin.MyJanusButtonUserControl btnOk;
        private UserControls.Engin.MyCheckedBoxUserControl chkPrintDiscount;
        private UserControls.Engin.MyCheckedBoxUserControl chkPreview;
        private UserControls.Global.MyPictureBoxUserControl myPictureBoxUserControl2;
        private UserControls.Global.MyPictureBoxUserControl myPictureBoxUserControl1;
        private UserControls.Engin.MyRadioButtonUserControl rdoStyle2;
        private UserControls.Engin.MyRadioButtonUserControl rdoStyle1;
        private UserControls.Global.MyNumericUpDownUserControl nudTopMargin;
        private Label label5;
        private UserControls.Engin.MyCheckedBoxUserControl chkLogo;
        private UserControls.Engin.MyCheckedBoxUserControl chkSalesroomName;

        #endregion
        #region Constructor

        public A4SettingsForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Callers use this instead of new to keep a single window. A second call while the form is
        /// open brings the existing form to the front and returns it. Show is not called, so the
        /// caller still has to display a newly created form.
        /// </summary>
        public static A4SettingsForm Constructor()
        {
            if (_a4SettingsFormInstance == null)
            {
                _a4SettingsFormInstance = new A4SettingsForm();
            }
            else
            {
                _a4SettingsFormInstance.Activate();
            }
            return _a4SettingsFormInstance;
        }
        #endregion
        #region Events

        #region A4SettingsForm_Load

        private void A4SettingsForm_Load(object sender, System.EventArgs e)
        {
            // The saved selection, used only to decide which entries of the full list get a tick.
            PropertyCollection pops = SaleSettingsClass.A4Props;
            proplist.DisplayMember = Property.PropertyFields.PropertyName.ToString();
            // Every property is listed and ticked when its ID is found in the saved set. If
            // GetAllProps returns null, the list stays empty, and OK would then save an empty
            // selection.
            PropertyCollection popsAll = Property.GetAllProps(true);
            if (popsAll != null)
                foreach (Property item in popsAll)
                {
                    bool srch = false;
                    if (pops.FindProperty(item.PropertyID) != null)
                        srch = true;
                    proplist.Items.Add(item, srch);
                }

            // Style 0 is read as style 1. A value other than 0, 1 or 2 checks neither radio here,
            // so rdoStyle1 stays checked from InitializeComponent and the next save stores 1.
            int style = SaleSettingsClass.PrintA4Style;
            if (style == 0 || style == 1)
                rdoStyle1.Checked = true;
            if (style == 2)
                rdoStyle2.Checked = true;

            chkPreview.Checked = SaleSettingsClass.A4ShowPrintPreview;
            nudGroupLevel.Value = SaleSettingsClass.A4GroupLevel;
            chkPrintDiscount.Checked = SaleSettingsClass.A4PrintRowDiscount;
            nudTopMargin.Value = SaleSettingsClass.A4TopMargin;
            chkSalesroomName.Checked = SaleSettingsClass.A4PrintName;
            chkLogo.Checked = SaleSettingsClass.A4PrintLogo;
        }

        #endregion

        #region rdoStyle2_CheckedChanged

        /// <summary>
        /// Row discounts are turned off and locked while style 2 is picked. Clearing the box also
        /// fires chkPrintDiscount_CheckedChanged, which puts back the plain style 1 preview image.
        /// </summary>
        private void rdoStyle2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoStyle2.Checked)
            {
                chkPrintDiscount.Checked = false;
                chkPrintDiscount.Enabled = false;
            }
            else
                chkPrintDiscount.Enabled = true;
        }

        #endregion

        #region chkPrintDiscount_CheckedChanged

        /// <summary>
        /// Shows the A4Style1_2 picture in the style 1 preview while the box is ticked, and
        /// A4Style1 otherwise.
        /// </summary>
        private void chkPrintDiscount_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPrintDiscount.Checked)
                myPictureBoxUserControl1.Image = Properties.Resources.A4Style1_2;
            else
                myPictureBoxUserControl1.Image = Properties.Resources.A4Style1;
        }

        #endregion

        #region btnOk_Click

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A new collection is built from the ticked rows only, so unticked properties drop out
            // of the saved set. Rows that are not Property objects are skipped.
            PropertyCollection pops = new PropertyCollection();
            for (int i = 0; i < proplist.CheckedItems.Count; i++)
            {
                Property prop = proplist.CheckedItems[i] as Property;
                if (prop != null)
                    pops.Add(prop);
            }

            SaleSettingsClass.A4Props = pops;
            SaleSettingsClass.A4ShowPrintPreview = chkPreview.Checked;
            SaleSettingsClass.A4GroupLevel = (int)nudGroupLevel.Value;
            SaleSettingsClass.A4PrintRowDiscount = chkPrintDiscount.Checked;
            SaleSettingsClass.A4TopMargin = (int)nudTopMargin.Value;
            SaleSettingsClass.A4PrintName = chkSalesroomName.Checked;
            SaleSettingsClass.A4PrintLogo = chkLogo.Checked;
            // Only 2 or 1 is ever written back, so a stored 0 becomes 1 after the first save.
            if (rdoStyle2.Checked)
                SaleSettingsClass.PrintA4Style = 2;
            else
                SaleSettingsClass.PrintA4Style = 1;
            MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveSuccessFull, "", MyMessageBoxNamespace.MyMessageBoxIcon.Information);
            Close();
        }

        #endregion

        #region btnCancel_Click

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #endregion
        #region Distructor

        /// <summary>
        /// Clearing the static reference lets Constructor create a new form after this one closes,
        /// instead of activating a closed one.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _a4SettingsFormInstance = null;
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label1 = new Label();
            nudGroupLevel = new UserControls.Global.MyNumericUpDownUserControl();
            label2 = new Label();
            proplist = new UserControls.Global.MyCheckBoxListUserControl();
            label3 = new Label();
            btnCancel = new UserControls.Engin.MyJanusButtonUserControl();
            btnOk = new UserControls.Engin.MyJanusButtonUserControl();
            chkPrintDiscount = new UserControls.Engin.MyCheckedBoxUserControl();
            chkPreview = new UserControls.Engin.MyCheckedBoxUserControl();
            myPictureBoxUserControl2 = new UserControls.Global.MyPictureBoxUserControl();
            myPictureBoxUserControl1 = new UserControls.Global.MyPictureBoxUserControl();
            rdoStyle2 = new UserControls.Engin.MyRadioButtonUserControl();
            rdoStyle1 = new UserControls.Engin.MyRadioButtonUserControl();
            nudTopMargin = new UserControls.Global.MyNumericUpDownUserControl();
            label5 = new Label();
            chkLogo = new UserControls.Engin.MyCheckedBoxUserControl();
            chkSalesroomName = new UserControls.Engin.MyCheckedBoxUserControl();
            ((System.ComponentModel.ISupportInitialize)nudGroupLevel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)myPictureBoxUserControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)myPictureBoxUserControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTopMargin).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(543, 136);
            label1.Name = "label1";
            label1.Size = new Size(71, 13);
            label1.TabIndex = 0;
            label1.Text = "چاپ گروه کالا:";
            // 
            // nudGroupLevel
            // 
            nudGroupLevel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nudGroupLevel.Location = new Point(438, 132);
            nudGroupLevel.Name = "nudGroupLevel";
            nudGroupLevel.Size = new Size(99, 21);
            nudGroupLevel.TabIndex = 1;
            nudGroupLevel.TextAlign = HorizontalAlignment.Center;
            nudGroupLevel.ThousandsSeparator = true;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(400, 135);
            label2.Name = "label2";
            label2.Size = new Size(34, 13);
            label2.TabIndex = 2;
            label2.Text = "سطح";
            // 
            // proplist
            // 
            proplist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            proplist.CheckOnClick = true;
            proplist.FormattingEnabled = true;
            proplist.Location = new Point(27, 233);
            proplist.Name = "proplist";
            proplist.Size = new Size(584, 212);
            proplist.TabIndex = 3;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(505, 213);
            label3.Name = "label3";
            label3.Size = new Size(108, 13);
            label3.TabIndex = 4;
            label3.Text = "ویژگی های قابل چاپ:";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Image = Properties.Resources.Exit;
            btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnCancel.ImageSize = new Size(24, 24);
            btnCancel.Location = new Point(215, 460);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(95, 30);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "خروج";
            btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom;
            btnOk.Image = Properties.Resources.OK;
            btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnOk.ImageSize = new Size(24, 24);
            btnOk.Location = new Point(316, 460);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(95, 30);
            btnOk.TabIndex = 5;
            btnOk.Text = "تایید";
            btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // chkPrintDiscount
            // 
            chkPrintDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkPrintDiscount.AutoSize = true;
            chkPrintDiscount.Location = new Point(414, 162);
            chkPrintDiscount.Name = "chkPrintDiscount";
            chkPrintDiscount.Property = null;
            chkPrintDiscount.Size = new Size(123, 17);
            chkPrintDiscount.TabIndex = 7;
            chkPrintDiscount.Text = "چاپ تخفیفات سطری";
            chkPrintDiscount.UseVisualStyleBackColor = true;
            chkPrintDiscount.CheckedChanged += new EventHandler(chkPrintDiscount_CheckedChanged);
            // 
            // chkPreview
            // 
            chkPreview.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkPreview.AutoSize = true;
            chkPreview.Location = new Point(475, 17);
            chkPreview.Name = "chkPreview";
            chkPreview.Property = null;
            chkPreview.Size = new Size(135, 17);
            chkPreview.TabIndex = 8;
            chkPreview.Text = "نمایش پیش نمایش چاپ";
            chkPreview.UseVisualStyleBackColor = true;
            // 
            // myPictureBoxUserControl2
            // 
            myPictureBoxUserControl2.BackColor = Color.Transparent;
            myPictureBoxUserControl2.Cursor = Cursors.Hand;
            myPictureBoxUserControl2.Image = Properties.Resources.A4Style2;
            myPictureBoxUserControl2.Location = new Point(27, 47);
            myPictureBoxUserControl2.Name = "myPictureBoxUserControl2";
            myPictureBoxUserControl2.Size = new Size(166, 106);
            myPictureBoxUserControl2.SizeMode = PictureBoxSizeMode.Zoom;
            myPictureBoxUserControl2.TabIndex = 16;
            myPictureBoxUserControl2.TabStop = false;
            // 
            // myPictureBoxUserControl1
            // 
            myPictureBoxUserControl1.BackColor = Color.Transparent;
            myPictureBoxUserControl1.Cursor = Cursors.Hand;
            myPictureBoxUserControl1.Image = Properties.Resources.A4Style1;
            myPictureBoxUserControl1.Location = new Point(219, 47);
            myPictureBoxUserControl1.Name = "myPictureBoxUserControl1";
            myPictureBoxUserControl1.Size = new Size(166, 106);
            myPictureBoxUserControl1.SizeMode = PictureBoxSizeMode.Zoom;
            myPictureBoxUserControl1.TabIndex = 15;
            myPictureBoxUserControl1.TabStop = false;
            // 
            // rdoStyle2
            // 
            rdoStyle2.AutoSize = true;
            rdoStyle2.Location = new Point(114, 16);
            rdoStyle2.Name = "rdoStyle2";
            rdoStyle2.Size = new Size(79, 17);
            rdoStyle2.TabIndex = 14;
            rdoStyle2.Text = "حالت چاپ 2";
            rdoStyle2.UseVisualStyleBackColor = true;
            rdoStyle2.CheckedChanged += new EventHandler(rdoStyle2_CheckedChanged);
            // 
            // rdoStyle1
            // 
            rdoStyle1.AutoSize = true;
            rdoStyle1.Checked = true;
            rdoStyle1.Location = new Point(306, 16);
            rdoStyle1.Name = "rdoStyle1";
            rdoStyle1.Size = new Size(79, 17);
            rdoStyle1.TabIndex = 13;
            rdoStyle1.TabStop = true;
            rdoStyle1.Text = "حالت چاپ 1";
            rdoStyle1.UseVisualStyleBackColor = true;
            // 
            // nudTopMargin
            // 
            nudTopMargin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nudTopMargin.Location = new Point(438, 43);
            nudTopMargin.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            nudTopMargin.Name = "nudTopMargin";
            nudTopMargin.Size = new Size(99, 21);
            nudTopMargin.TabIndex = 18;
            nudTopMargin.TextAlign = HorizontalAlignment.Center;
            nudTopMargin.ThousandsSeparator = true;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Location = new Point(543, 47);
            label5.Name = "label5";
            label5.Size = new Size(64, 13);
            label5.TabIndex = 17;
            label5.Text = "فاصله از بالا:";
            // 
            // chkLogo
            // 
            chkLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkLogo.AutoSize = true;
            chkLogo.Location = new Point(456, 70);
            chkLogo.Name = "chkLogo";
            chkLogo.Property = null;
            chkLogo.Size = new Size(81, 17);
            chkLogo.TabIndex = 20;
            chkLogo.Text = "نشان تجاری";
            chkLogo.UseVisualStyleBackColor = true;
            // 
            // chkSalesroomName
            // 
            chkSalesroomName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkSalesroomName.AutoSize = true;
            chkSalesroomName.Location = new Point(455, 92);
            chkSalesroomName.Name = "chkSalesroomName";
            chkSalesroomName.Property = null;
            chkSalesroomName.Size = new Size(82, 17);
            chkSalesroomName.TabIndex = 19;
            chkSalesroomName.Text = "نام فروشگاه";
            chkSalesroomName.UseVisualStyleBackColor = true;
            // 
            // A4SettingsForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(627, 502);
            Controls.Add(chkLogo);
            Controls.Add(chkSalesroomName);
            Controls.Add(nudTopMargin);
            Controls.Add(label5);
            Controls.Add(myPictureBoxUserControl2);
            Controls.Add(myPictureBoxUserControl1);
            Controls.Add(rdoStyle2);
            Controls.Add(rdoStyle1);
            Controls.Add(chkPreview);
            Controls.Add(chkPrintDiscount);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(label3);
            Controls.Add(proplist);
            Controls.Add(label2);
            Controls.Add(nudGroupLevel);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "A4SettingsForm";
            Text = "تنظیمات چاپ A4";
            Load += new EventHandler(A4SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)nudGroupLevel).EndInit();
            ((System.ComponentModel.ISupportInitialize)myPictureBoxUserControl2).EndInit();
            ((System.ComponentModel.ISupportInitialize)myPictureBoxUserControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTopMargin).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
    #endregion
}
