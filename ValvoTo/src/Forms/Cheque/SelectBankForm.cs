/*
 * Lets the user choose where a cheque's amount was deposited, either to a bank account or to a
 * cash box, and shows the cheque number, registration number and amount as plain labels. The
 * constructor binds the bank and open-cash lists, and each bank change rebinds the account list
 * through cmbBanks_SelectedIndexChanged. After ShowDialog returns OK, the caller reads SelectBank
 * to learn which option was chosen, then reads BranchID or CashID. Both of these return Guid.Empty
 * when nothing usable is selected. The BranchID setter can preselect an account, but only after
 * the constructor has bound the bank list.
 */
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Cash;
using ValvoTo.UserControls.Engin;
using Janus.Windows.EditControls;
using MyMessageBoxNamespace;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValvoTo.Forms.Cheque;

public class SelectBankForm : ValvoTo.Forms.Global.ForInheritForm
{
    private IContainer components;

    private MyComboBoxUserControl cmbBanks;

    /// <summary>
    /// Holds the selected bank's accounts, shown by account number with the branch id as value, and
    /// is rebuilt on every bank change.
    /// </summary>
    private MyComboBoxUserControl cmbAccountNumbers;

    private Label label2;

    private Label label3;

    private MyJanusButtonUserControl btnCancel;

    private MyJanusButtonUserControl btnOk;

    private Label label5;

    private Label label6;

    private Label label7;

    private Label lblAmount;

    private Label lblDocNumber;

    private Label lblChequeNumber;

    private MyRadioButtonUserControl rdoBank;

    private MyRadioButtonUserControl rdoCash;

    /// <summary>
    /// Lists the open cash boxes, with the cash id as value.
    /// </summary>
    private MyComboBoxUserControl cmbCashs;

    /// <summary>
    /// Returns Guid.Empty whenever no account row is selected.
    /// </summary>
    public Guid BranchID
    {
        get
        {
            if (cmbAccountNumbers.SelectedValue != null && cmbAccountNumbers.SelectedValue is Guid)
            {
                return (Guid)cmbAccountNumbers.SelectedValue;
            }
            return Guid.Empty;
        }
        set
        {
            // The order matters here: pick the bank, then rebuild the account list, then select
            // the account. The branch id can only be selected once the list holds that bank's
            // accounts.
            cmbBanks.SelectedValue = ValvoTo.Classes.Bank_Branch_Cheque.BranchClass.GetBank(value);
            // This is called directly because assigning the same bank again raises no
            // SelectedIndexChanged, and then the account list would not be rebuilt.
            cmbBanks_SelectedIndexChanged(new object(), new EventArgs());
            cmbAccountNumbers.SelectedValue = value;
        }
    }

    /// <summary>
    /// Returns Guid.Empty unless the selected cash item's value is a Guid, for example when nothing
    /// is selected.
    /// </summary>
    public Guid CashID
    {
        get
        {
            if (cmbCashs.SelectedValue != null && cmbCashs.SelectedValue is Guid)
            {
                return (Guid)cmbCashs.SelectedValue;
            }
            return Guid.Empty;
        }
    }

    /// <summary>
    /// True when the bank radio is checked, and always true for a form built with showCash false,
    /// since the radios are then hidden and the bank is forced.
    /// </summary>
    public bool SelectBank => rdoBank.Checked;

    /// <summary>
    /// The three strings are shown in the labels as given, and caption replaces the designer title.
    /// </summary>
    public SelectBankForm(string chequeNumber, string ChequeDocNumber, string amount, string caption, bool showCash, bool allowSelectCash)
    {
        InitializeComponent();
        Text = caption;
        lblChequeNumber.Text = chequeNumber;
        lblDocNumber.Text = ChequeDocNumber;
        lblAmount.Text = amount;
        // When showCash is false, the cash option is hidden, the bank is forced, and the window is
        // shrunk to drop the empty cash area. When allowSelectCash is false, the cash combo still
        // shows the current cash box but cannot be changed.
        if (!showCash)
        {
            MyRadioButtonUserControl obj = rdoBank;
            bool visible;
            // The chained assignment hides rdoCash, cmbCashs and, through obj, rdoBank in one go.
            rdoCash.Visible = (visible = cmbCashs.Visible = false);
            obj.Visible = visible;
            rdoBank.Checked = true;
            base.Size = new System.Drawing.Size(378, 285);
        }
        cmbCashs.Enabled = allowSelectCash;
        cmbBanks.DataSource = ValvoTo.Classes.Bank_Branch_Cheque.BankClass.GetAllBanks();
        cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
        cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();
        // Until ValueMember is set, SelectedValue is the bound row rather than a Guid, so an index
        // change raised while binding loads no accounts. This call fills the list once bank ids
        // are available.
        cmbBanks_SelectedIndexChanged(new object(), new EventArgs());
        cmbCashs.DataSource = ValvoTo.Classes.Cash.CashDocClass.GetOpenCashs();
        cmbCashs.ValueMember = CashClass.Fields.CashID.ToString();
        cmbCashs.DisplayMember = CashClass.Fields.CashName.ToString();
        // Preselects the current cash box among the open ones.
        cmbCashs.SelectedValue = ValvoTo.Classes.Cash.CashClass.SelectedCash;
    }

    private void ChequeVosolForm_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Returning after either warning leaves DialogResult unset, so the dialog stays open for the
    /// user to correct the choice, and only a valid selection closes it with OK.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
        // Only the destination that is checked gets validated. The other combo may hold anything.
        if (rdoBank.Checked && !(cmbAccountNumbers.SelectedValue is Guid))
        {
            MyMessageBox.Show("لطفا شماره حسابی که مبلغ چک به آن واریز شده است را انتخاب نمایید", "شماره حساب نامشخص", MyMessageBoxIcon.Warning);
            return;
        }
        if (rdoCash.Checked && (cmbCashs.SelectedValue == null || !(cmbCashs.SelectedValue is Guid)))
        {
            MyMessageBox.Show("لطفا صندوقی که مبلغ چک به آن واریز شده است را انتخاب نمایید", "صندوق نامشخص", MyMessageBoxIcon.Warning);
            return;
        }
        base.DialogResult = DialogResult.OK;
        Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.Cancel;
        Close();
    }

    /// <summary>
    /// Runs from the combo's event and also directly from the constructor and the BranchID setter,
    /// so it must stay harmless to call whatever the current selection is.
    /// </summary>
    private void cmbBanks_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Cleared first so that a missing or non-Guid bank selection leaves no accounts from a
        // previously chosen bank.
        cmbAccountNumbers.DataSource = null;
        if (cmbBanks.SelectedValue != null && cmbBanks.SelectedValue is Guid)
        {
            cmbAccountNumbers.DataSource = ValvoTo.Classes.Bank_Branch_Cheque.BankClass.GetBranchs((Guid)cmbBanks.SelectedValue, false);
            cmbAccountNumbers.DisplayMember = BranchClass.Fields.AccountNumber.ToString();
            cmbAccountNumbers.ValueMember = BranchClass.Fields.BranchID.ToString();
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
    /// cmbCashs is a DropDownList, but the bank and account combos accept typed text with
    /// autocomplete, so their SelectedValue may not be a Guid. Escape triggers btnCancel through
    /// CancelButton, and since no AcceptButton is set, Enter does not press OK.
    /// </summary>
    private void InitializeComponent()
    {
        cmbBanks = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
        cmbAccountNumbers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
        label2 = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
        btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
        label5 = new System.Windows.Forms.Label();
        label6 = new System.Windows.Forms.Label();
        label7 = new System.Windows.Forms.Label();
        lblAmount = new System.Windows.Forms.Label();
        lblDocNumber = new System.Windows.Forms.Label();
        lblChequeNumber = new System.Windows.Forms.Label();
        rdoBank = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
        rdoCash = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
        cmbCashs = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
        SuspendLayout();
        cmbBanks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmbBanks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        cmbBanks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cmbBanks.FormattingEnabled = true;
        cmbBanks.IsForce = true;
        cmbBanks.Location = new System.Drawing.Point(41, 119);
        cmbBanks.Name = "cmbBanks";
        cmbBanks.Property = null;
        cmbBanks.Size = new System.Drawing.Size(234, 21);
        cmbBanks.TabIndex = 0;
        cmbBanks.SelectedIndexChanged += new System.EventHandler(cmbBanks_SelectedIndexChanged);
        cmbAccountNumbers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmbAccountNumbers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        cmbAccountNumbers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cmbAccountNumbers.FormattingEnabled = true;
        cmbAccountNumbers.IsForce = true;
        cmbAccountNumbers.Location = new System.Drawing.Point(41, 146);
        cmbAccountNumbers.Name = "cmbAccountNumbers";
        cmbAccountNumbers.Property = null;
        cmbAccountNumbers.Size = new System.Drawing.Size(234, 21);
        cmbAccountNumbers.TabIndex = 1;
        label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(281, 122);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(31, 13);
        label2.TabIndex = 6;
        label2.Text = "بانک:";
        label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(281, 149);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(75, 13);
        label3.TabIndex = 7;
        label3.Text = "شماره حساب:";
        btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.Image = ValvoTo.Properties.Resources.Cancel;
        btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
        btnCancel.ImageSize = new System.Drawing.Size(24, 24);
        btnCancel.Location = new System.Drawing.Point(88, 254);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(95, 30);
        btnCancel.TabIndex = 3;
        btnCancel.Text = "انصراف";
        btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
        btnCancel.Click += new System.EventHandler(btnCancel_Click);
        btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        btnOk.Image = ValvoTo.Properties.Resources.OK;
        btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
        btnOk.ImageSize = new System.Drawing.Size(24, 24);
        btnOk.Location = new System.Drawing.Point(189, 254);
        btnOk.Name = "btnOk";
        btnOk.Size = new System.Drawing.Size(95, 30);
        btnOk.TabIndex = 2;
        btnOk.Text = "تایید";
        btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
        btnOk.Click += new System.EventHandler(btnOk_Click);
        label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(305, 11);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(62, 13);
        label5.TabIndex = 12;
        label5.Text = "شماره چک:";
        label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label6.AutoSize = true;
        label6.Location = new System.Drawing.Point(305, 39);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(61, 13);
        label6.TabIndex = 13;
        label6.Text = "شماره ثبت:";
        label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label7.AutoSize = true;
        label7.Location = new System.Drawing.Point(305, 67);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(31, 13);
        label7.TabIndex = 14;
        label7.Text = "مبلغ:";
        lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lblAmount.Location = new System.Drawing.Point(6, 67);
        lblAmount.Name = "lblAmount";
        lblAmount.Size = new System.Drawing.Size(299, 13);
        lblAmount.TabIndex = 17;
        lblAmount.Text = "---";
        lblDocNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lblDocNumber.Location = new System.Drawing.Point(6, 39);
        lblDocNumber.Name = "lblDocNumber";
        lblDocNumber.Size = new System.Drawing.Size(299, 13);
        lblDocNumber.TabIndex = 16;
        lblDocNumber.Text = "---";
        lblChequeNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lblChequeNumber.Location = new System.Drawing.Point(6, 11);
        lblChequeNumber.Name = "lblChequeNumber";
        lblChequeNumber.Size = new System.Drawing.Size(299, 13);
        lblChequeNumber.TabIndex = 15;
        lblChequeNumber.Text = "---";
        rdoBank.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        rdoBank.AutoSize = true;
        rdoBank.Checked = true;
        rdoBank.Location = new System.Drawing.Point(218, 93);
        rdoBank.Name = "rdoBank";
        rdoBank.Size = new System.Drawing.Size(91, 17);
        rdoBank.TabIndex = 18;
        rdoBank.TabStop = true;
        rdoBank.Text = "واریز به حساب";
        rdoBank.UseVisualStyleBackColor = true;
        rdoCash.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        rdoCash.AutoSize = true;
        rdoCash.Location = new System.Drawing.Point(215, 182);
        rdoCash.Name = "rdoCash";
        rdoCash.Size = new System.Drawing.Size(94, 17);
        rdoCash.TabIndex = 19;
        rdoCash.TabStop = true;
        rdoCash.Text = "واریز به صندوق";
        rdoCash.UseVisualStyleBackColor = true;
        cmbCashs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmbCashs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        cmbCashs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cmbCashs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbCashs.FormattingEnabled = true;
        cmbCashs.IsForce = true;
        cmbCashs.Location = new System.Drawing.Point(41, 206);
        cmbCashs.Name = "cmbCashs";
        cmbCashs.Property = null;
        cmbCashs.Size = new System.Drawing.Size(234, 21);
        cmbCashs.TabIndex = 20;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.CancelButton = btnCancel;
        base.ClientSize = new System.Drawing.Size(372, 313);
        base.Controls.Add(cmbCashs);
        base.Controls.Add(rdoCash);
        base.Controls.Add(rdoBank);
        base.Controls.Add(lblAmount);
        base.Controls.Add(lblDocNumber);
        base.Controls.Add(lblChequeNumber);
        base.Controls.Add(label7);
        base.Controls.Add(label6);
        base.Controls.Add(label5);
        base.Controls.Add(btnCancel);
        base.Controls.Add(btnOk);
        base.Controls.Add(label3);
        base.Controls.Add(label2);
        base.Controls.Add(cmbAccountNumbers);
        base.Controls.Add(cmbBanks);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "SelectBankForm";
        Text = "وصول چک";
        base.Load += new System.EventHandler(ChequeVosolForm_Load);
        ResumeLayout(performLayout: false);
        PerformLayout();
    }
}
