namespace ValvoTo.Forms.Buy
{
    partial class CompareBuyPriceForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareBuyPriceForm));
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.txtGoodName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.btnShowPartOfName = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnShowGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.SuspendLayout();
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(177, 46);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(571, 78);
            this.goodTextBoxUserControl1.TabIndex = 11;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // txtGoodName
            // 
            this.txtGoodName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGoodName.ChangeFocusOnEnter = true;
            this.txtGoodName.IsEnglishBox = false;
            this.txtGoodName.IsForce = false;
            this.txtGoodName.Location = new System.Drawing.Point(206, 9);
            this.txtGoodName.Name = "txtGoodName";
            this.txtGoodName.Property = null;
            this.txtGoodName.Size = new System.Drawing.Size(461, 21);
            this.txtGoodName.TabIndex = 12;
            this.txtGoodName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGoodName_KeyPress);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(670, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "نام کالا شامل:";
            // 
            // btnShowPartOfName
            // 
            this.btnShowPartOfName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowPartOfName.Image = ValvoTo.Properties.Resources.Eye;
            this.btnShowPartOfName.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShowPartOfName.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShowPartOfName.Location = new System.Drawing.Point(35, 7);
            this.btnShowPartOfName.Name = "btnShowPartOfName";
            this.btnShowPartOfName.Size = new System.Drawing.Size(104, 25);
            this.btnShowPartOfName.TabIndex = 13;
            this.btnShowPartOfName.Text = "نمایش";
            this.btnShowPartOfName.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShowPartOfName.Click += new System.EventHandler(this.btnShowPartOfName_Click);
            // 
            // btnShowGood
            // 
            this.btnShowGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowGood.Image = ValvoTo.Properties.Resources.Eye;
            this.btnShowGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShowGood.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShowGood.Location = new System.Drawing.Point(35, 46);
            this.btnShowGood.Name = "btnShowGood";
            this.btnShowGood.Size = new System.Drawing.Size(104, 25);
            this.btnShowGood.TabIndex = 15;
            this.btnShowGood.Text = "نمایش";
            this.btnShowGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShowGood.Click += new System.EventHandler(this.btnShowGood_Click);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(1, 119);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(761, 270);
            this.extendedGridEXView1.TabIndex = 16;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // CompareBuyPriceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 390);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.btnShowGood);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnShowPartOfName);
            this.Controls.Add(this.goodTextBoxUserControl1);
            this.Controls.Add(this.txtGoodName);
            this.Name = "CompareBuyPriceForm";
            this.Text = "مقایسه قیمت خرید کالاها";
            this.Load += new System.EventHandler(this.CompareBuyPriceForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtGoodName;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShowPartOfName;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShowGood;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
    }
}
