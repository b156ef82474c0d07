namespace ValvoTo.Forms.Global
{
    partial class BarcodeScanerIDCartsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvoTo.Forms.Global.BarcodeScanerIDCartsForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOpenInvoice = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.txtPony = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.toolbarUserControl1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCancel = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(422, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "شروع: ";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(422, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "تسویه: ";
            // 
            // txtOpenInvoice
            // 
            this.txtOpenInvoice.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpenInvoice.ChangeFocusOnEnter = true;
            this.txtOpenInvoice.IsEnglishBox = false;
            this.txtOpenInvoice.IsForce = true;
            this.txtOpenInvoice.Location = new System.Drawing.Point(40, 12);
            this.txtOpenInvoice.Name = "txtOpenInvoice";
            this.txtOpenInvoice.Property = null;
            this.txtOpenInvoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOpenInvoice.Size = new System.Drawing.Size(376, 24);
            this.txtOpenInvoice.TabIndex = 0;
            this.txtOpenInvoice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPony
            // 
            this.txtPony.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPony.ChangeFocusOnEnter = true;
            this.txtPony.IsEnglishBox = false;
            this.txtPony.IsForce = true;
            this.txtPony.Location = new System.Drawing.Point(40, 44);
            this.txtPony.Name = "txtPony";
            this.txtPony.Property = null;
            this.txtPony.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPony.Size = new System.Drawing.Size(376, 24);
            this.txtPony.TabIndex = 1;
            this.txtPony.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.StandardInGroupCaption;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(12, 112);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short) (1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings) (resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(468, 324);
            this.extendedGridEXView1.TabIndex = 3;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // toolbarUserControl1
            // 
            this.toolbarUserControl1.AllowExit = false;
            this.toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (213)))), ((int) (((byte) (228)))), ((int) (((byte) (242)))));
            this.toolbarUserControl1.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("toolbarUserControl1.BackgroundImage")));
            this.toolbarUserControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbarUserControl1.CancelButtonEnabled = false;
            this.toolbarUserControl1.CancelButtonVisible = false;
            this.toolbarUserControl1.DeleteButtonEnabled = true;
            this.toolbarUserControl1.DeleteButtonVisible = true;
            this.toolbarUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarUserControl1.EditButtonEnabled = true;
            this.toolbarUserControl1.EditButtonVisible = true;
            this.toolbarUserControl1.ExitButtonVisible = true;
            this.toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (178)));
            this.toolbarUserControl1.FullScreenButtonVisible = true;
            this.toolbarUserControl1.HelpButtonVisible = true;
            this.toolbarUserControl1.Location = new System.Drawing.Point(0, 0);
            this.toolbarUserControl1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbarUserControl1.Name = "toolbarUserControl1";
            this.toolbarUserControl1.NewButtonEnabled = true;
            this.toolbarUserControl1.NewButtonVisible = true;
            this.toolbarUserControl1.PrintButtonVisible = false;
            this.toolbarUserControl1.PrintToolTipText = "چاپ";
            this.toolbarUserControl1.RaiseLoadEvent = true;
            this.toolbarUserControl1.RefreshButtonEnabled = true;
            this.toolbarUserControl1.RefreshButtonVisible = true;
            this.toolbarUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarUserControl1.SaveAndPrintButtonEnabled = true;
            this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
            this.toolbarUserControl1.SaveButtonEnabled = true;
            this.toolbarUserControl1.SaveButtonVisible = true;
            this.toolbarUserControl1.SearchButtonVisible = false;
            this.toolbarUserControl1.SettingsButtonVisible = false;
            this.toolbarUserControl1.ShortCutButtonVisible = true;
            this.toolbarUserControl1.Size = new System.Drawing.Size(492, 37);
            this.toolbarUserControl1.TabIndex = 0;
            this.toolbarUserControl1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbarUserControl1_NewButtonClick);
            this.toolbarUserControl1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbarUserControl1_EditButtonClick);
            this.toolbarUserControl1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbarUserControl1_DeleteButtonClick);
            this.toolbarUserControl1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbarUserControl1_SaveButtonClick);
            this.toolbarUserControl1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbarUserControl1_RefreshButtonClick);
            this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtCancel);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtPony);
            this.panel1.Controls.Add(this.extendedGridEXView1);
            this.panel1.Controls.Add(this.txtOpenInvoice);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 448);
            this.panel1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(422, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "انصراف: ";
            // 
            // txtCancel
            // 
            this.txtCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCancel.ChangeFocusOnEnter = true;
            this.txtCancel.IsEnglishBox = false;
            this.txtCancel.IsForce = true;
            this.txtCancel.Location = new System.Drawing.Point(40, 76);
            this.txtCancel.Name = "txtCancel";
            this.txtCancel.Property = null;
            this.txtCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCancel.Size = new System.Drawing.Size(376, 24);
            this.txtCancel.TabIndex = 2;
            this.txtCancel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCancel_KeyPress);
            // 
            // BarcodeScanerIDCartsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 485);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbarUserControl1);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (178)));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "BarcodeScanerIDCartsForm";
            this.Text = "ثبت مشخصات کارت های فاکتور فروش";
            this.Activated += new System.EventHandler(this.BarcodeScanerIDCartsForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BarcodeScanerIDCartsForm_FormClosed);
            this.Load += new System.EventHandler(this.BarcodeScanerIDCartsForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private UserControls.Engin.MyTextBoxUserControl txtOpenInvoice;
        private UserControls.Engin.MyTextBoxUserControl txtPony;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbarUserControl1;
        private System.Windows.Forms.Panel panel1;
        private UserControls.Engin.MyTextBoxUserControl txtCancel;
        private System.Windows.Forms.Label label2;

    }
}
