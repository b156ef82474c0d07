/*
 * Lists deleted sale documents for a chosen date range, or, when built with a header ID, shows the
 * change history of one sale or buy header in the same grid. The constructor picks the mode: log
 * mode hides the date panel and fills the grid at once, while list mode waits for the Show button.
 * Show Changes reads the header ID from the selected grid row and opens a second, modal copy in
 * log mode. A static field holds the one list window handed out by Constructor, and OnClosed
 * clears it only when the closing form is not in log mode.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Forms.Global;
using System.Data;
using Janus.Windows.GridEX;
using ValvoTo.Forms.Engin;
using Janus.Windows.UI.Dock;
using ValvoTo.Classes.Global;
using System.Drawing.Printing;

namespace ValvoTo.Forms.Sale
{
    public partial class ShowDeletedSaleForm : ForInheritForm
    {
        /// <summary>
        /// With isSale and an empty headerID, as Constructor passes, neither branch fills the grid,
        /// so the date panel stays visible and the grid stays empty until Show is clicked.
        /// </summary>
        public ShowDeletedSaleForm(Guid headerID, bool isSale, bool isBuy, bool isShowLog)
        {
            InitializeComponent();

            // Read in OnClosed to decide whether the static instance should be released.
            _isShowLog = isShowLog;
            if (isSale)
            {
                if(headerID != Guid.Empty)
                {
                    panel1.Visible = false;
                    this.Text = "نمایش تغییرات";
                    DataSet dsDocs = Classes.Sale.SaleDeletedHeaderDocClass.GetCopyDocs(headerID);
                    Classes.Sale.SaleDeletedHeaderDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, dsDocs, true);
                }
            }
            // Unlike the sale branch, this one does not check headerID for Guid.Empty before
            // loading logs.
            if (isBuy)
            {
                this.Text = "نمایش تغییرات";

                panel1.Visible = false;
                DataSet dsDocs = Classes.Buy.BuyHeaderDocClass.GetLogs(headerID);
                Classes.Buy.BuyHeaderDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, dsDocs, false, false, false);
            }
        }

        private static ShowDeletedSaleForm _ShowDeletedSaleFormInstance;

        /// <summary>
        /// Returns the existing list window and brings it to the front instead of opening a second
        /// one; the field is reset in OnClosed so the next call creates a fresh form.
        /// </summary>
        public static ShowDeletedSaleForm Constructor()
        {
            if (_ShowDeletedSaleFormInstance == null)
                _ShowDeletedSaleFormInstance = new ShowDeletedSaleForm(Guid.Empty, true, false, false);
            else
                _ShowDeletedSaleFormInstance.Activate();
            return _ShowDeletedSaleFormInstance;
        }

        private void ShowSaleOrdersForm_Load(object sender, EventArgs e)
        {
            // Both pickers start at the current date, so the default range runs from today to
            // today.
            pccFrom.CurrentDate = pccTo.CurrentDate = System.DateTime.Now;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            DataSet dsDocs = Classes.Sale.SaleDeletedHeaderDocClass.GetDeletedDocs(pccFrom.CurrentDate, pccTo.CurrentDate);
            Classes.Sale.SaleDeletedHeaderDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, dsDocs, true);
        } 
         
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                // The GoodID column exists only in some grid layouts; a non-Guid value makes the
                // cast throw, and the empty catch swallows it so the double click does nothing.
                if (this.extendedGridEXView1.CurrentRow != null &&
                    this.extendedGridEXView1.CurrentRow.RowType == RowType.Record &&
                    this.extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    UpdateGoodForm updateForm = new UpdateGoodForm(
                        Classes.Goods.Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value),
                        false);
                    updateForm.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    updateForm.Dispose();
                }
            }
            catch
            { }
        }

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        private void btnShowLog_Click(object sender, EventArgs e)
        {
            Guid headerID = HeaderID();

            if (headerID != Guid.Empty)
            {
                // Passing isShowLog as true means closing this copy leaves the static list-window
                // field untouched.
                ShowDeletedSaleForm form = new ShowDeletedSaleForm(headerID, true, false, true);
                form.WindowState = FormWindowState.Maximized;
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Convenience overload for callers that do not need the header row.
        /// </summary>
        private Guid HeaderID()
        {
            GridEXRow parentRow = null;
            return HeaderID(ref parentRow);
        }
        private Guid HeaderID(ref GridEXRow parentRow)
        {
            try
            {
                GridEXRow row = null;

                if (this.extendedGridEXView1.CurrentRow == null ||
                    this.extendedGridEXView1.CurrentRow.RowType != RowType.Record)
                    return Guid.Empty;

                if (this.extendedGridEXView1.CurrentRow != null)
                {
                    // With exactly one child table the current row is itself the header; otherwise
                    // the loop climbs Parent links and stops at the first Record ancestor, for
                    // example moving from a document line up to its header row.
                    if (this.extendedGridEXView1.CurrentRow.Table.ChildTables.Count == 1)
                    {
                        row = this.extendedGridEXView1.CurrentRow;
                        parentRow = row;
                    }
                    else
                    {
                        row = this.extendedGridEXView1.CurrentRow;
                        while (row.Parent != null)
                        {
                            row = row.Parent;
                            parentRow = row;
                            if(row.RowType == RowType.Record)
                                break;
                        }
                    }
                }

                // The column must exist and its value must be a non-null Guid; any failed check
                // falls through to Guid.Empty.
                if (row != null)
                    if(row.Table.Columns[Classes.Sale.SaleHeaderDocClass.Fields.HeaderID.ToString()] != null)
                        if(row.Cells[Classes.Sale.SaleHeaderDocClass.Fields.HeaderID.ToString()].Value != null)
                            if (row.Cells[Classes.Sale.SaleHeaderDocClass.Fields.HeaderID.ToString()].Value is Guid)
                                return (Guid)row.Cells[Classes.Sale.SaleHeaderDocClass.Fields.HeaderID.ToString()].Value;

                return Guid.Empty;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as Guid.Empty, so callers treat them the same as
                // having no selection.
                LogExceptions.LogThis("ShowSale", "HeaderID", ex, false);
                return Guid.Empty;
            }
        }
        private bool _isShowLog;
        protected override void OnClosed(EventArgs e)
        {
            if (!_isShowLog)
            {
                if (_ShowDeletedSaleFormInstance != null)
                    _ShowDeletedSaleFormInstance.Dispose(true);
                _ShowDeletedSaleFormInstance = null;
                base.OnClosed(e);
            }
        }
    }
}
