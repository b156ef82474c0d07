/*
 * Shows a caller-supplied table of detail rows in a grid beneath a heading label. From the grid
 * the user can open the documents linked to a row, edit one free-text description column, and, as
 * admin only, delete a row's document. The constructor keeps the caller's DataTable, adds two
 * link-text columns to it, binds it and lays out the columns. ShowDetails runs again after a
 * delete to rebind. Link clicks and row double-clicks both lead to ShowDocs, which looks up the
 * row's ConID in tblConMoeinConsAndDocs and passes every Guid found there, tagged with its
 * ConFields member, to MoeinShowRelationDocsForm. Description edits are written back at once
 * through MoeinClass.UpdateManualDescription.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Users;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Moein
{
    public partial class MoeinShowDetailsForm : ValvoTo.Forms.Global.ForInheritForm
    {
        /// <summary>
        /// Holds a reference to the caller's table, not a copy. ShowDetails adds the ShowDocs and
        /// Delete columns to it, and a successful delete removes a row from it, so both changes
        /// land in the caller's object.
        /// </summary>
        private DataTable _dtDetails;


        /// <summary>
        /// The CellEdited and LinkClicked handlers are attached only after the first bind and
        /// layout in ShowDetails. RowDoubleClick and Load are wired in InitializeComponent instead.
        /// </summary>
        public MoeinShowDetailsForm(string text,DataTable dt)
        {
            InitializeComponent();
            _dtDetails = dt;
            lblText.Text = text;
            ShowDetails();
            extendedGridEXView1.MainGridEX.CellEdited += new ColumnActionEventHandler(MainGridEX_CellEdited);
            extendedGridEXView1.MainGridEX.LinkClicked += new ColumnActionEventHandler(MainGridEX_LinkClicked);
        }

        #region ShowDetails
        private void ShowDetails()
        {
            // The ShowDocs check makes the column setup run once per table.
            // DataColumnCollection.Add throws DuplicateNameException on a repeated name, and
            // ShowDetails is called again after each delete. A null table skips this block and is
            // still passed to SetDataSource below.
            if (_dtDetails != null && _dtDetails.Columns["ShowDocs"] == null)
            {
                _dtDetails.Columns.Add("ShowDocs");
                _dtDetails.Columns.Add("Delete");
                // Every row already in the table gets the fixed link text, which the link columns
                // set up further down display. A row added to the table later would hold DBNull in
                // these two columns.
                for (int i=0;i< _dtDetails.Rows.Count;i++)
                {
                    _dtDetails.Rows[i]["ShowDocs"] = "نمایش سند";
                    _dtDetails.Rows[i]["Delete"] = "حذف سند معین";
                }
            }
            // The global date-time and printer settings are applied before binding on every call,
            // so a rebind after a delete uses their current values.
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            extendedGridEXView1.SetDataSource(_dtDetails, true);
            // The column layout below runs only when the grid reports no layout set. Otherwise the
            // grid's existing layout is left untouched.
            if (!extendedGridEXView1.LayoutIsSet)
            {
                if (extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // The first pass over every column locks selection, formats integers and hides
                    // everything. The blocks after it then show just the wanted columns, in a
                    // fixed order.
                    foreach (GridEXColumn item in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Only ManualDescription stays selectable. Together with AllowEdit on the
                        // grid, this makes it the one editable column, which is the cell
                        // CellEdited saves.
                        if (item.Key != MoeinClass.Fields.ManualDescription.ToString())
                        {
                            item.Selectable = false;
                        }
                        // Int32 and Int64 columns other than MoeinDocNumber get a thousands
                        // separator and far-edge alignment, so 1234567 shows as 1,234,567. With
                        // the #,# pattern a zero value shows as an empty cell. The document number
                        // keeps its plain digits.
                        if (item.Type == typeof(Int64) || item.Type == typeof(int))
                        {
                            if (item.Key != MoeinClass.Fields.MoeinDocNumber.ToString())
                            {
                                item.FormatMode = FormatMode.Always;
                                item.TextAlignment = TextAlignment.Far;
                                item.FormatString = "{0:#,#}";
                            }
                            
                        }
                        item.Visible = false;
                    }
                    // index is the next free display position and grows only when a column is
                    // found, so the shown columns stay contiguous. For example, if Date is absent,
                    // MoeinDocNumber takes 0 and Description takes 1.
                    int index = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.MoeinDocNumber.ToString()]!= null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.MoeinDocNumber.ToString()].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.MoeinDocNumber.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.MoeinDocNumber.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Date.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Date.ToString()].Caption = "تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Date.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Date.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Description.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Description.ToString()].Caption = "شرح";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Description.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Description.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Debtor.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Debtor.ToString()].Caption = "بدهکار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Debtor.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Debtor.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Creditor.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Creditor.ToString()].Caption = "بستانکار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Creditor.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.Creditor.ToString()].Visible = true;
                        index++;
                    }
                    // Reminder and State are looked up by literal name rather than through
                    // MoeinClass.Fields. Like every block here, each is skipped when its column is
                    // not in the bound table.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"].Caption = "مانده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["State"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["State"].Caption = "وضعیت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["State"].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["State"].Visible = true;
                        index++;
                    }
                    // This column's key comes from UsersClass.Fields rather than
                    // MoeinClass.Fields.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Visible = true;
                        index++;
                    }
                    // Besides its caption and position, the description column gets a width of
                    // 150. The Load handler later runs AutoSizeColumns over the grid.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.ManualDescription.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.ManualDescription.ToString()].Caption = "توضیحات";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.ManualDescription.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.ManualDescription.ToString()].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[MoeinClass.Fields.ManualDescription.ToString()].Width = 150;
                        index++;
                    }
                    // Setting ColumnType.Link makes this column render as a link. Clicks on it
                    // reach MainGridEX_LinkClicked, which matches the key ShowDocs.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ShowDocs"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ShowDocs"].Caption = "نمایش سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ShowDocs"].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ShowDocs"].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ShowDocs"].ColumnType = ColumnType.Link;
                        index++;
                    }
                    // The delete link is shown only when the current user id equals
                    // BaseObjects.AdminUserID. For anyone else the Delete column stays hidden from
                    // the first pass, though its text is still in the table.
                    if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID && extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].Caption = "حذف سند معین";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].ColumnType = ColumnType.Link;
                        index++;
                    }
                }
            }
        }

       

        /// <summary>
        /// Once the form has loaded, turns off fill-to-width resizing and sizes each column to its
        /// data. CellEdited repeats the same three steps after each save.
        /// </summary>
        private void MoeinShowDetailsForm_Load(object sender, EventArgs e)
        {
            extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
            extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
            extendedGridEXView1.MainGridEX.AutoSizeColumns();
        }
        #endregion

        #region MainGridEX_LinkClicked
        /// <summary>
        /// Dispatches on the clicked column's key. A click in any other column does nothing.
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key == "ShowDocs")
            {
                ShowDocs();
            }
            if (e.Column.Key== "Delete")
            {
                // The confirmation defaults to its second button. Answering No returns before any
                // database call.
                if (MyMessageBox.Show("از حذف سند اطمینان دارید؟", "Delete Moein Doc", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                // The id comes from the grid's current row rather than from e. If the MoeinID text
                // does not parse, moeinID stays Guid.Empty and that value is passed to DeleteDoc.
                Guid moeinID;
                Guid.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells["MoeinID"].Value.ToString(), out moeinID);
                // The local table and grid change only when DeleteDoc returns true. On false
                // nothing is removed and no message appears.
                if (MoeinClass.DeleteDoc(moeinID))
                {
                    // The Select filter compares MoeinID with the Guid's default hyphenated text
                    // in quotes, and only the first match is removed. ShowDetails then rebinds the
                    // shrunken table and skips adding columns, because ShowDocs already exists.
                    var search= _dtDetails.Select("MoeinID = '"+moeinID+"'");
                    if (search.Length>0)
                    {
                        _dtDetails.Rows.Remove(search[0]);
                        ShowDetails();
                    }
                    // The success message follows any true result from DeleteDoc, even when no
                    // local row matched the filter.
                    MyMessageBox.Show("سند معین حذف شد", "", MyMessageBoxIcon.Information);
                }
            }
        }
        #endregion

        #region extendedGridEXView1_RowDoubleClick
        /// <summary>
        /// Double-clicking a row opens the same related-documents view as the ShowDocs link.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            ShowDocs();
        }
        #endregion

        #region MainGridEX_CellEdited
        /// <summary>
        /// Whichever cell raised the event, the value saved is the current row's ManualDescription,
        /// keyed by that row's MoeinID. Because only that column is selectable, it is the cell the
        /// user edited.
        /// </summary>
        private void MainGridEX_CellEdited(object sender, ColumnActionEventArgs e)
        {
            // Group headers and other non-record rows are ignored, so they never reach the
            // database write.
            if (extendedGridEXView1.CurrentRow!=null && extendedGridEXView1.CurrentRow.RowType== RowType.Record)
            {
                Guid moeinID;
                Guid.TryParse(extendedGridEXView1.CurrentRow.Cells[MoeinClass.Fields.MoeinID.ToString()].Value.ToString(), out moeinID);
                // Each edit is written immediately through UpdateManualDescription, not when the
                // form closes. A MoeinID that fails to parse is sent as Guid.Empty.
                MoeinClass.UpdateManualDescription(moeinID, extendedGridEXView1.CurrentRow.Cells[MoeinClass.Fields.ManualDescription.ToString()].Value.ToString());

                // Re-autosizing lets the column widths follow the new description text.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();

            }
        }
        #endregion

        /// <summary>
        /// Member names double as column names of tblConMoeinConsAndDocs. ShowDocs builds its query
        /// and reads cells from ToString() of these members, so renaming one changes which column
        /// is read. The member itself also travels with each id inside TBL.
        /// </summary>
        public enum ConFields
        {
            None,
            ConID,
            BuyDocID,
            SaleDocID,
            OutlayDocID,
            PayChequeDocID,
            GetChequeDocID,
            PayOrderDocID,
            GetOrderDocID,
            PayMoneyDocID,
            GetMoneyDocID,
            TransferDocID,
            CloseCashDocID,
            PayToCourierDocID,
            BuyReturnDocID,
            SaleReturnDocID,
            StoreEnterGood,
            CreditorNoticeHeader,
            DebtorNoticeHeader,
            TransferAccountDocID,
            StoreEnterDetailDocID,
            StoreExitDetailDocID,
            StoreWastDetailDocID,
            PayToPersonnelDocID,
            ChattelDocID,
            OrderBuyDocID,
            OrderSaleDocID,
            SaleDeletedDoc,
            SaleLogDoc,
            BuyLogDoc
        }
        /// <summary>
        /// Acts only when the current row has a ConID cell holding a Guid. Rows whose ConID is
        /// missing or DBNull do nothing.
        /// </summary>
        private void ShowDocs()
        {
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Cells["ConID"] != null && extendedGridEXView1.CurrentRow.Cells["ConID"].Value is Guid)
            {
                #region نمایش سند مربوطه

                Guid conID = (Guid)extendedGridEXView1.CurrentRow.Cells["ConID"].Value;
                // Fill opens the closed connection for the query and closes it again. The ConID
                // value is sent as the @ConID parameter, and only the column name is built from
                // ConFields.ConID.
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM [dbo].[tblConMoeinConsAndDocs] WHERE [" + MoeinShowDetailsForm.ConFields.ConID.ToString() + "] = @ConID", conn);
                sda.SelectCommand.Parameters.AddWithValue("@ConID", conID);
                DataTable dtConsDocs = new DataTable();
                sda.Fill(dtConsDocs);
                // pars collects TBL entries in the order of the checks below, not in enum order,
                // and is passed as is to MoeinShowRelationDocsForm.
                System.Collections.ArrayList pars = new System.Collections.ArrayList();
                // With no matching link row, nothing is opened. With several, only the first row
                // is read.
                if (dtConsDocs.Rows.Count > 0)
                {
                    // A DataRow cell holding SQL NULL returns DBNull.Value, so the null test
                    // passes and the is Guid test is what skips empty links. A column missing from
                    // the query result would make the indexer throw.
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.BuyDocID.ToString()]!=null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.BuyDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.BuyDocID.ToString()], MoeinShowDetailsForm.ConFields.BuyDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.SaleDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.SaleDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.SaleDocID.ToString()], MoeinShowDetailsForm.ConFields.SaleDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.GetChequeDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.GetChequeDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.GetChequeDocID.ToString()], MoeinShowDetailsForm.ConFields.GetChequeDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.GetMoneyDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.GetMoneyDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.GetMoneyDocID.ToString()], MoeinShowDetailsForm.ConFields.GetMoneyDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.GetOrderDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.GetOrderDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.GetOrderDocID.ToString()], MoeinShowDetailsForm.ConFields.GetOrderDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.OutlayDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.OutlayDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.OutlayDocID.ToString()], MoeinShowDetailsForm.ConFields.OutlayDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayChequeDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayChequeDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayChequeDocID.ToString()], MoeinShowDetailsForm.ConFields.PayChequeDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayMoneyDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayMoneyDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayMoneyDocID.ToString()], MoeinShowDetailsForm.ConFields.PayMoneyDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayOrderDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayOrderDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayOrderDocID.ToString()], MoeinShowDetailsForm.ConFields.PayOrderDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.TransferDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.TransferDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.TransferDocID.ToString()], MoeinShowDetailsForm.ConFields.TransferDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.CloseCashDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.CloseCashDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.CloseCashDocID.ToString()], MoeinShowDetailsForm.ConFields.CloseCashDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayToCourierDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayToCourierDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayToCourierDocID.ToString()], MoeinShowDetailsForm.ConFields.PayToCourierDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.BuyReturnDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.BuyReturnDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.BuyReturnDocID.ToString()], MoeinShowDetailsForm.ConFields.BuyReturnDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.SaleReturnDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.SaleReturnDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.SaleReturnDocID.ToString()], MoeinShowDetailsForm.ConFields.SaleReturnDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.CreditorNoticeHeader.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.CreditorNoticeHeader.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.CreditorNoticeHeader.ToString()], MoeinShowDetailsForm.ConFields.CreditorNoticeHeader);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.DebtorNoticeHeader.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.DebtorNoticeHeader.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.DebtorNoticeHeader.ToString()], MoeinShowDetailsForm.ConFields.DebtorNoticeHeader);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.TransferAccountDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.TransferAccountDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.TransferAccountDocID.ToString()], MoeinShowDetailsForm.ConFields.TransferAccountDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.StoreEnterDetailDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.StoreEnterDetailDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.StoreEnterDetailDocID.ToString()], MoeinShowDetailsForm.ConFields.StoreEnterDetailDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.StoreExitDetailDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.StoreExitDetailDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.StoreExitDetailDocID.ToString()], MoeinShowDetailsForm.ConFields.StoreExitDetailDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.StoreWastDetailDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.StoreWastDetailDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.StoreWastDetailDocID.ToString()], MoeinShowDetailsForm.ConFields.StoreWastDetailDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayToPersonnelDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayToPersonnelDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.PayToPersonnelDocID.ToString()], MoeinShowDetailsForm.ConFields.PayToPersonnelDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.ChattelDocID.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.ChattelDocID.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.ChattelDocID.ToString()], MoeinShowDetailsForm.ConFields.ChattelDocID);
                            pars.Add(tbl1);
                        }
                    }
                    if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.SaleDeletedDoc.ToString()] != null)
                    {
                        if (dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.SaleDeletedDoc.ToString()] is Guid)
                        {
                            TBL tbl1 = new TBL((Guid)dtConsDocs.Rows[0][MoeinShowDetailsForm.ConFields.SaleDeletedDoc.ToString()], MoeinShowDetailsForm.ConFields.SaleDeletedDoc);
                            pars.Add(tbl1);
                        }
                    }

                    // The related-documents form opens modally even when every cell was empty and
                    // pars has no entries. It is disposed as soon as the dialog closes.
                    MoeinShowRelationDocsForm frm = new MoeinShowRelationDocsForm(pars);
                    frm.ShowDialog();
                    frm.Dispose();

                }
                #endregion
            }
        }
    }
}
