/*
 * Shows any DataTable in a grid under a given caption. For ClassesNameEnum.PayCheque,
 * PayChequeClass.SetGrid builds the grid and a button panel appears for marking the selected paid
 * cheque as collected. Collecting reads the chosen row through GetPayChequeHeaderID and asks for
 * confirmation. It then picks a document code from the cheque's last operation, checks the branch
 * balance, writes ledger entries through MoeinClass, and records cheque history and state. Finally
 * it removes the row from the held table and rebuilds the grid from it.
 */
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using MyMessageBoxNamespace;
using System;
using System.Data;
using System.Windows.Forms;

namespace ValvoTo.Forms.Global
{
    public class ShowGridForm : ForInheritForm
    {
        /// <summary>
        /// Holds the constructor's DataTable argument itself, not a copy, so rows the collect
        /// handler deletes also disappear from the caller's table.
        /// </summary>
        DataTable DataSource;
        private System.ComponentModel.IContainer components = null;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private System.Windows.Forms.Panel pnlPayChequeButtons;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnElameVosoleCheque;

        public ShowGridForm(DataTable dt, ClassesNameEnum classType, string caption)
        {
            InitializeComponent();
            this.Text = caption;

            // The label starts hidden and only the PayCheque path passes it to SetGrid, so for
            // other class types it stays hidden.
            lblNotPermissionForUsers.Text = "شما اجازه دیدن " + caption + " را ندارید";
            lblNotPermissionForUsers.Visible = false;
            this.pnlPayChequeButtons.Visible = false;

            this.DataSource = dt;
            // Only PayCheque gets the collect button; any other class type just binds the table
            // with the button panel left hidden.
            if (classType == ClassesNameEnum.PayCheque)
            {
                PayChequeClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, dt, false);
                pnlPayChequeButtons.Visible = true;
            }
            else
            {
                extendedGridEXView1.SetDataSource(dt);
            }
        }

        #region " Check "

        private void btnElameVosoleCheque_Click(object sender, EventArgs e)
        {
            Janus.Windows.GridEX.GridEXRow gridEXRow = GetPayChequeHeaderID();
            if (gridEXRow != null)
            {
                string ChequeNumber = gridEXRow.Cells[PayChequeClass.Fields.ChequeNumber.ToString()].Value.ToString();
                // Button2 (No) is the default, and answering No returns before anything is
                // written.
                if (MyMessageBox.Show("آیا از اعلام وصول چک به شماره (" + ChequeNumber + ") اطمینان دارید؟", "اعلام وصول چک", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    return;

                Guid PayChequeID = (Guid)gridEXRow.Cells[PayChequeClass.Fields.PayChequeID.ToString()].Value;
                string ChequeDocNumber = gridEXRow.Cells[PayChequeClass.Fields.ChequeDocNumber.ToString()].Value.ToString();
                Guid BranchID = (Guid)gridEXRow.Cells[PayChequeClass.Fields.BranchID.ToString()].Value;
                // The unboxing cast needs the cell to hold a boxed int; any other stored type
                // throws here.
                ChequeUtilityClass.ChequeOperation LastOperation = (ChequeUtilityClass.ChequeOperation)(int)gridEXRow.Cells[GetChequeClass.Fields.LastOperation.ToString()].Value;

                Guid DocCode = Guid.Empty;

                // Maps the last operation to a document code: for example, ElameBargashteCheck
                // gives GetDocBargashti and PardakhteCheck gives PayDocCheque. An operation not
                // listed leaves DocCode as Guid.Empty.
                switch (LastOperation)
                {
                    case ChequeUtilityClass.ChequeOperation.DaryafteCheck:
                    case ChequeUtilityClass.ChequeOperation.EsterdadeCheckeMoshtari:
                        DocCode = BaseObjects.GetDocCheque;
                        break;
                    case ChequeUtilityClass.ChequeOperation.EsterdadeCheckeKhodeman:
                    case ChequeUtilityClass.ChequeOperation.PardakhteCheck:
                    case ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman:
                        DocCode = BaseObjects.PayDocCheque;
                        break;
                    case ChequeUtilityClass.ChequeOperation.EsterdadeCheckeZemanatiKhodeman:
                    case ChequeUtilityClass.ChequeOperation.PardakhteCheckeZemanat:
                        DocCode = BaseObjects.PayDocZemanati;
                        break;
                    case ChequeUtilityClass.ChequeOperation.EsterdadeCheckeBargashtyeKhodeman:
                        DocCode = BaseObjects.PayDocBargashti;
                        break;
                    case ChequeUtilityClass.ChequeOperation.EsterdadeCheckeBargashtyeMoshtari:
                    case ChequeUtilityClass.ChequeOperation.ElameBargashteCheck:
                        DocCode = BaseObjects.GetDocBargashti;
                        break;
                }

                long Amount = 0;
                // If the cell text does not parse, TryParse leaves Amount at 0, which passes the
                // balance check whenever the branch amount is at least 0.
                long.TryParse(gridEXRow.Cells[PayChequeClass.Fields.Amount.ToString()].Value.ToString(), out Amount);
                var Narration = " وصول چک به شماره چک " + ChequeNumber + "، شماره ثبت " + ChequeDocNumber;
                // Nothing is posted unless the branch holds at least the cheque amount. With 500
                // on hand and an 800 cheque, only the warning shows.
                if (BranchClass.GetBranchAmount(BranchID) >= Amount)
                {
                    // The PayDocBargashti case writes two entries. The first puts Amount in the
                    // third value slot under PayDocCheque with the branch and the true flag. The
                    // second puts Amount in the second slot under PayDocBargashti with no branch.
                    if (DocCode == BaseObjects.PayDocBargashti)
                    {
                        MoeinClass.Insert(Narration, 0, Amount, (int)AccountTypeCodes.Chek, BaseObjects.PayDocCheque, (int)NoeMoenOperation.Pardakht, PayChequeID, 0, Guid.Empty, BranchID, true);
                        MoeinClass.Insert(Narration, Amount, 0, (int)AccountTypeCodes.Chek, BaseObjects.PayDocBargashti, (int)NoeMoenOperation.Pardakht, PayChequeID, 0, Guid.Empty, Guid.Empty);
                    }
                    else
                    {
                        // Returning our own cheque, plain or guarantee, posts to the Bank account
                        // keyed by the branch and lowers the branch amount here. Every other code
                        // posts one Chek entry under DocCode with the branch and the true flag.
                        if (LastOperation == ChequeUtilityClass.ChequeOperation.EsterdadeCheckeKhodeman || LastOperation == ChequeUtilityClass.ChequeOperation.EsterdadeCheckeZemanatiKhodeman)
                        {
                            MoeinClass.Insert(Narration, Amount, 0, (int)AccountTypeCodes.Bank, BranchID, (int)NoeMoenOperation.Pardakht, PayChequeID, 0, Guid.Empty, Guid.Empty);
                            BranchClass.DecreaseAmount(Amount, BranchID);
                        }
                        else
                            MoeinClass.Insert(Narration, 0, Amount, (int)AccountTypeCodes.Chek, DocCode, (int)NoeMoenOperation.Pardakht, PayChequeID, 0, Guid.Empty, BranchID, true);
                    }

                    string serialChequeHistory = "وصول چک";
                    // History and state are written only when a state exists for
                    // ElameVosolChekhayePardakhti. Otherwise a warning shows, but the ledger
                    // entries above remain and the row is still removed below.
                    Guid StateOfOperationID = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.ElameVosolChekhayePardakhti);
                    if (StateOfOperationID != Guid.Empty)
                    {
                        ChequeUtilityClass.InsertChequeHistory(PayChequeID, StateOfOperationID, ChequeUtilityClass.ChequeOperation.ElameVosolChekhayePardakhti, serialChequeHistory);
                        PayChequeClass.UpdateStateAndOperation(PayChequeID, StateOfOperationID, ChequeUtilityClass.ChequeOperation.ElameVosolChekhayePardakhti);
                    }
                    else
                        MyMessageBox.Show("وضعیت چک نامشخص است", "", MyMessageBoxIcon.Warning);

                    // Only the first row whose PayChequeID matches is removed. If none matches,
                    // the table is unchanged but the grid is still rebuilt.
                    DataRow[] drS = DataSource.Select(PayChequeClass.Fields.PayChequeID.ToString() + " = '" + PayChequeID.ToString() + "'");
                    if (drS.Length > 0)
                        this.DataSource.Rows.Remove(drS[0]);

                    PayChequeClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, this.DataSource, false);
                }
                else
                    MyMessageBox.Show("موجودی جهت وصول چک به شماره (" + ChequeNumber + ") کافی نمیباشد", "کسر موجودی", MyMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the row to act on, or null when there is no current record row, the row lacks a
        /// PayChequeID column, or its value is not a Guid. Any exception is logged and also yields
        /// null.
        /// </summary>
        private Janus.Windows.GridEX.GridEXRow GetPayChequeHeaderID()
        {
            try
            {
                Janus.Windows.GridEX.GridEXRow gridEXRow = null;
                if (extendedGridEXView1.CurrentRow == null || extendedGridEXView1.CurrentRow.RowType != Janus.Windows.GridEX.RowType.Record)
                    return null;

                if (extendedGridEXView1.CurrentRow != null)
                {
                    // With exactly one child table the current record row is used. Otherwise the
                    // code climbs parents to the nearest record ancestor, stopping at the top row
                    // if none is a record.
                    if (extendedGridEXView1.CurrentRow.Table.ChildTables.Count == 1)
                        gridEXRow = extendedGridEXView1.CurrentRow;
                    else
                    {
                        gridEXRow = extendedGridEXView1.CurrentRow;
                        while (gridEXRow.Parent != null)
                        {
                            gridEXRow = gridEXRow.Parent;
                            if (gridEXRow.RowType == Janus.Windows.GridEX.RowType.Record)
                                break;
                        }
                    }
                }

                if (gridEXRow != null)
                {
                    if (gridEXRow.Table.Columns[PayChequeClass.Fields.PayChequeID.ToString()] != null)
                    {
                        if (gridEXRow.Cells[PayChequeClass.Fields.PayChequeID.ToString()].Value != null)
                        {
                            if (gridEXRow.Cells[PayChequeClass.Fields.PayChequeID.ToString()].Value is Guid)
                                return gridEXRow;
                        }
                    }
                }
                return null;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis("GetPayChequeHeaderID", "HeaderID", err);
                return null;
            }
        }
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowGridForm));
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.pnlPayChequeButtons = new System.Windows.Forms.Panel();
            this.btnElameVosoleCheque = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.pnlPayChequeButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 0);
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(763, 336);
            this.extendedGridEXView1.TabIndex = 0;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(763, 390);
            this.lblNotPermissionForUsers.TabIndex = 1;
            // 
            // pnlPayChequeButtons
            // 
            this.pnlPayChequeButtons.Controls.Add(this.btnElameVosoleCheque);
            this.pnlPayChequeButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPayChequeButtons.Location = new System.Drawing.Point(0, 336);
            this.pnlPayChequeButtons.Name = "pnlPayChequeButtons";
            this.pnlPayChequeButtons.Size = new System.Drawing.Size(763, 54);
            this.pnlPayChequeButtons.TabIndex = 5;
            this.pnlPayChequeButtons.Visible = false;
            // 
            // btnElameVosoleCheque
            // 
            this.btnElameVosoleCheque.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnElameVosoleCheque.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnElameVosoleCheque.ImageSize = new System.Drawing.Size(24, 24);
            this.btnElameVosoleCheque.Location = new System.Drawing.Point(283, 12);
            this.btnElameVosoleCheque.Name = "btnElameVosoleCheque";
            this.btnElameVosoleCheque.Size = new System.Drawing.Size(196, 30);
            this.btnElameVosoleCheque.TabIndex = 4;
            this.btnElameVosoleCheque.Text = "اعلام وصول چک";
            this.btnElameVosoleCheque.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnElameVosoleCheque.Click += new System.EventHandler(this.btnElameVosoleCheque_Click);
            // 
            // ShowGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 390);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.pnlPayChequeButtons);
            this.Controls.Add(this.lblNotPermissionForUsers);
            this.Name = "ShowGridForm";
            this.Text = "";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlPayChequeButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
