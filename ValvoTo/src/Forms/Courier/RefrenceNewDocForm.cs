/*
 * Assigns a sale document, looked up by its number, to one courier. The OK handler turns the
 * number into a sale header ID and payable amount. It refuses the document if any courier record
 * already references that header; otherwise it inserts a courier record carrying the amount and
 * closes.
 */
using ValvoTo.Classes.Courier;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.UserControls.Engin;
using System;
using System.Data;
using System.Windows.Forms;

namespace ValvoTo.Forms.Courier;

public class RefrenceNewDocForm : ValvoTo.Forms.Global.ForInheritForm
{
    /// <summary>
    /// Courier the chosen document is assigned to; set once in the constructor.
    /// </summary>
    private Guid _courierID;

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label lblClassName;

    private MyNumberEditBoxUserControl nebDocNumber;

    private MyJanusButtonUserControl btnCancel;

    private MyJanusButtonUserControl btnOk;

    public RefrenceNewDocForm(Guid courierID)
    {
        InitializeComponent();
        _courierID = courierID;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        Guid saleHeaderID = Guid.Empty;
        long payableAmount = 0L;
        // Both ref values keep their starting defaults unless the lookup fills them, so an empty
        // ID after the call is treated as not found.
        ValvoTo.Classes.Sale.SaleHeaderDocClass.GetDocIDAndPaybleAmountByDocNumber((long)nebDocNumber.Value, ref saleHeaderID, ref payableAmount);
        if (saleHeaderID != Guid.Empty)
        {
            DataTable dataTable = CourierDocsClass.GetDocBySaleHeaderID(saleHeaderID);
            // Any existing row means the document is already taken and nothing is inserted; a null
            // or empty table lets insertion go ahead.
            if (dataTable != null && dataTable.Rows.Count != 0)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("این سند متعلق به پیک دیگری میباشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                return;
            }
            ValvoTo.Classes.Global.MethodReturn methodReturn = CourierDocsClass.Insert(_courierID, saleHeaderID, payableAmount);
            // Only success closes the dialog; on failure it stays open so another number can be
            // tried.
            if (methodReturn.WorkProperly)
            {
                Close();
            }
            else if (methodReturn.Message != string.Empty)
            {
                MyMessageBoxNamespace.MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
            else
            {
                MyMessageBoxNamespace.MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }
        else
        {
            MyMessageBoxNamespace.MyMessageBox.Show("شماره سند نادرست است", "جستجوی سند", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
        }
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
    /// btnOk has no DialogResult, so it closes the form only through Close in its handler, while
    /// btnCancel closes it with DialogResult.Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        lblClassName = new System.Windows.Forms.Label();
        nebDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
        btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
        btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
        SuspendLayout();
        lblClassName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        lblClassName.AutoSize = true;
        lblClassName.Location = new System.Drawing.Point(310, 32);
        lblClassName.Name = "lblClassName";
        lblClassName.Size = new System.Drawing.Size(65, 13);
        lblClassName.TabIndex = 22;
        lblClassName.Text = "شماره سند:";
        nebDocNumber.AllowDot = false;
        nebDocNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        nebDocNumber.IsForce = true;
        nebDocNumber.IsNumber = true;
        nebDocNumber.IsPhone = false;
        nebDocNumber.Location = new System.Drawing.Point(39, 29);
        nebDocNumber.MaxLength = 255;
        nebDocNumber.Name = "nebDocNumber";
        nebDocNumber.Property = null;
        nebDocNumber.RaiseEvent = true;
        nebDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        nebDocNumber.Size = new System.Drawing.Size(265, 21);
        nebDocNumber.TabIndex = 0;
        nebDocNumber.Text = "0";
        nebDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        nebDocNumber.Value = new decimal(new int[4]);
        btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.Image = ValvoTo.Properties.Resources.Cancel;
        btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
        btnCancel.ImageSize = new System.Drawing.Size(24, 24);
        btnCancel.Location = new System.Drawing.Point(39, 75);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(95, 30);
        btnCancel.TabIndex = 2;
        btnCancel.Text = "انصراف";
        btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
        btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        btnOk.Image = ValvoTo.Properties.Resources.OK;
        btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
        btnOk.ImageSize = new System.Drawing.Size(24, 24);
        btnOk.Location = new System.Drawing.Point(140, 75);
        btnOk.Name = "btnOk";
        btnOk.Size = new System.Drawing.Size(95, 30);
        btnOk.TabIndex = 1;
        btnOk.Text = "تایید";
        btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
        btnOk.Click += new System.EventHandler(btnOk_Click);
        base.AcceptButton = btnOk;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.CancelButton = btnCancel;
        base.ClientSize = new System.Drawing.Size(387, 117);
        base.Controls.Add(lblClassName);
        base.Controls.Add(nebDocNumber);
        base.Controls.Add(btnCancel);
        base.Controls.Add(btnOk);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        base.Name = "RefrenceNewDocForm";
        Text = "ارجای فاکتور جدید";
        ResumeLayout(performLayout: false);
        PerformLayout();
    }
}
