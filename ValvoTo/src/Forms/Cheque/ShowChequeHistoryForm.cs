/*
 * Builds a read-only, formatted history of one cheque when the form is constructed. The cheque's
 * history table is fetched once, and each row is appended to the rich text box as its own
 * paragraph. Each paragraph holds the row number, operation name, description and a Persian date,
 * with the field labels coloured blue. Nothing refreshes the text after construction.
 */
namespace ValvoTo.Forms.Cheque;

/// <summary>فرم نمایش تاریخچه یک چک.</summary>
public class ShowChequeHistoryForm : ValvoTo.Forms.Global.ForInheritForm
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.RichTextBox rtxtHistory;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lblChequeNumber;

    public ShowChequeHistoryForm(System.Guid chequeID, string chequeNumber)
    {
        InitializeComponent();
        lblChequeNumber.Text = chequeNumber;

        System.Data.DataTable historyTable =
            ValvoTo.Classes.Cheque.ChequeUtilityClass.GetChequeHistory(chequeID);

        // An empty table leaves the box blank; columns are read by the enum member names.
        for (int row = 0; row < historyTable.Rows.Count; row++)
        {
            rtxtHistory.AppendText("  ");
            rtxtHistory.AppendText(historyTable.Rows[row][ValvoTo.Classes.Cheque.ChequeUtilityClass.HistoryFields.Row.ToString()] + "- ");

            string label = "عملیات انجام شده: ";
            rtxtHistory.AppendText(label);
            // Selects the just-appended label minus its last two characters, so the trailing ": "
            // keeps the default colour.
            rtxtHistory.Select(rtxtHistory.Text.Length - label.Length, label.Length - 2);
            rtxtHistory.SelectionColor = System.Drawing.Color.Blue;
            rtxtHistory.AppendText(historyTable.Rows[row][ValvoTo.Classes.Cheque.ChequeUtilityClass.OperationFields.OperationName.ToString()].ToString());

            label = "، شرح: ";
            rtxtHistory.AppendText(label);
            // The start offset of +1 skips the leading comma. For this 7-character label, 5
            // characters are coloured, from the space through the colon.
            rtxtHistory.Select(rtxtHistory.Text.Length - label.Length + 1, label.Length - 2);
            rtxtHistory.SelectionColor = System.Drawing.Color.Blue;
            rtxtHistory.AppendText(historyTable.Rows[row][ValvoTo.Classes.Cheque.ChequeUtilityClass.HistoryFields.Description.ToString()].ToString());

            label = "، تاریخ: ";
            rtxtHistory.AppendText(label);
            rtxtHistory.Select(rtxtHistory.Text.Length - label.Length + 1, label.Length - 2);
            rtxtHistory.SelectionColor = System.Drawing.Color.Blue;

            string date = string.Empty;
            // On a failed parse, dominiDate is DateTime.MinValue and is still converted and shown.
            System.DateTime.TryParse(historyTable.Rows[row][ValvoTo.Classes.Cheque.ChequeUtilityClass.HistoryFields.Date.ToString()].ToString(), out System.DateTime dominiDate);
            ValvoTo.UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref date, dominiDate);

            rtxtHistory.AppendText(date);
            // Two newlines leave a blank line between entries.
            rtxtHistory.AppendText(System.Environment.NewLine);
            rtxtHistory.AppendText(System.Environment.NewLine);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        rtxtHistory = new System.Windows.Forms.RichTextBox();
        label1 = new System.Windows.Forms.Label();
        lblChequeNumber = new System.Windows.Forms.Label();
        SuspendLayout();

        // rtxtHistory
        rtxtHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        rtxtHistory.BackColor = System.Drawing.Color.FromArgb(252, 251, 204);
        rtxtHistory.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xB2);
        rtxtHistory.Location = new System.Drawing.Point(12, 41);
        rtxtHistory.Name = "rtxtHistory";
        rtxtHistory.ReadOnly = true;
        rtxtHistory.Size = new System.Drawing.Size(775, 379);
        rtxtHistory.TabIndex = 68;
        rtxtHistory.Text = "";

        // label1 (شماره چک)
        label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(727, 14);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(62, 13);
        label1.TabIndex = 69;
        label1.Text = "شماره چک:";

        // lblChequeNumber
        lblChequeNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lblChequeNumber.Location = new System.Drawing.Point(12, 14);
        lblChequeNumber.Name = "lblChequeNumber";
        lblChequeNumber.Size = new System.Drawing.Size(713, 13);
        lblChequeNumber.TabIndex = 70;
        lblChequeNumber.Text = "---";

        // ShowChequeHistoryForm
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.FromArgb(252, 251, 204);
        ClientSize = new System.Drawing.Size(799, 432);
        Controls.Add(lblChequeNumber);
        Controls.Add(label1);
        Controls.Add(rtxtHistory);
        Name = "ShowChequeHistoryForm";
        Text = "تاریخچه چک";
        ResumeLayout(false);
        PerformLayout();
    }
}
