using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using ValvoTo.UserControls.Engin;

namespace ValvoTo.Forms.Engin
{
	partial class GoodSettingsForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnCoding = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnEditLists = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnUniqueGoodByProp = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnPropDefaultValues = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
			this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
			this.btnCancel.Location = new System.Drawing.Point(132, 299);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(95, 30);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "خروج";
			this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// btnCoding
			// 
			this.btnCoding.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnCoding.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnCoding.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnCoding.ImageSize = new System.Drawing.Size(24, 24);
			this.btnCoding.Location = new System.Drawing.Point(42, 191);
			this.btnCoding.Name = "btnCoding";
			this.btnCoding.Size = new System.Drawing.Size(274, 47);
			this.btnCoding.TabIndex = 6;
			this.btnCoding.Text = "تنظیمات کدینگ";
			this.btnCoding.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnCoding.Click += new System.EventHandler(this.btnCoding_Click);
			// 
			// btnEditLists
			// 
			this.btnEditLists.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnEditLists.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnEditLists.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnEditLists.ImageSize = new System.Drawing.Size(24, 24);
			this.btnEditLists.Location = new System.Drawing.Point(42, 85);
			this.btnEditLists.Name = "btnEditLists";
			this.btnEditLists.Size = new System.Drawing.Size(274, 47);
			this.btnEditLists.TabIndex = 5;
			this.btnEditLists.Text = "ویرایش لیستهای متصل به ویژگی ها";
			this.btnEditLists.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnEditLists.Click += new System.EventHandler(this.btnEditRefrences_Click);
			// 
			// btnUniqueGoodByProp
			// 
			this.btnUniqueGoodByProp.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnUniqueGoodByProp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnUniqueGoodByProp.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnUniqueGoodByProp.ImageSize = new System.Drawing.Size(24, 24);
			this.btnUniqueGoodByProp.Location = new System.Drawing.Point(42, 138);
			this.btnUniqueGoodByProp.Name = "btnUniqueGoodByProp";
			this.btnUniqueGoodByProp.Size = new System.Drawing.Size(274, 47);
			this.btnUniqueGoodByProp.TabIndex = 7;
			this.btnUniqueGoodByProp.Text = "تعیین کالای یکتا بر اساس ویژگی";
			this.btnUniqueGoodByProp.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnUniqueGoodByProp.Click += new System.EventHandler(this.btnUniqueGoodByProp_Click);
			// 
			// btnPropDefaultValues
			// 
			this.btnPropDefaultValues.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnPropDefaultValues.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnPropDefaultValues.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnPropDefaultValues.ImageSize = new System.Drawing.Size(24, 24);
			this.btnPropDefaultValues.Location = new System.Drawing.Point(42, 32);
			this.btnPropDefaultValues.Name = "btnPropDefaultValues";
			this.btnPropDefaultValues.Size = new System.Drawing.Size(274, 47);
			this.btnPropDefaultValues.TabIndex = 8;
			this.btnPropDefaultValues.Text = "مقادیر پیش فرض ویژگی ها";
			this.btnPropDefaultValues.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnPropDefaultValues.Click += new System.EventHandler(this.btnPropDefaultValues_Click);
			// 
			// GoodSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(358, 342);
			this.Controls.Add(this.btnPropDefaultValues);
			this.Controls.Add(this.btnUniqueGoodByProp);
			this.Controls.Add(this.btnCoding);
			this.Controls.Add(this.btnEditLists);
			this.Controls.Add(this.btnCancel);
			this.Name = "GoodSettingsForm";
			this.Text = "تنظیمات کالا";
			this.ResumeLayout(false);
		}
		private MyJanusButtonUserControl btnCancel;
		private MyJanusButtonUserControl btnCoding;
		private MyJanusButtonUserControl btnEditLists;
		private MyJanusButtonUserControl btnUniqueGoodByProp;
		private MyJanusButtonUserControl btnPropDefaultValues;
	}
}
