using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.DebtorCreditorNotic;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;

namespace ValvoTo.UserControls.DebtorCreditorNotic
{
    /// <summary>
    /// Writes a debtor notice (rows of revenues the party owes) or a creditor notice (rows of outlays owed
    /// to the party): the party (customer, personnel or courier), date, description and rows of amount,
    /// revenue/outlay and description. Opened with a header ID it edits that notice: saving replaces it
    /// under the same number.
    /// </summary>
    public class DebtorCreditorNoticUserControl : ForInheritUserControl
    {
        /// <summary>
        /// Anything other than Debtor, None included, is handled as a creditor notice.
        /// </summary>
        public enum Type
        {
            None,
            Creditor,
            Debtor
        }

        /// <summary>Columns of the rows table that the notice classes save.</summary>
        public enum TableColumns
        {
            Row,
            Amount,
            ReventOutlayID,
            Description
        }

        private readonly Type _type;
        private bool _fromBuy;
        /// <summary>
        /// Empty until a notice is loaded or saved. While it is set, saving replaces that notice.
        /// </summary>
        private Guid _headerID;
        /// <summary>
        /// Kept when a notice is replaced, so the notice keeps its number.
        /// </summary>
        private long _docNumber;
        private readonly DataTable _dtDetails = new DataTable();
        private readonly SelectTarafHesabUserControl selectParty = new SelectTarafHesabUserControl { Width = 300 };
        private readonly PersianCalendarCombo pccDate = new PersianCalendarCombo { Width = 150 };
        private readonly TextBox txtDescription = new TextBox { Width = 300 };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Label lblTotal = new Label { AutoSize = true };

        /// <param name="fromBuy">The notice records a purchase of outlays or assets (kept on a debtor notice's header).</param>
        public DebtorCreditorNoticUserControl(Type type, bool fromBuy)
        {
            _type = type;
            _fromBuy = fromBuy;
            Build();
            pccDate.CurrentDate = DateTime.Now;
        }

        public DebtorCreditorNoticUserControl(Type type, Guid headerID) : this(type, false)
        {
            LoadNotice(headerID);
        }

        private void Build()
        {
            _dtDetails.Columns.Add(TableColumns.Row.ToString(), typeof(int));
            _dtDetails.Columns.Add(TableColumns.ReventOutlayID.ToString(), typeof(Guid));
            _dtDetails.Columns.Add(TableColumns.Amount.ToString(), typeof(long));
            _dtDetails.Columns.Add(TableColumns.Description.ToString(), typeof(string));
            // New rows start with amount 0 and an empty description, so Total and the checks in
            // Save read a long.
            _dtDetails.Columns[TableColumns.Amount.ToString()].DefaultValue = 0L;
            _dtDetails.Columns[TableColumns.Description.ToString()].DefaultValue = string.Empty;
            _dtDetails.RowChanged += (s, e) => lblTotal.Text = "جمع: " + Total().ToString("#,0");
            // Raised before the row is added. With 3 rows the new row gets 4. Deleted rows still
            // count until AcceptChanges, and Save renumbers.
            _dtDetails.TableNewRow += (s, e) => e.Row[TableColumns.Row.ToString()] = _dtDetails.Rows.Count + 1;

            bool debtor = _type == Type.Debtor;
            // Only the four columns below are shown. The row number cannot be edited.
            grid.AutoGenerateColumns = false;
            grid.DataSource = _dtDetails;
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = TableColumns.Row.ToString(), HeaderText = "ردیف", ReadOnly = true, FillWeight = 15 });
            grid.Columns.Add(new DataGridViewComboBoxColumn
            {
                DataPropertyName = TableColumns.ReventOutlayID.ToString(), HeaderText = debtor ? "درآمد" : "هزینه",
                DataSource = debtor ? RevenueClass.GetAllRevenue() : OutlaysClass.GetAllOutlay(), ValueMember = "ID",
                DisplayMember = debtor ? RevenueClass.Fields.RevenueName.ToString() : OutlaysClass.Fields.OutlayName.ToString()
            });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = TableColumns.Amount.ToString(), HeaderText = "مبلغ", DefaultCellStyle = { Format = "#,0" } });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = TableColumns.Description.ToString(), HeaderText = "توضیحات", FillWeight = 150 });
            // Input a cell cannot take is refused without an exception being thrown.
            grid.DataError += (s, e) => e.ThrowException = false;

            var pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 70 };
            pnlTop.Controls.AddRange(new Control[] { new Label { Text = "طرف حساب:", AutoSize = true }, selectParty, new Label { Text = "تاریخ:", AutoSize = true }, pccDate,
                new Label { Text = "توضیحات:", AutoSize = true }, txtDescription });
            var btnSave = new Button { Text = "ذخیره" };
            var btnClose = new Button { Text = "بستن" };
            btnSave.Click += (s, e) => Save();
            btnClose.Click += (s, e) => FindForm()?.Close();
            var pnlBottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            pnlBottom.Controls.AddRange(new Control[] { btnSave, btnClose, lblTotal });
            Controls.Add(grid);
            Controls.Add(pnlTop);
            Controls.Add(pnlBottom);
        }

        private long Total()
        {
            // Deleted rows cannot be read and are skipped, as are amounts that are not a long.
            return _dtDetails.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r[TableColumns.Amount.ToString()] is long)
                .Sum(r => (long)r[TableColumns.Amount.ToString()]);
        }

        /// <summary>
        /// Shows the stored notice; only a notice that was read is replaced on saving.
        /// </summary>
        private void LoadNotice(Guid headerID)
        {
            string where = (_type == Type.Debtor ? "tblDebtorNoticeHeader" : "tblCreditorNoticeHeader") + ".ID = '" + headerID + "'";
            DataSet ds = _type == Type.Debtor ? DebtorNoticeHeaderClass.GetDebtorNoticeWithDetail(where) : CreditorNoticeHeaderClass.GetCreditorNoticeWithDetail(where);
            // If the notice is not found, the control stays a new notice, and saving gives it a
            // new number.
            if (ds == null || ds.Tables["Header"].Rows.Count == 0)
                return;
            DataRow header = ds.Tables["Header"].Rows[0];
            _headerID = headerID;
            // FromBuy is read only when the header has that column. Otherwise the constructor's
            // value stays.
            if (header.Table.Columns.Contains("FromBuy") && header["FromBuy"] is bool fromBuy)
                _fromBuy = fromBuy;
            // An unreadable number leaves 0.
            long.TryParse(header["DocNumber"].ToString(), out _docNumber);
            if (header["Date"] is DateTime date)
                pccDate.CurrentDate = date;
            txtDescription.Text = header["Description"].ToString();
            foreach (var party in new[] { Tuple.Create("CSID", SelectTarafHesabUserControl.ItemTypeEnum.CS),
                Tuple.Create("PersonnelID", SelectTarafHesabUserControl.ItemTypeEnum.Personnel), Tuple.Create("CourierID", SelectTarafHesabUserControl.ItemTypeEnum.Courier) })
                if (header[party.Item1] is Guid id && id != Guid.Empty)
                    selectParty.LoadItem(id, party.Item2);
            string itemColumn = _type == Type.Debtor ? DebtorNoticeDetailClass.Fields.RevenueID.ToString() : CreditorNoticeDetailClass.Fields.OutlayID.ToString();
            foreach (DataRow row in ds.Tables["Detail"].Rows)
                _dtDetails.Rows.Add(row["Row"], row[itemColumn], row["Amount"], row["Description"]);
        }

        private void Save()
        {
            grid.EndEdit();
            // Rows marked deleted are left out of the checks and the numbering.
            var rows = _dtDetails.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
            Guid partyID = selectParty.SelectedItemID;
            if (partyID == Guid.Empty || rows.Count == 0 || rows.Any(r => !(r[TableColumns.ReventOutlayID.ToString()] is Guid) || (long)r[TableColumns.Amount.ToString()] <= 0))
            {
                MyMessageBox.Show("طرف حساب و برای هر ردیف، مبلغ و " + (_type == Type.Debtor ? "درآمد" : "هزینه") + " را وارد نمایید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            // Renumbers rows 1..n in their current order. After deleting row 2 of 3, the rows
            // become 1 and 2.
            for (int i = 0; i < rows.Count; i++)
                rows[i][TableColumns.Row.ToString()] = i + 1;
            // Removes the deleted rows from the table, so the detail insert gets only the kept
            // ones.
            _dtDetails.AcceptChanges();
            var type = selectParty.ItemType;
            // Only the ID of the party's own kind is set. The other two stay empty.
            Guid csID = type == SelectTarafHesabUserControl.ItemTypeEnum.CS ? partyID : Guid.Empty;
            Guid personnelID = type == SelectTarafHesabUserControl.ItemTypeEnum.Personnel ? partyID : Guid.Empty;
            Guid courierID = type == SelectTarafHesabUserControl.ItemTypeEnum.Courier ? partyID : Guid.Empty;
            bool debtor = _type == Type.Debtor;
            // The old notice is deleted first and the new one is inserted under the same number.
            if (_headerID != Guid.Empty)
            {
                var deleted = debtor ? DebtorNoticeHeaderClass.Delete(_headerID) : CreditorNoticeHeaderClass.Delete(_headerID);
                if (!deleted.WorkProperly)
                {
                    MyMessageBox.Show(deleted.Message, "خطا", MyMessageBoxIcon.Error);
                    return;
                }
            }
            else
                _docNumber = (debtor ? DebtorNoticeHeaderClass.GetLastDocNumber() : CreditorNoticeHeaderClass.GetLastDocNumber()) + 1;
            DateTime date = pccDate.CurrentDate;
            long total = Total();
            var result = debtor ? DebtorNoticeHeaderClass.Insert(_docNumber, csID, personnelID, courierID, date, txtDescription.Text.Trim(), _fromBuy, total)
                : CreditorNoticeHeaderClass.Insert(_docNumber, csID, personnelID, courierID, date, txtDescription.Text.Trim(), total);
            if (result.WorkProperly)
            {
                // Kept so that saving again replaces this notice instead of adding another one.
                _headerID = result.InsertedRowID;
                result = debtor ? DebtorNoticeDetailClass.Insert(date, _headerID, _dtDetails, csID, personnelID, courierID, _docNumber)
                    : CreditorNoticeDetailClass.Insert(date, _headerID, _dtDetails, csID, personnelID, courierID, _docNumber);
            }
            if (!result.WorkProperly)
            {
                // A failure with no message shows no dialog.
                if (!string.IsNullOrEmpty(result.Message))
                    MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                return;
            }
            MyMessageBox.Show("سند شماره " + _docNumber + " ذخیره شد", "ذخیره", MyMessageBoxIcon.Information);
            FindForm()?.Close();
        }
    }
}
