/*
 * Lets the user choose which string-type good property is used as the good's name when printing.
 * Load adds one radio button per property, each tagged with its Property object. The button
 * matching the saved GlobalSettingsClass.PropGoodNameForPrint starts checked. Checking a button
 * records its property in _selectedProp, and OK writes that property's ID back to the global
 * setting.
 */
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValvoTo.Forms.Engin
{
    public class SelectPropForm : ValvoTo.Forms.Global.ForInheritForm
    {
        /// <summary>
        /// The property from the radio button that last raised CheckedChanged. It stays null until
        /// some button raises that event.
        /// </summary>
        private ValvoTo.Classes.Goods.Property _selectedProp;
        private IContainer components;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private System.Windows.Forms.Panel panel1;

        public SelectPropForm()
        {
            this.InitializeComponent();
        }

        private void SelectPropForm_Load(object sender, EventArgs e)
        {
            foreach (ValvoTo.Classes.Goods.Property p in ValvoTo.Classes.Goods.Property.GetAllStringTypeProps())
            {
                RadioButton rdo = new RadioButton();
                rdo.Dock = DockStyle.Top;
                rdo.Text = p.PropertyName;
                rdo.Tag = p;
                rdo.CheckedChanged += new EventHandler(this.Rdo_CheckedChanged);
                this.panel1.Controls.Add(rdo);
                // The handler is attached before Checked is set, so checking the saved property
                // here raises CheckedChanged and fills _selectedProp. Because of that, pressing OK
                // at once keeps the current setting.
                if (GlobalSettingsClass.PropGoodNameForPrint == p.PropertyID)
                {
                    rdo.Checked = true;
                }
            }
        }

        private void Rdo_CheckedChanged(object sender, EventArgs e)
        {
            // The Tag always holds the Property set in Load. The handler does not test Checked, so
            // the value comes from whichever button raised the event.
            this._selectedProp = (sender as RadioButton).Tag as ValvoTo.Classes.Goods.Property;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With nothing recorded, OK does nothing and the form stays open.
            if (this._selectedProp != null)
            {
                GlobalSettingsClass.PropGoodNameForPrint = this._selectedProp.PropertyID;
                base.Close();
            }
        }
        /// <summary>
        /// This button is also the form's CancelButton, so Escape triggers it. Closing through it
        /// leaves the global setting unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            base.SuspendLayout();
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(86, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(187, 339);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(25, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(318, 306);
            this.panel1.TabIndex = 6;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(369, 379);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Name = "SelectPropForm";
            this.Text = "انتخاب ویژگی";
            base.Load += new System.EventHandler(this.SelectPropForm_Load);
            base.ResumeLayout(false);
        }
    }
}
