/*
 * A dialog for choosing the counterparty a cheque is paid to. The user can pick from the list box,
 * or type a numeric code and press Enter. Both paths end in txtCS_SelectedItem, which fills the
 * account balance and the balance plus outstanding cheques. OK closes with DialogResult.OK only
 * once an ID is selected, so callers read CSID after ShowDialog. The _bRaiseEvents flag stops that
 * handler from re-running while it rewrites the other controls.
 */
namespace ValvoTo.Forms.Cheque;

public class SelectCSForm : ValvoTo.Forms.Global.ForInheritForm
{
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// showPersonel is forwarded to the list box, which decides whether personnel appear in its
    /// search.
    /// </summary>
    public SelectCSForm(bool showPersonel)
    { InitializeComponent(); txtCS.SearchPersonel = showPersonel; }

    /// <summary>
    /// Guid.Empty until something is selected; txtCS_SelectedItem resets it to Empty when it
    /// receives an empty ID.
    /// </summary>
    public System.Guid CSID => txtCS.SelectedID;

    private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
    private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
    private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderAccount;
    private System.Windows.Forms.Label lblReminderState;
    private System.Windows.Forms.Label label18;
    private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCSCode;
    private System.Windows.Forms.Label label14;
    private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderAccountWithCheque;
    private System.Windows.Forms.Label lblReminderStateWithCheque;
    private System.Windows.Forms.Label label2;
    private ValvoTo.UserControls.Global.ListTextBoxUserControl txtCS;

    private void ChequeVosolForm_Load(object sender, System.EventArgs e)
    { txtCS.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.CS; }

    private void btnOk_Click(object sender, System.EventArgs e)
    {
        // Keeps the dialog open with a warning instead of returning OK with an empty ID.
        if (txtCS.SelectedID == System.Guid.Empty)
        {
            MyMessageBoxNamespace.MyMessageBox.Show(
                "لطفا طرف حسابی که چک را به آن پرداخت میکنید انتخاب نمایید",
                "طرف حساب نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
            return;
        }
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
        Close();
    }

    private void nebCSCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        // Only Enter triggers the lookup. Customer codes are tried first, and supplier codes are
        // tried only when no customer matches.
        if (e.KeyChar == '\r')
        {
            System.Guid id = ValvoTo.Classes.CS.CSClass.GetCustomerID((long)nebCSCode.Value);
            if (id == System.Guid.Empty)
                id = ValvoTo.Classes.CS.CSClass.GetSupplierID((long)nebCSCode.Value);

            if (id != System.Guid.Empty)
            {
                txtCS.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.CS;
                txtCS.SelectedID = id;
                txtCS.Text = ValvoTo.Classes.CS.CSClass.GetCSName(id);
                // Routes through the same handler as a list selection, so both entry paths fill
                // the balance fields identically.
                txtCS_SelectedItem(id, nebCSCode.Text);
            }
            else
            {
                // An unknown code clears the selection and resets both balances and states to
                // their initial "0" / "---".
                txtCS.SelectedID = System.Guid.Empty;
                txtCS.Text = string.Empty;
                nebReminderAccount.Value = nebReminderAccountWithCheque.Value = 0;
                lblReminderState.Text = lblReminderStateWithCheque.Text = "---";
            }
        }
    }

    /// <summary>
    /// Re-entrancy guard shared by the selection handler; true whenever the handler is not running.
    /// </summary>
    private bool _bRaiseEvents = true;

    private void txtCS_SelectedItem(System.Guid id, string code)
    {
        if (!_bRaiseEvents) return;
        _bRaiseEvents = false;

        if (id != System.Guid.Empty)
        {
            long balance = 0;
            string state = string.Empty;
            ValvoTo.Classes.Moein.MoeinClass.GetReminderAccount(DBTables.CS, id, ref balance, ref state, false);
            // Only the magnitude is shown; the debtor/creditor sense comes from the state text.
            nebReminderAccount.Text = System.Math.Abs(balance).ToString();
            lblReminderState.Text = state;

            long cheque = ValvoTo.Classes.CS.CSClass.Get_GetChequeAmount(id);
            // A negative balance is clamped to zero before adding cheques. Example: balance -500
            // with 2000 in cheques gives 0 + 2000 = 2000, shown as Debtor; balance 300 with 200
            // gives 500. With the clamp, the Creditor branch is reached only when the cheque
            // amount is negative.
            if (balance < 0) balance = 0;
            long totalWithCheque = balance + cheque;
            nebReminderAccountWithCheque.Text = System.Math.Abs(totalWithCheque).ToString();

            if (totalWithCheque < 0)
                lblReminderStateWithCheque.Text = ValvoTo.Properties.MyStrings.Default.Creditor;
            else if (totalWithCheque == 0)
                lblReminderStateWithCheque.Text = ValvoTo.Properties.MyStrings.Default.Settle;
            else
                lblReminderStateWithCheque.Text = ValvoTo.Properties.MyStrings.Default.Debtor;

            // Mirrors the code into the code box so it matches the chosen counterparty.
            nebCSCode.Text = code;
        }
        else
        {
            // An empty ID clears every dependent field, including the code box.
            txtCS.SelectedID = System.Guid.Empty;
            nebReminderAccount.Value = nebReminderAccountWithCheque.Value = 0;
            lblReminderState.Text = lblReminderStateWithCheque.Text = "---";
            nebCSCode.Text = string.Empty;
        }

        _bRaiseEvents = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
        btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
        nebReminderAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
        lblReminderState = new System.Windows.Forms.Label();
        label18 = new System.Windows.Forms.Label();
        nebCSCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
        label14 = new System.Windows.Forms.Label();
        nebReminderAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
        lblReminderStateWithCheque = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        txtCS = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
        SuspendLayout();

        // btnCancel
        btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.Image = ValvoTo.Properties.Resources.Cancel;
        btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
        btnCancel.ImageSize = new System.Drawing.Size(24, 24);
        btnCancel.Location = new System.Drawing.Point(168, 242);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(95, 30);
        btnCancel.TabIndex = 5;
        btnCancel.Text = "انصراف";
        btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
        btnCancel.Click += btnCancel_Click;

        // btnOk
        btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        btnOk.Image = ValvoTo.Properties.Resources.OK;
        btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
        btnOk.ImageSize = new System.Drawing.Size(24, 24);
        btnOk.Location = new System.Drawing.Point(269, 242);
        btnOk.Name = "btnOk";
        btnOk.Size = new System.Drawing.Size(95, 30);
        btnOk.TabIndex = 4;
        btnOk.Text = "تایید";
        btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
        btnOk.Click += btnOk_Click;

        // nebReminderAccount
        nebReminderAccount.AllowDot = false;
        nebReminderAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        nebReminderAccount.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
        nebReminderAccount.IsForce = false;
        nebReminderAccount.IsNumber = false;
        nebReminderAccount.IsPhone = false;
        nebReminderAccount.Location = new System.Drawing.Point(262, 42);
        nebReminderAccount.MaxLength = 30;
        nebReminderAccount.Name = "nebReminderAccount";
        nebReminderAccount.Property = null;
        nebReminderAccount.RaiseEvent = true;
        nebReminderAccount.ReadOnly = true;
        nebReminderAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        nebReminderAccount.Size = new System.Drawing.Size(176, 21);
        nebReminderAccount.TabIndex = 2;
        nebReminderAccount.Text = "0";
        nebReminderAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        nebReminderAccount.Value = 0;

        // lblReminderState
        lblReminderState.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        lblReminderState.Location = new System.Drawing.Point(185, 46);
        lblReminderState.Name = "lblReminderState";
        lblReminderState.Size = new System.Drawing.Size(71, 15);
        lblReminderState.TabIndex = 54;
        lblReminderState.Text = "---";

        // label18 (مانده حساب:)
        label18.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label18.AutoSize = true;
        label18.Location = new System.Drawing.Point(444, 46);
        label18.Name = "label18";
        label18.Size = new System.Drawing.Size(68, 13);
        label18.TabIndex = 53;
        label18.Text = "مانده حساب:";

        // nebCSCode
        nebCSCode.AllowDot = false;
        nebCSCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        nebCSCode.IsForce = false;
        nebCSCode.IsNumber = true;
        nebCSCode.IsPhone = false;
        nebCSCode.Location = new System.Drawing.Point(372, 15);
        nebCSCode.MaxLength = 30;
        nebCSCode.Name = "nebCSCode";
        nebCSCode.Property = null;
        nebCSCode.RaiseEvent = true;
        nebCSCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        nebCSCode.Size = new System.Drawing.Size(66, 21);
        nebCSCode.TabIndex = 0;
        nebCSCode.Text = "0";
        nebCSCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        nebCSCode.Value = 0;
        nebCSCode.KeyPress += nebCSCode_KeyPress;

        // label14 (طرف حساب:)
        label14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label14.AutoSize = true;
        label14.Location = new System.Drawing.Point(444, 19);
        label14.Name = "label14";
        label14.Size = new System.Drawing.Size(67, 13);
        label14.TabIndex = 52;
        label14.Text = "طرف حساب:";

        // nebReminderAccountWithCheque
        nebReminderAccountWithCheque.AllowDot = false;
        nebReminderAccountWithCheque.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        nebReminderAccountWithCheque.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
        nebReminderAccountWithCheque.IsForce = false;
        nebReminderAccountWithCheque.IsNumber = false;
        nebReminderAccountWithCheque.IsPhone = false;
        nebReminderAccountWithCheque.Location = new System.Drawing.Point(262, 69);
        nebReminderAccountWithCheque.MaxLength = 30;
        nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
        nebReminderAccountWithCheque.Property = null;
        nebReminderAccountWithCheque.RaiseEvent = true;
        nebReminderAccountWithCheque.ReadOnly = true;
        nebReminderAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        nebReminderAccountWithCheque.Size = new System.Drawing.Size(176, 21);
        nebReminderAccountWithCheque.TabIndex = 3;
        nebReminderAccountWithCheque.Text = "0";
        nebReminderAccountWithCheque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        nebReminderAccountWithCheque.Value = 0;

        // lblReminderStateWithCheque
        lblReminderStateWithCheque.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        lblReminderStateWithCheque.Location = new System.Drawing.Point(185, 73);
        lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
        lblReminderStateWithCheque.Size = new System.Drawing.Size(71, 15);
        lblReminderStateWithCheque.TabIndex = 57;
        lblReminderStateWithCheque.Text = "---";

        // label2 (مانده + چک:)
        label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(444, 73);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(66, 13);
        label2.TabIndex = 56;
        label2.Text = "مانده + چک:";

        // txtCS
        txtCS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        txtCS.BackColor = System.Drawing.Color.Transparent;
        txtCS.CheckActivity = false;
        txtCS.FindMoreThanOne = false;
        txtCS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xB2);
        txtCS.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.CS;
        txtCS.Location = new System.Drawing.Point(66, 15);
        txtCS.Name = "txtCS";
        txtCS.RaiseEvent = false;
        txtCS.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        txtCS.SearchAnotherSupplier = false;
        txtCS.SearchPersonel = false;
        txtCS.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
        txtCS.Size = new System.Drawing.Size(305, 26);
        txtCS.TabIndex = 58;
        txtCS.ItemSelected += txtCS_SelectedItem;

        // SelectCSForm
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = btnCancel;
        ClientSize = new System.Drawing.Size(532, 303);
        Controls.Add(txtCS);
        Controls.Add(nebReminderAccountWithCheque);
        Controls.Add(lblReminderStateWithCheque);
        Controls.Add(label2);
        Controls.Add(nebReminderAccount);
        Controls.Add(lblReminderState);
        Controls.Add(label18);
        Controls.Add(nebCSCode);
        Controls.Add(label14);
        Controls.Add(btnCancel);
        Controls.Add(btnOk);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "SelectCSForm";
        Text = "انتخاب طرف حساب";
        Load += ChequeVosolForm_Load;
        ResumeLayout(false);
        PerformLayout();
    }
}
