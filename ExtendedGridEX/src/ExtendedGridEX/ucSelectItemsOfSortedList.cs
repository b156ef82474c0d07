/*
 * A selection control that moves keyed entries between four paired stores: lstColumns with
 * DataSource (items still available), lstMainSelect with SelectedMainListItem, lstMainSelectSelect
 * with SelectedMainListItemOfMainList, and lstOtherSelect with SelectedOtherListItems. Each list
 * box shows exactly the keys of its paired MyList, and every transfer moves the key and its value
 * together so the two stay in step. The main and main-of-main lists move through
 * CheckSelectAndTransfer. The other list goes through frmSelectOperatorType, which rewrites the
 * key on the way in. Assigning DataSource resets every store, so SetLists must run after it to
 * restore earlier selections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace ExtendedGridEX
{
    public partial class ucSelectItemsOfSortedList : UserControl
    {
        public ucSelectItemsOfSortedList()
        {
            // The three selection lists are created here, before anything can assign DataSource,
            // because the DataSource setter calls Clear on each of them.
            InitializeComponent();
            SelectedMainListItem = new Classes.MyList<string, object>();
            SelectedMainListItemOfMainList = new Classes.MyList<string, object>();
            SelectedOtherListItems = new Classes.MyList<string, object>();
            // The default captions are assigned through the properties rather than the fields, so
            // the matching labels show them right away.
            this.strMainSelectListComment = "آیتم های اصلی انتخاب شده";
            this.strOrginalListComment = "آیتم های قابل انتخاب";
            this.strMainSelectSelectListComment = @"آیتم های انتخاب شده از لیست آیتم های اصلی";
            this.strOtherSelectedListComment = @"آیتم های فرعی انتخاب شده";
        }
        public ucSelectItemsOfSortedList(string strFileName)
            : this()
        {
            // The file name is only stored here; the private setter means it can be set only
            // through this constructor.
            FileName = strFileName;
        }

        Classes.MyList<string, object> _DataSource;
        [Browsable(false)]
        public Classes.MyList<string, object> DataSource
        {
            get { return _DataSource; }
            set
            {
                try
                {
                    _DataSource = value;
                    // Every list box and every selection list is emptied before lstColumns is
                    // refilled, so entries from a previous source can never remain selected.
                    lstColumns.Items.Clear();
                    lstMainSelect.Items.Clear();
                    lstMainSelectSelect.Items.Clear();
                    lstOtherSelect.Items.Clear();
                    SelectedMainListItem.Clear();
                    SelectedMainListItemOfMainList.Clear();
                    SelectedOtherListItems.Clear();
                    if (value != null)
                    {
                        // Keys are added in the MyList's own key order; a null value leaves all
                        // four lists empty.
                        for (int cntJ = 0; cntJ < value.Count; cntJ++)
                            lstColumns.Items.Add(value.Keys[cntJ]);
                    }
                }
                catch (Exception ex)
                { throw new Exception("برنامه هنگام مقدار دهی اولیه لیست ستون ها دچار خطا شده است" + Environment.NewLine + ex.Message); }
            }
        }
        public Classes.MyList<string, object> SelectedOtherListItems { get; private set; }
        public Classes.MyList<string, object> SelectedMainListItem { get; private set; }
        public Classes.MyList<string, object> SelectedMainListItemOfMainList { get; private set; }

        /// <summary>
        /// Joins the original key to the header text in keys of the other-selection list, giving
        /// keys like "Price|" followed by the header text and operator string.
        /// </summary>
        public const string cntSeparatorHeaderTextAndOldText = "|";

        /// <summary>
        /// Each caption property writes its label as soon as it is set, so designer or constructor
        /// values appear without a separate refresh.
        /// </summary>
        string _strOrginalListComment;
        [Browsable(true)]
        [Description("متن بالای لیست اولیه ستون ها")]
        public string strOrginalListComment
        {
            get
            {
                return _strOrginalListComment;
            }
            set
            {
                _strOrginalListComment = value;
                lblHeader.Text = value;
            }
        }
        string _strMainSelectListComment;
        [Browsable(true)]
        [Description("متن بالای لیست انتخاب های اصلی")]
        public string strMainSelectListComment
        {
            get
            {
                return _strMainSelectListComment;
            }
            set
            {
                _strMainSelectListComment = value;
                lblMainSelect.Text = value;
            }
        }
        string _strMainSelectSelectListComment;
        [Browsable(true)]
        [Description("متن بالای لیست انتخاب شده های از لیست انتخاب شده ها")]
        public string strMainSelectSelectListComment
        {
            get
            {
                return _strMainSelectSelectListComment;
            }
            set
            {
                _strMainSelectSelectListComment = value;
                lblMainSelectSelect.Text = value;
            }
        }
        string _strOtherSelectedListComment;
        [Browsable(true)]
        [Description("متن بالای لیست انتخاب های فرعی")]
        public string strOtherSelectedListComment
        {
            get
            {
                return _strOtherSelectedListComment;
            }
            set
            {
                _strOtherSelectedListComment = value;
                lblOtherSelect.Text = value;
            }
        }

        public string FileName
        {
            get;
            private set;
        }

        #region Events
        /// <summary>
        /// Each of the four transfer handlers calls CheckSelectAndTransfer. It rethrows any failure
        /// as a new Exception whose message is a fixed caption followed by the original message.
        /// </summary>
        private void btnAddlstMainSelect_Click(object sender, EventArgs e)
        {
            try { CheckSelectAndTransfer(lstColumns, lstMainSelect, DataSource, SelectedMainListItem); }
            catch (Exception ex)
            { throw new Exception("برنامه هنگام افزودن آیتم به لیست انتخاب های اصلی دچار خطا شده است" + Environment.NewLine + ex.Message); }
        }
        private void btnRemovelstMainSelect_Click(object sender, EventArgs e)
        {
            try { CheckSelectAndTransfer(lstMainSelect, lstColumns, SelectedMainListItem, DataSource); }
            catch (Exception ex)
            { throw new Exception("برنامه هنگام حذف آیتم به لیست انتخاب های اصلی دچار خطا شده است" + Environment.NewLine + ex.Message); }
        }

        private void btnAddLstMainSelectSelect_Click(object sender, EventArgs e)
        {
            try { CheckSelectAndTransfer(lstMainSelect, lstMainSelectSelect, SelectedMainListItem, SelectedMainListItemOfMainList); }
            catch (Exception ex)
            { throw new Exception("برنامه هنگام افزودن آیتم به لیست انتخاب های اصلی اصلی دچار خطا شده است" + Environment.NewLine + ex.Message); }
        }
        private void btnRemoveLstMainSelectSelect_Click(object sender, EventArgs e)
        {
            try { CheckSelectAndTransfer(lstMainSelectSelect, lstMainSelect, SelectedMainListItemOfMainList, SelectedMainListItem); }
            catch (Exception ex)
            { throw new Exception("برنامه هنگام افزودن آیتم به لیست انتخاب های اصلی اصلی دچار خطا شده است" + Environment.NewLine + ex.Message); }
        }

        private void btnAddLstOtherSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one column is taken, the one selected in lstColumns, and the dialog runs
                // only if something is selected.
                if (lstColumns.SelectedIndex < 0)
                    MessageBox.Show("لطفا آیتم مورد نظر را انتخاب کنید", "Demo Apps");
                else
                {
                    frmSelectOperatorType frm = new frmSelectOperatorType();
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The new key is built from the original key, the separator and the
                        // dialog's header text and operator string. For "Price" with header H and
                        // operator O it becomes "Price|HO". The value comes from DataSource before
                        // the entry is removed there.
                        string strOrginalText = (string)lstColumns.SelectedItem;
                        SelectedOtherListItems.Add(
                                strOrginalText + cntSeparatorHeaderTextAndOldText +
                                        frm.EnterColumnHeaderText + frm.SelectedOperatorString,
                                DataSource[strOrginalText]);
                        lstOtherSelect.Items.Add(strOrginalText + cntSeparatorHeaderTextAndOldText + frm.EnterColumnHeaderText + frm.SelectedOperatorString);
                        DataSource.Remove(strOrginalText);
                        lstColumns.Items.Remove(strOrginalText);
                    }
                }
            }
            catch (Exception ex)
            { throw new Exception("برنامه هنگام افزودن آیتم به لیست انتخاب های فرعی دچار خطا شده است" + Environment.NewLine + ex.Message); }
        }
        private void btnRemoveLstOtherSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstOtherSelect.SelectedIndex < 0)
                    MessageBox.Show("لطفا آیتم مورد نظر را انتخاب کنید", "Demo Apps");
                else
                {
                    // The original key is recovered from the combined string, so the entry returns
                    // to DataSource and lstColumns under its first name.
                    string strSelectedValue = frmSelectOperatorType.OrginalColumnName((string)lstOtherSelect.SelectedItem);
                    DataSource.Add(strSelectedValue, SelectedOtherListItems[(string)lstOtherSelect.SelectedItem]);
                    lstColumns.Items.Add(strSelectedValue);
                    // Removal from the selection list uses the combined key, which must happen
                    // before the list box item goes, since both reads take
                    // lstOtherSelect.SelectedItem.
                    SelectedOtherListItems.Remove((string)lstOtherSelect.SelectedItem);
                    lstOtherSelect.Items.Remove(lstOtherSelect.SelectedItem);
                }
            }
            catch (Exception ex)
            { throw new Exception("برنامه هنگام افزودن آیتم به لیست انتخاب های فرعی دچار خطا شده است" + Environment.NewLine + ex.Message); }
        }

        /// <summary>
        /// Moves the selected key and its value from source to gool and its list box from lstSource
        /// to lstGool. For example, "Price" selected in lstColumns is added to SelectedMainListItem
        /// with DataSource["Price"] and removed from DataSource and lstColumns.
        /// </summary>
        private void CheckSelectAndTransfer(ListBox lstSource, ListBox lstGool, Classes.MyList<string, object> source, Classes.MyList<string, object> gool)
        {
            // With no selection the user is told and nothing moves. If either list box is null,
            // the second check skips the move.
            if (lstSource != null && lstSource.SelectedIndex < 0)
            {
                MessageBox.Show("لطفا آیتم مورد نظر را انتخاب کنید", "Demo Apps");
                return;
            }
            if (lstGool != null && lstSource != null)
            {
                string strSelectedText = (string)lstSource.SelectedItem;
                // The value is read from source and added to gool before it is removed from
                // source, so it is still there when it is read.
                gool.Add(strSelectedText, source[strSelectedText]);
                lstGool.Items.Add(strSelectedText);
                source.Remove(strSelectedText);
                lstSource.Items.Remove(strSelectedText);
            }
        }
        #endregion
        /// <summary>
        /// Appends each non-null list to its matching selection list and list box in key order. It
        /// does not touch DataSource or lstColumns, and it runs after DataSource is assigned,
        /// because that assignment clears these lists.
        /// </summary>
        public void SetLists(
            Classes.MyList<string, object> mainSelected,
            Classes.MyList<string, object> SeletedOfMainSelected,
            Classes.MyList<string, object> otherSelected)
        {
            if (mainSelected != null)
                for (int cntJ = 0; cntJ < mainSelected.Count; cntJ++)
                {
                    SelectedMainListItem.Add(mainSelected.Keys[cntJ], mainSelected.Values[cntJ]);
                    lstMainSelect.Items.Add(mainSelected.Keys[cntJ]);
                }

            if (SeletedOfMainSelected != null)
                for (int cntJ = 0; cntJ < SeletedOfMainSelected.Count; cntJ++)
                {
                    SelectedMainListItemOfMainList.Add(SeletedOfMainSelected.Keys[cntJ], SeletedOfMainSelected.Values[cntJ]);
                    lstMainSelectSelect.Items.Add(SeletedOfMainSelected.Keys[cntJ]);
                }

            if (otherSelected != null)
                for (int cntJ = 0; cntJ < otherSelected.Count; cntJ++)
                {
                    SelectedOtherListItems.Add(otherSelected.Keys[cntJ], otherSelected.Values[cntJ]);
                    lstOtherSelect.Items.Add(otherSelected.Keys[cntJ]);
                }
        }

        /// <summary>
        /// Builds a MyList keyed by each column's Caption, holding the DataColumn itself as the
        /// value, in the table's column order. Any failure is rethrown with the table name added to
        /// the message.
        /// </summary>
        public static Classes.MyList<string, object> GetSortedList(DataTable dataSource)
        {
            Classes.MyList<string, object> lstData = new Classes.MyList<string, object>();
            try
            {
                foreach (DataColumn column in dataSource.Columns)
                    lstData.Add(column.Caption, column);
            }
            catch (Exception ex)
            { throw new Exception("برنامه هنگام ساخت لیست از جدول دچار خطا شده است" + Environment.NewLine + "       نام جدول : " + dataSource.TableName + Environment.NewLine + ex.Message); }
            return lstData;
        }
    }
}
