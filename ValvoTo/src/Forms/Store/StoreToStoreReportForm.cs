/*
 * Builds a SQL filter from the ticked check boxes (date range, cash, good or document number),
 * passes it to StoreToStoreHeaderDoc.GetDocs and binds the returned DataSet to the grid through
 * SetGrid. A static field holds the one open form. Constructor fills it and OnClosed clears it. In
 * select mode the Select button copies the HeaderID of each ticked row into SelectedIDs and closes
 * the form, so SelectedIDs holds the result once the form has closed. The check-box handlers keep
 * the document number filter apart from the others and enable only the inputs of ticked filters.
 * Double-clicking a row opens its good, and Print prints the current row's document.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Buy;
using ValvoTo.Forms.Store;
using ValvoTo.Forms.Engin;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes;
using System.Drawing;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.GridEX;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Store
{
    /// <summary>
    /// گزارش اسناد انبار به انبار
    /// </summary>
    public class StoreToStoreReportForm : ForInheritForm
    {
        #region ATTRIBUTES

        /// <summary>
        /// The shared open form. It is null before the first Constructor call and after OnClosed.
        /// </summary>
        private static StoreToStoreReportForm _storeToStoreReportFormInstance;

        #endregion

        #region ----- PROPERTIES ------------------

        /// <summary>
        /// Holds the HeaderID values of the rows ticked when Select was pressed, as boxed Guid
        /// items.
        /// </summary>
        public ArrayList SelectedIDs { get; set; }

        #endregion

        #region ----- FIELDS ----------------------

        /// <summary>
        /// Set by goodTextBoxUserControl1_GoodSelected and read only when the good clause is built
        /// in btnShow_Click.
        /// </summary>
        Guid _goodID = Guid.Empty;
        /// <summary>
        /// Set once here. It decides whether btnSelect is shown and is passed to SetGrid on every
        /// load.
        /// </summary>
        private bool _showForSelect;

        #endregion

        #region ----- CONSTRUCTOR -----------------

        /// <summary>
        /// The designer hides btnSelect, so only a form built with showForSelect true shows it.
        /// </summary>
        public StoreToStoreReportForm(bool showForSelect)
        {
            InitializeComponent();
            _showForSelect = showForSelect;
            if (_showForSelect)
                btnSelect.Visible = true;
        }

        /// <summary>
        /// Keeps a single open instance. If one already exists, it is only activated, and the new
        /// showForSelect value is ignored. OnClosed resets the instance, so the next call builds a
        /// fresh form.
        /// </summary>
        public static StoreToStoreReportForm Constructor(bool showForSelect)
        {
            if (_storeToStoreReportFormInstance == null)
                _storeToStoreReportFormInstance = new StoreToStoreReportForm(showForSelect);
            
            else
                _storeToStoreReportFormInstance.Activate();
            
            return _storeToStoreReportFormInstance;
        }
        #endregion

        #region EVENTS

        private void StoreToStoreReportForm_Load(object sender, EventArgs e)
        {
            // Both dates start at today. The designer also ticks chkDate, so pressing Show
            // straight away lists today's documents.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            // The value member is CashID. The cash filter below adds its clause only when
            // SelectedValue is a Guid.
            cmbCash.DataSource = CashClass.GetAllCash(false, false);
            cmbCash.DisplayMember = CashClass.Fields.CashName.ToString();
            cmbCash.ValueMember = CashClass.Fields.CashID.ToString();
        }

        #region -------- Filter ----------

        #region -------- Filter ----------
        /// <summary>
        /// Clauses are added in a fixed order: date, cash, good, document number. For example, if
        /// only cash is ticked with id G, strWhere is " AND dbo.tblStoreToStoreHeaderDocs.CashID =
        /// ''G'". Cutting 4 characters and adding " WHERE " gives " WHERE
        /// dbo.tblStoreToStoreHeaderDocs.CashID = ''G'".
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                string strWhere = string.Empty;

                if (chkDate.Checked)
                {
                    // Both ends are inclusive whole days: the start is set to 00:00:00 and the end
                    // to 23:59:59, so picking the same day in both boxes returns all of that day.
                    // Values here sit between doubled quotes, and the clause ends with a single
                    // quote.
                    strWhere += " AND dbo.tblStoreToStoreHeaderDocs.Date BETWEEN ''" + pccFrom.CurrentDate.ToString("yyyy/MM/dd 00:00:00") + "'' AND ''" + pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'";
                }

                // The type test skips the clause when the combo has no Guid selected, for example
                // when the cash list is empty. In that case the ticked box adds nothing.
                if (chkCash.Checked)
                    if(cmbCash.SelectedValue != null && cmbCash.SelectedValue is Guid)
                    {
                        // Every later clause opens with "' AND". That extra quote pairs with the
                        // single quote that closed the clause before it. A clause that comes first
                        // opens with " AND" so that the cut below stays 4 characters.
                        if (strWhere.Length == 0)
                            strWhere += " AND dbo.tblStoreToStoreHeaderDocs.CashID = ''" + (cmbCash.SelectedValue as Guid?).ToString() + "'";
                        else
                            strWhere += "' AND dbo.tblStoreToStoreHeaderDocs.CashID = ''" + (cmbCash.SelectedValue as Guid?).ToString() + "'";
                    }

                    

                        // Only a good filter needs the detail table, so only that filter asks
                        // GetDocs for the join.
                        bool needToJoinDetail = false;
                if (chkGood.Checked)
                    if (_goodID != Guid.Empty)
                    {
                        // Set only when the clause is actually added, so a ticked good box with no
                        // good chosen does not cause a join.
                        needToJoinDetail = true;
                        if (strWhere.Length == 0)
                            strWhere += " AND tblStoreToStoreDetailDocs.GoodID = ''" + _goodID.ToString() + "'";
                        else
                            strWhere += "' AND tblStoreToStoreDetailDocs.GoodID = ''" + _goodID.ToString() + "'";
                    }
                if (chkDocNumber.Checked)
                {
                    // A document number of zero or less adds no condition. If this is the only
                    // ticked filter, the grid is cleared.
                    if (nebDocNumber.Value > 0)
                    {
                        if (strWhere.Length == 0)
                            strWhere += " AND tblStoreToStoreHeaderDocs.SequenceDocNumber = ''" + nebDocNumber.Value.ToString() + "'";
                        else
                            strWhere += "' AND tblStoreToStoreHeaderDocs.SequenceDocNumber = ''" + nebDocNumber.Value.ToString() + "'";
                    }
                }

                // Every first clause begins with " AND", so dropping 4 characters leaves a bare
                // condition after WHERE. If nothing was added, the old rows are cleared rather
                // than running the query with no filter.
                if (strWhere.Length > 4)
                {
                    strWhere = " WHERE " + strWhere.Substring(4, strWhere.Length - 4);
                }
                else
                {
                    extendedGridEXView1.MainGridEX.DataSource = null;
                    return;
                }

              // GetDocs receives the text that starts with " WHERE " together with the join flag.
              // SetGrid then shows ds in the grid, using the same select mode that was given to
              // the constructor.
              DataSet ds =  StoreToStoreHeaderDoc.GetDocs(strWhere, needToJoinDetail);

                StoreToStoreHeaderDoc.SetGrid(extendedGridEXView1, ds, _showForSelect);
            }
            catch (Exception ex)
            {
                // When GetDocs throws, SetGrid is not reached, so the grid keeps whatever it
                // showed before.
                LogExceptions.LogThis(this.Name, "btnShow_Click", ex, true);
            }
        }
        #endregion
      #endregion
        #region -------- Operations  ----------

        

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedIDs stays null until this button is used, so closing through the toolbar
                // leaves it null.
                SelectedIDs = new ArrayList();
                foreach (GridEXRow item in extendedGridEXView1.MainGridEX.GetDataRows())
                {
                    bool isSelected = false;
                    // A row whose Select cell is null or cannot be parsed counts as not ticked.
                    if (item.Cells["Select"].Value != null)
                        Boolean.TryParse(item.Cells["Select"].Value.ToString(), out  isSelected);
                    // Only ticked rows add an id. If none are ticked, SelectedIDs ends up as an
                    // empty list, not null.
                    if (isSelected)
                    {
                        // The column is found by the name of BuyHeaderDocClass.Fields.HeaderID. A
                        // value that is not a Guid throws, so the failure is logged and the form
                        // stays open with a partial list.
                        Guid iD = (Guid)item.Cells[BuyHeaderDocClass.Fields.HeaderID.ToString()].Value;
                        SelectedIDs.Add(iD);
                    }
                }
                // Close runs OnClosed, which disposes this form. SelectedIDs is an ordinary
                // property, so it can still be read afterwards.
                this.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ShowBuyDoc", "Select", ex, true);
            }
        }

        #endregion

        #region -------- Toolbar ----------

        #endregion

        #region ---------- Good -----------

        /// <summary>
        /// An empty id means no good is chosen. In that case the good filter adds nothing even when
        /// its box is ticked.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            if (good != null)
                _goodID = good.GoodID;
            else
                _goodID = Guid.Empty;
        }

        #endregion

        #region ---------- View Good & Account ---------

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                // Runs only when the grid has a GoodID column and a record row is current. Any
                // failure, such as a load error, is swallowed silently.
                if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == RowType.Record && extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    // The good form is modal and is disposed by the using block when it closes,
                    // before this handler returns.
                    using (UpdateGoodForm form = new UpdateGoodForm(Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false))
                        form.ShowDialog();
                }
            }
            catch { }
        }

        #endregion

        #region ---------- check box change ----------

        /// <summary>
        /// Setting the other boxes to false raises Allchk_CheckedChanged for each of them. Because
        /// they are then unticked, that handler only disables their inputs and does not untick
        /// chkDocNumber again.
        /// </summary>
        private void chkDocNumber_CheckedChanged(object sender, EventArgs e)
        {
            // The document number filter excludes the others, so ticking it clears date, cash and
            // good.
            if (chkDocNumber.Checked)
                chkDate.Checked = chkCash.Checked = chkGood.Checked = false;
            // When the box is unticked, the number keeps its value but is ignored, because
            // btnShow_Click reads it only while chkDocNumber is ticked.
            nebDocNumber.Enabled = chkDocNumber.Checked;
        }

        private void nebDocNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same filter as the Show button, so a number can be typed and searched
            // without the mouse.
            if (e.KeyCode == Keys.Return)
                btnShow.PerformClick();
        }
        private void Allchk_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by chkDate, chkCash and chkGood. The type test ignores any other sender.
            if (sender is UserControls.Engin.MyCheckedBoxUserControl)
            {
                UserControls.Engin.MyCheckedBoxUserControl chk = sender as UserControls.Engin.MyCheckedBoxUserControl;
                // Ticking any other filter clears the document number filter. Together with the
                // handler above, this keeps the two kinds exclusive.
                if (chk.Checked)
                    chkDocNumber.Checked = false;
                // Unticking a filter disables its input but keeps the chosen value. btnShow_Click
                // reads an input only while its box is ticked.
                switch (chk.Name)
                {
                    case "chkDate":
                        pccFrom.Enabled = pccTo.Enabled = chk.Checked;
                        break;
                    case "chkCash":
                        cmbCash.Enabled = chk.Checked;
                        break;
                    case "chkGood":
                        goodTextBoxUserControl1.Enabled = chk.Checked;
                        break;
                    default:
                        // A sender with any other name changes no input, though it has already
                        // unticked chkDocNumber above if it was ticked.
                        return;
                }
            }
        }
        #endregion

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Prints only the current record row, and only when the grid has a HeaderID
                // column. Errors go to a message box, not to the log.
                if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == RowType.Record && extendedGridEXView1.CurrentRow.Table.Columns["HeaderID"] != null)
                {
                    // A value that is not a Guid throws at this cast, and the error is shown in
                    // the message box below.
                    Guid _headerDocID = (Guid)extendedGridEXView1.CurrentRow.Cells["HeaderID"].Value;
                    // A fresh object is used only to call DoPrint with the id read from the row.
                    StoreToStoreHeaderDoc headerDoc = new StoreToStoreHeaderDoc();
                    headerDoc.DoPrint(_headerDocID);
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Error);
                return;
            }
        }
        #endregion

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            // Closing here goes through OnClosed like any other close, so the shared form field is
            // cleared.
            this.Close();
        }

        #region ----- OVERRIDES -------------

        /// <summary>
        /// Disposes this instance and clears the static field, so Constructor creates a new form
        /// next time.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // A form built with the public constructor directly is never stored in the field, so
            // closing it leaves the field unchanged.
            if (_storeToStoreReportFormInstance == this)
            {
                // Dispose(true) reaches the override below, which disposes components and then the
                // base form.
                _storeToStoreReportFormInstance.Dispose(true);
                _storeToStoreReportFormInstance = null;
            }
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base form release its
            // own resources.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region ----- DESIGNER --------------

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDocNumber;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebDocNumber;
        private System.Windows.Forms.Label label3;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGood;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDate;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShow;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private System.Windows.Forms.Panel panel2;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbarUserControl1;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbCash;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCash;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnPrint;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSelect;

        /// <summary>
        /// Creates the controls and wires their events. Allchk_CheckedChanged switches on the names
        /// "chkDate", "chkCash" and "chkGood", so renaming one of these boxes stops its input from
        /// being enabled. Only chkDate starts ticked, which is why cmbCash, goodTextBoxUserControl1
        /// and nebDocNumber start disabled while the date pickers start enabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoreToStoreReportForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrint = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkCash = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.cmbCash = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.chkDocNumber = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nebDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.chkGood = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.toolbarUserControl1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.btnSelect = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.chkCash);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.cmbCash);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.goodTextBoxUserControl1);
            this.panel1.Controls.Add(this.chkDocNumber);
            this.panel1.Controls.Add(this.nebDocNumber);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.chkGood);
            this.panel1.Controls.Add(this.chkDate);
            this.panel1.Controls.Add(this.pccTo);
            this.panel1.Controls.Add(this.pccFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(805, 231);
            this.panel1.TabIndex = 277;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Image = ValvoTo.Properties.Resources.Print;
            this.btnPrint.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnPrint.ImageSize = new System.Drawing.Size(22, 22);
            this.btnPrint.Location = new System.Drawing.Point(12, 193);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(112, 30);
            this.btnPrint.TabIndex = 280;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // chkCash
            // 
            this.chkCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCash.AutoSize = true;
            this.chkCash.Location = new System.Drawing.Point(135, 54);
            this.chkCash.Name = "chkCash";
            this.chkCash.Property = null;
            this.chkCash.Size = new System.Drawing.Size(143, 17);
            this.chkCash.TabIndex = 279;
            this.chkCash.Text = "صندوق در نظر گرفته شود";
            this.chkCash.UseVisualStyleBackColor = true;
            this.chkCash.CheckedChanged += new System.EventHandler(this.Allchk_CheckedChanged);
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShow.Image = ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShow.Location = new System.Drawing.Point(130, 193);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(112, 30);
            this.btnShow.TabIndex = 0;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // cmbCash
            // 
            this.cmbCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCash.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCash.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCash.Enabled = false;
            this.cmbCash.FormattingEnabled = true;
            this.cmbCash.IsForce = true;
            this.cmbCash.Location = new System.Drawing.Point(531, 54);
            this.cmbCash.Name = "cmbCash";
            this.cmbCash.Property = null;
            this.cmbCash.Size = new System.Drawing.Size(183, 21);
            this.cmbCash.TabIndex = 278;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(718, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 277;
            this.label4.Text = "صندوق:";
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Count = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.goodTextBoxUserControl1.Enabled = false;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(285, 93);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(512, 69);
            this.goodTextBoxUserControl1.TabIndex = 276;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // chkDocNumber
            // 
            this.chkDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDocNumber.AutoSize = true;
            this.chkDocNumber.Location = new System.Drawing.Point(115, 170);
            this.chkDocNumber.Name = "chkDocNumber";
            this.chkDocNumber.Property = null;
            this.chkDocNumber.Size = new System.Drawing.Size(163, 17);
            this.chkDocNumber.TabIndex = 15;
            this.chkDocNumber.Text = "شماره سند در نظر گرفته شود";
            this.chkDocNumber.UseVisualStyleBackColor = true;
            this.chkDocNumber.CheckedChanged += new System.EventHandler(this.chkDocNumber_CheckedChanged);
            // 
            // nebDocNumber
            // 
            this.nebDocNumber.AllowDot = false;
            this.nebDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebDocNumber.Enabled = false;
            this.nebDocNumber.IsForce = false;
            this.nebDocNumber.IsNumber = true;
            this.nebDocNumber.IsPhone = false;
            this.nebDocNumber.Location = new System.Drawing.Point(532, 166);
            this.nebDocNumber.MaxLength = 30;
            this.nebDocNumber.Name = "nebDocNumber";
            this.nebDocNumber.Property = null;
            this.nebDocNumber.RaiseEvent = true;
            this.nebDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebDocNumber.Size = new System.Drawing.Size(183, 21);
            this.nebDocNumber.TabIndex = 12;
            this.nebDocNumber.Text = "0";
            this.nebDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebDocNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebDocNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebDocNumber_KeyDown);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(718, 169);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 272;
            this.label3.Text = "شماره سند:";
            // 
            // chkGood
            // 
            this.chkGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGood.AutoSize = true;
            this.chkGood.Location = new System.Drawing.Point(154, 119);
            this.chkGood.Name = "chkGood";
            this.chkGood.Property = null;
            this.chkGood.Size = new System.Drawing.Size(124, 17);
            this.chkGood.TabIndex = 11;
            this.chkGood.Text = "کالا در نظر گرفته شود";
            this.chkGood.UseVisualStyleBackColor = true;
            this.chkGood.CheckedChanged += new System.EventHandler(this.Allchk_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Checked = true;
            this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDate.Location = new System.Drawing.Point(148, 16);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 4;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.Allchk_CheckedChanged);
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 16, 6, 6, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(284, 13);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 3;
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 16, 6, 6, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(531, 13);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(471, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "تا تاریخ:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(718, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "از تاریخ:";
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(805, 231);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن سفارشات خرید را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.extendedGridEXView1);
            this.panel2.Controls.Add(this.lblNotPermissionForUsers);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 268);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(805, 231);
            this.panel2.TabIndex = 278;
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(805, 231);
            this.extendedGridEXView1.TabIndex = 7;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // toolbarUserControl1
            // 
            this.toolbarUserControl1.AllowExit = false;
            this.toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbarUserControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbarUserControl1.BackgroundImage")));
            this.toolbarUserControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbarUserControl1.CancelButtonEnabled = false;
            this.toolbarUserControl1.CancelButtonVisible = false;
            this.toolbarUserControl1.DeleteButtonEnabled = true;
            this.toolbarUserControl1.DeleteButtonVisible = false;
            this.toolbarUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarUserControl1.EditButtonEnabled = true;
            this.toolbarUserControl1.EditButtonVisible = false;
            this.toolbarUserControl1.ExitButtonVisible = true;
            this.toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbarUserControl1.FullScreenButtonVisible = true;
            this.toolbarUserControl1.HelpButtonVisible = false;
            this.toolbarUserControl1.Location = new System.Drawing.Point(0, 0);
            this.toolbarUserControl1.Mode = ToolbarMode.None;
            this.toolbarUserControl1.Name = "toolbarUserControl1";
            this.toolbarUserControl1.NewButtonEnabled = true;
            this.toolbarUserControl1.NewButtonVisible = false;
            this.toolbarUserControl1.PrintButtonVisible = false;
            this.toolbarUserControl1.PrintToolTipText = "چاپ";
            this.toolbarUserControl1.RaiseLoadEvent = true;
            this.toolbarUserControl1.RefreshButtonEnabled = true;
            this.toolbarUserControl1.RefreshButtonVisible = false;
            this.toolbarUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarUserControl1.SaveAndPrintButtonEnabled = false;
            this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
            this.toolbarUserControl1.SaveButtonEnabled = true;
            this.toolbarUserControl1.SaveButtonVisible = false;
            this.toolbarUserControl1.SearchButtonVisible = false;
            this.toolbarUserControl1.SettingsButtonVisible = false;
            this.toolbarUserControl1.ShortCutButtonVisible = true;
            this.toolbarUserControl1.ShowPanelButtonVisible = false;
            this.toolbarUserControl1.Size = new System.Drawing.Size(805, 37);
            this.toolbarUserControl1.TabIndex = 279;
            this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.Image = ValvoTo.Properties.Resources.Hand;
            this.btnSelect.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSelect.ImageSize = new System.Drawing.Size(22, 22);
            this.btnSelect.Location = new System.Drawing.Point(248, 193);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(112, 30);
            this.btnSelect.TabIndex = 281;
            this.btnSelect.Text = "انتخاب";
            this.btnSelect.Visible = false;
            this.btnSelect.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // StoreToStoreReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 499);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbarUserControl1);
            this.KeyPreview = true;
            this.Name = "StoreToStoreReportForm";
            this.Text = "گزارش اسناد انبار به انبار";
            this.Load += new System.EventHandler(this.StoreToStoreReportForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
