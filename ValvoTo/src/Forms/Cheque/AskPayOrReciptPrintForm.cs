/*
 * Asks in a small modal dialog which of two receipt kinds to print, and hands the choice back
 * through ReciptPrint. The caller shows it with ShowDialog, checks for DialogResult.OK, and only
 * then reads ReciptPrint, because Cancel leaves that property as it was.
 */
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.UserControls.Engin;
using Janus.Windows.EditControls;
using MyMessageBoxNamespace;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValvoTo.Forms.Cheque;

/// <summary>
/// ReciptPrint is written only when OK is pressed. On Cancel it keeps whatever value it had before,
/// false unless the caller set it.
/// </summary>
public class AskPayOrReciptPrintForm : ValvoTo.Forms.Global.ForInheritForm
{
    private IContainer components;

    private MyRadioButtonUserControl rdoReciptPrint;

    private MyRadioButtonUserControl rdoPayPrint;

    private MyJanusButtonUserControl btnCancel;

    private MyJanusButtonUserControl btnOk;

    /// <summary>
    /// True stands for the received-payment receipt, false for the payment receipt.
    /// </summary>
    public bool ReciptPrint { get; set; }

    public AskPayOrReciptPrintForm()
    {
        InitializeComponent();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        // The received-payment option starts checked, so pressing OK without touching the radios
        // yields true.
        if (rdoReciptPrint.Checked)
        {
            ReciptPrint = true;
        }
        else
        {
            ReciptPrint = false;
        }
        // btnOk has no DialogResult of its own, so this assignment is what makes ShowDialog return
        // OK.
        base.DialogResult = DialogResult.OK;
        Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.Cancel;
        Close();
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
    /// AcceptButton lets Enter run btnOk_Click, so the default selection can be confirmed from the
    /// keyboard, and CancelButton lets Escape close the dialog with Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        rdoReciptPrint = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
        rdoPayPrint = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
        btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
        btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
        SuspendLayout();
        rdoReciptPrint.AutoSize = true;
        rdoReciptPrint.Checked = true;
        rdoReciptPrint.Location = new System.Drawing.Point(112, 25);
        rdoReciptPrint.Name = "rdoReciptPrint";
        rdoReciptPrint.Size = new System.Drawing.Size(83, 17);
        rdoReciptPrint.TabIndex = 0;
        rdoReciptPrint.TabStop = true;
        rdoReciptPrint.Text = "رسید دریافت";
        rdoReciptPrint.UseVisualStyleBackColor = true;
        rdoPayPrint.AutoSize = true;
        rdoPayPrint.Location = new System.Drawing.Point(109, 66);
        rdoPayPrint.Name = "rdoPayPrint";
        rdoPayPrint.Size = new System.Drawing.Size(86, 17);
        rdoPayPrint.TabIndex = 1;
        rdoPayPrint.Text = "رسید پرداخت";
        rdoPayPrint.UseVisualStyleBackColor = true;
        btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Image = ValvoTo.Properties.Resources.Exit;
        btnCancel.ImageHorizontalAlignment = ImageHorizontalAlignment.Right;
        btnCancel.ImageSize = new System.Drawing.Size(24, 24);
        btnCancel.Location = new System.Drawing.Point(19, 110);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(95, 30);
        btnCancel.TabIndex = 3;
        btnCancel.Text = "خروج";
        btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
        btnCancel.Click += new System.EventHandler(btnCancel_Click);
        btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnOk.Image = ValvoTo.Properties.Resources.OK;
        btnOk.ImageHorizontalAlignment = ImageHorizontalAlignment.Right;
        btnOk.ImageSize = new System.Drawing.Size(24, 24);
        btnOk.Location = new System.Drawing.Point(120, 110);
        btnOk.Name = "btnOk";
        btnOk.Size = new System.Drawing.Size(95, 30);
        btnOk.TabIndex = 2;
        btnOk.Text = "تایید";
        btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
        btnOk.Click += new System.EventHandler(btnOk_Click);
        base.AcceptButton = btnOk;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.CancelButton = btnCancel;
        base.ClientSize = new System.Drawing.Size(235, 164);
        base.Controls.Add(btnCancel);
        base.Controls.Add(btnOk);
        base.Controls.Add(rdoPayPrint);
        base.Controls.Add(rdoReciptPrint);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        base.Name = "AskPayOrReciptPrintForm";
        Text = "چاپ رسید";
        ResumeLayout(performLayout: false);
        PerformLayout();
    }
}
