/*
 * Builds a report of waste store documents, filtered by any mix of date range, good, goods group,
 * origin store and waste cause. Each filter checkbox enables its input control, and btnShow_Click
 * reads the checked filters into a WHERE clause. That clause goes to
 * StoreWasteHeaderDoc.GetWastGoodReport, and the returned table is bound to the grid through
 * SetGrid. The refresh handler fills the store and cause lists. A static field holds one instance,
 * which Constructor hands out and OnClosed clears, and double-clicking a record row opens that
 * good's edit dialog.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.Classes.Store;
using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.Engin
{
    public partial class WastGoodsReportForm : ForInheritForm
    {
        #region Constructor

        public WastGoodsReportForm()
        {
            InitializeComponent();

            // نمایش نام گروه فعال بعنوان پیشفرص در گزارش ها  
            lblGroupName.Text = BaseObjects.GoodsGroup.GroupName;
            // Seeds the group filter with the active goods group, matching the label above, so
            // checking chkGroup passes the empty-selection check in btnShow_Click without opening
            // the group dialog.
            _selectedGroups.Add(BaseObjects.GoodsGroup);
        }

        #endregion




        #region Methods

        /// <summary>
        /// Use this method as alternative for using contructor.
        /// جهت نمایش فرم از تنها متد زیر استفاده کنید.
        /// </summary>
        public static WastGoodsReportForm Constructor()
        {
            // Only one form exists at a time: a second call brings the open form to the front
            // instead of building another.
            if (_wastGoodsReportFormInstance == null)
            {
                _wastGoodsReportFormInstance = new WastGoodsReportForm();
            }
            else
            {
                _wastGoodsReportFormInstance.Activate();
            }
            return _wastGoodsReportFormInstance;
        }

        #endregion




        #region Event Handlers

        private void ReportGoodWorking_Load(object sender, EventArgs e)
        {
            // Store and cause lists are filled by toolbar1_RefreshButtonClick; the designer's
            // fixed dates are then replaced with today for both ends of the range.
            toolbar1.RaiseRefreshEvent();

            //تنظیم تاریخ شروع و پایان
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            try
            {
                cmbStore.DataSource = StoreClass.GetAllStores(false, false);
                cmbStore.DisplayMember = StoreClass.Fields.StoreName.ToString();
                // StoreID as value member is what makes cmbStore.SelectedValue a Guid, which the
                // store filter checks for.
                cmbStore.ValueMember = StoreClass.Fields.StoreID.ToString();

                // Causes get only a display member because the cause filter reads the combo's
                // Text, not a value.
                cmbCauseWaste.DataSource = StoreWasteHeaderDoc.GetCausesWaste();
                cmbCauseWaste.DisplayMember = StoreWasteHeaderDoc.Fields.CauseWaste.ToString();

                toolbar1.Mode = ToolbarMode.None;
            }
            catch (Exception ex)
            {
                // Errors are logged instead of thrown, so the form stays open, possibly with empty
                // lists.
                LogExceptions.LogThis("WastGoodsReportForm", "RefreshButton", ex, true);
            }
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Every checked filter appends one condition ending in " AND "; the trailing one
                // is cut off before the query runs.
                string myFilter = string.Empty;
                //فیلتر تاریخ
                if (chkDate.Checked)
                {
                    // Only the date part of each picker is kept, widened to whole days: from
                    // 2012/12/20 to 2012/12/21 gives BETWEEN '2012/12/20 00:00:00' AND '2012/12/21
                    // 23:59:59'.
                    myFilter +=
                        " tblStoreWasteHeaderDocs.Date BETWEEN '" + pccFrom.CurrentDate.ToString("yyyy/MM/dd 00:00:00") + "'" +
                            " AND '" + pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' AND ";
                }

                //فیلتر کالا
                if (chkGood.Checked)
                {
                    // Guid.Empty means no good is chosen, since the GoodSelected handler resets it
                    // when the selection is cleared; returning here cancels the whole report, not
                    // just this filter.
                    if (_selectedGoodID == Guid.Empty)
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("لطفا کالای مورد نظر را انتخاب کنید", "کالا نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        return;
                    }
                    myFilter += " tblStoreWasteDetailDocs.GoodID = '" + _selectedGoodID.ToString() + "' AND ";
                }

                //فیلتر گروه کالا
                if (chkGroup.Checked)
                {
                    // Only the first group is used, even when the selection dialog returned
                    // several.
                    if (_selectedGroups == null || _selectedGroups.Count == 0 || _selectedGroups[0] == null)
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("لطفا گروه مورد نظر را انتخاب کنید", "گروه کالا نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        return;
                    }
                    myFilter +=
                        " tblStoreWasteDetailDocs.GoodGroupID = '" + _selectedGroups[0].GroupID.ToString() + "' AND ";
                }

                //فیلتر انبار
                if (chkStore.Checked)
                {
                    // SelectedValue is a Guid only once the list is bound and an item is chosen;
                    // anything else aborts the report.
                    if (!(cmbStore.SelectedValue is Guid))
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("لطفا انبار مورد نظر را انتخاب کنید", "انبار نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        return;
                    }
                    myFilter += " tblStoreWasteHeaderDocs.OriginStoreID = '" + cmbStore.SelectedValue + "' AND ";
                }

                //فیلتر علت ضایع شدن
                if (chkWastCause.Checked)
                {
                    if (cmbCauseWaste.Text.Trim() == string.Empty)
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("لطفا علت ضایع شدن را انتخاب کنید", "علت ضایع شدن نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        return;
                    }
                    // Single quotes are doubled and the literal is N-prefixed so cause text with
                    // quotes or Persian characters matches as typed.
                    myFilter += " tblStoreWasteHeaderDocs.CauseWaste = N'" + cmbCauseWaste.Text.Replace("'", "''") + "' AND ";
                }

                //نمایش اطلاعات
                if (myFilter != string.Empty)
                {
                    //حذف کلمه ای آخر
                    myFilter = " WHERE " + myFilter.Substring(0, myFilter.Length - 4);

                    // Substring drops the last four characters, "AND ", so " X AND Y AND " becomes
                    // " WHERE  X AND Y ". With no box checked no query runs and the grid keeps its
                    // previous rows.
                    var dt = StoreWasteHeaderDoc.GetWastGoodReport(myFilter);
                    // The new Label is never added to the form, so anything SetGrid writes to it
                    // is not displayed.
                    StoreWasteHeaderDoc.SetGrid(extendedGridEXView1, new Label(), dt);
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("WastGoodsReportForm", "btnShow", ex, true);
            }
        }

        /// <summary>
        /// Updated only by the good picker's GoodSelected event; Guid.Empty stands for no
        /// selection.
        /// </summary>
        private Guid _selectedGoodID = Guid.Empty;
        private GroupCollection _selectedGroups = new GroupCollection();

        private void btnSelectGroup_Click(object sender, EventArgs e)
        {
            var frm = new SelectGroupForm(false);
            frm.ShowDialog();
            // A cancelled dialog or empty selection leaves the previous groups and label in place.
            if (frm.SelectedGroups != null && frm.SelectedGroups.Count > 0)
            {
                _selectedGroups = frm.SelectedGroups;
                lblGroupName.Text = frm.SelectedGroups[0].GroupName;
            }
            // Disposed only after SelectedGroups has been read.
            frm.Dispose();
        }

        private void chkGroup_CheckedChanged(object sender, EventArgs e)
        {
            // Each filter checkbox toggles its input; the inputs start disabled in the designer,
            // except the date pickers, because chkDate starts checked.
            btnSelectGroup.Enabled = chkGroup.Checked;
        }

        private void chkStore_CheckedChanged(object sender, EventArgs e)
        {
            cmbStore.Enabled = chkStore.Checked;
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            pccFrom.Enabled = pccTo.Enabled = chkDate.Checked;
        }

        private void chkGood_CheckedChanged(object sender, EventArgs e)
        {
            goodTextBoxUserControl1.Enabled = chkGood.Checked;
        }

        private void chkWastCause_CheckedChanged(object sender, EventArgs e)
        {
            cmbCauseWaste.Enabled = chkWastCause.Checked;
        }

        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            if (good != null)
            {
                // A cleared selection arrives as null and resets the ID, so a stale good is never
                // filtered on.
                _selectedGoodID = good.GoodID;
            }
            else
            {
                _selectedGoodID = Guid.Empty;
            }
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            GoodCountReportHelpForm helpForm = new GoodCountReportHelpForm();
            // Shown modeless, so the report stays usable while help is open.
            helpForm.Show();
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            try
            {
                // Group and total rows are skipped, as are results without a GoodID column, so the
                // cell read below has a value to load.
                if ((extendedGridEXView1.CurrentRow != null) && (extendedGridEXView1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
                    && (extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null))
                {
                    // The cell value is cast straight to Guid; any failure here or in the dialog
                    // is swallowed by the empty catch.
                    var Form = new UpdateGoodForm(Good.Load((Guid) (extendedGridEXView1.CurrentRow.Cells["GoodID"].Value)), false);
                    Form.ShowDialog();
                    Form.Dispose();
                }
            }
            catch { }
        }

        #endregion




        #region properties

        private static WastGoodsReportForm _wastGoodsReportFormInstance;

        #endregion




        #region Overrides

        protected override void OnClosed(EventArgs e)
        {
            if (_wastGoodsReportFormInstance != null)
            {
                _wastGoodsReportFormInstance.Dispose(true);
            }
            // Clearing the static field lets the next Constructor call build a new form rather
            // than return a closed one.
            _wastGoodsReportFormInstance = null;
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
