/*
 * Lets the user view and change the sale discount model and how property-based discounts are
 * measured, both held as static values on SaleSettingsClass. On load the form copies those values
 * into the radio buttons. The OK handler checks the update permission, writes the checked options
 * back, reports success and closes. The percent/rial choice sits in a panel that is enabled only
 * while the good-property option is checked.
 */
using System;
using System.ComponentModel;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using Janus.Windows.EditControls;
using MyMessageBoxNamespace;
using RV2;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;

namespace ValvoTo.Forms.DiscountTables;

public class DiscountSettingForm : ForInheritForm
{
	private IContainer components = null;

	private UIRadioButton rdoCustomerGroup;

	private UIRadioButton rdoSaleInvoice;

	private UIRadioButton rdoGoodGroup;

	private UserControls.Engin.MyJanusButtonUserControl btnCancel;

	private UserControls.Engin.MyJanusButtonUserControl btnOk;

	private UIRadioButton rdoNone;

	private UIRadioButton rdoGoodProperty;

	private UIRadioButton rdoPercent;

	private UIRadioButton rdoRial;

	private System.Windows.Forms.Panel panel1;

	public DiscountSettingForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Copies the stored settings into the radios. When Maduls.Discount is false, the
	/// customer-group, invoice and good-group options are disabled, yet one of them can still show
	/// as checked if it is the stored model. Any PropDiscountModel other than Percent shows as
	/// Rial.
	/// </summary>
	private void DiscountSettingForm_Load(object sender, EventArgs e)
	{
		if (!Maduls.Discount)
		{
			rdoGoodGroup.Enabled = (rdoSaleInvoice.Enabled = (rdoCustomerGroup.Enabled = false));
		}
		if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.None)
		{
			rdoNone.Checked = true;
		}
		if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.CustomerGroup)
		{
			rdoCustomerGroup.Checked = true;
		}
		if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.GoodGroup)
		{
			rdoGoodGroup.Checked = true;
		}
		if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.SaleInvoice)
		{
			rdoSaleInvoice.Checked = true;
		}
		if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.GoodProperty)
		{
			rdoGoodProperty.Checked = true;
		}
		if (SaleSettingsClass.PropDiscountModel == SaleSettingsClass.PropDiscountModelEnum.Percent)
		{
			rdoPercent.Checked = true;
		}
		else
		{
			rdoRial.Checked = true;
		}
	}

	private void btnOk_Click(object sender, EventArgs e)
	{
		// A denied permission returns before anything is written, so the form stays open with the
		// user's choices.
		if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DiscountTableSettings, UserAllowsEnum.AllowUpdate, "تنظیمات جدول تخفیفات"))
		{
			return;
		}
		// If no model radio is checked, DiscountModel keeps its previous value.
		if (rdoNone.Checked)
		{
			SaleSettingsClass.DiscountModel = SaleSettingsClass.DiscountModelEnum.None;
		}
		if (rdoCustomerGroup.Checked)
		{
			SaleSettingsClass.DiscountModel = SaleSettingsClass.DiscountModelEnum.CustomerGroup;
		}
		if (rdoGoodGroup.Checked)
		{
			SaleSettingsClass.DiscountModel = SaleSettingsClass.DiscountModelEnum.GoodGroup;
		}
		if (rdoSaleInvoice.Checked)
		{
			SaleSettingsClass.DiscountModel = SaleSettingsClass.DiscountModelEnum.SaleInvoice;
		}
		if (rdoGoodProperty.Checked)
		{
			SaleSettingsClass.DiscountModel = SaleSettingsClass.DiscountModelEnum.GoodProperty;
		}
		if (rdoPercent.Checked)
		{
			SaleSettingsClass.PropDiscountModel = SaleSettingsClass.PropDiscountModelEnum.Percent;
		}
		else
		{
			SaleSettingsClass.PropDiscountModel = SaleSettingsClass.PropDiscountModelEnum.Rial;
		}
		MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "تنظیمات", MyMessageBoxIcon.Information);
		Close();
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// panel1 starts disabled in InitializeComponent, so this handler is what makes the
	/// percent/rial choice editable.
	/// </summary>
	private void rdoGoodProperty_CheckedChanged(object sender, EventArgs e)
	{
		panel1.Enabled = rdoGoodProperty.Checked;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Through AcceptButton, Enter runs the btnOk handler and saves, and through CancelButton,
	/// Escape closes the form without saving.
	/// </summary>
	private void InitializeComponent()
	{
		this.rdoCustomerGroup = new Janus.Windows.EditControls.UIRadioButton();
		this.rdoSaleInvoice = new Janus.Windows.EditControls.UIRadioButton();
		this.rdoGoodGroup = new Janus.Windows.EditControls.UIRadioButton();
		this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
		this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
		this.rdoNone = new Janus.Windows.EditControls.UIRadioButton();
		this.rdoGoodProperty = new Janus.Windows.EditControls.UIRadioButton();
		this.rdoPercent = new Janus.Windows.EditControls.UIRadioButton();
		this.rdoRial = new Janus.Windows.EditControls.UIRadioButton();
		this.panel1 = new System.Windows.Forms.Panel();
		this.panel1.SuspendLayout();
		base.SuspendLayout();
		this.rdoCustomerGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.rdoCustomerGroup.Location = new System.Drawing.Point(96, 58);
		this.rdoCustomerGroup.Name = "rdoCustomerGroup";
		this.rdoCustomerGroup.Size = new System.Drawing.Size(233, 23);
		this.rdoCustomerGroup.TabIndex = 1;
		this.rdoCustomerGroup.Text = "نسبت به گروه مشتریان";
		this.rdoSaleInvoice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.rdoSaleInvoice.Location = new System.Drawing.Point(72, 124);
		this.rdoSaleInvoice.Name = "rdoSaleInvoice";
		this.rdoSaleInvoice.Size = new System.Drawing.Size(257, 23);
		this.rdoSaleInvoice.TabIndex = 3;
		this.rdoSaleInvoice.Text = "نسبت به مبلغ خرید";
		this.rdoGoodGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.rdoGoodGroup.Location = new System.Drawing.Point(96, 91);
		this.rdoGoodGroup.Name = "rdoGoodGroup";
		this.rdoGoodGroup.Size = new System.Drawing.Size(233, 23);
		this.rdoGoodGroup.TabIndex = 2;
		this.rdoGoodGroup.Text = "نسبت به گروه کالا";
		this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Image = ValvoTo.Properties.Resources.Exit;
		this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
		this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
		this.btnCancel.Location = new System.Drawing.Point(94, 260);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(95, 30);
		this.btnCancel.TabIndex = 6;
		this.btnCancel.Text = "خروج";
		this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
		this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
		this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.btnOk.Image = ValvoTo.Properties.Resources.OK;
		this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
		this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
		this.btnOk.Location = new System.Drawing.Point(195, 260);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(95, 30);
		this.btnOk.TabIndex = 5;
		this.btnOk.Text = "تایید";
		this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
		this.btnOk.Click += new System.EventHandler(btnOk_Click);
		this.rdoNone.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.rdoNone.Location = new System.Drawing.Point(96, 25);
		this.rdoNone.Name = "rdoNone";
		this.rdoNone.Size = new System.Drawing.Size(233, 23);
		this.rdoNone.TabIndex = 0;
		this.rdoNone.Text = "هیچکدام";
		this.rdoGoodProperty.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.rdoGoodProperty.Location = new System.Drawing.Point(72, 157);
		this.rdoGoodProperty.Name = "rdoGoodProperty";
		this.rdoGoodProperty.Size = new System.Drawing.Size(257, 23);
		this.rdoGoodProperty.TabIndex = 4;
		this.rdoGoodProperty.Text = "نسبت به ویژگی کالا";
		this.rdoGoodProperty.CheckedChanged += new System.EventHandler(rdoGoodProperty_CheckedChanged);
		this.rdoPercent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.rdoPercent.Checked = true;
		this.rdoPercent.Location = new System.Drawing.Point(95, 3);
		this.rdoPercent.Name = "rdoPercent";
		this.rdoPercent.Size = new System.Drawing.Size(148, 23);
		this.rdoPercent.TabIndex = 7;
		this.rdoPercent.TabStop = true;
		this.rdoPercent.Text = "درصد";
		this.rdoRial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.rdoRial.Location = new System.Drawing.Point(95, 32);
		this.rdoRial.Name = "rdoRial";
		this.rdoRial.Size = new System.Drawing.Size(148, 23);
		this.rdoRial.TabIndex = 8;
		this.rdoRial.Text = "ریال";
		this.panel1.Controls.Add(this.rdoRial);
		this.panel1.Controls.Add(this.rdoPercent);
		this.panel1.Enabled = false;
		this.panel1.Location = new System.Drawing.Point(47, 183);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(256, 58);
		this.panel1.TabIndex = 9;
		base.AcceptButton = this.btnOk;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this.btnCancel;
		base.ClientSize = new System.Drawing.Size(385, 320);
		base.Controls.Add(this.panel1);
		base.Controls.Add(this.rdoGoodProperty);
		base.Controls.Add(this.rdoNone);
		base.Controls.Add(this.btnCancel);
		base.Controls.Add(this.btnOk);
		base.Controls.Add(this.rdoGoodGroup);
		base.Controls.Add(this.rdoSaleInvoice);
		base.Controls.Add(this.rdoCustomerGroup);
		base.Name = "DiscountSettingForm";
		this.Text = "تنظیمات جدول تخفیفات";
		base.Load += new System.EventHandler(DiscountSettingForm_Load);
		this.panel1.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
