/*
 * Paid cheques are edited or picked, and the constructors decide which controls exist. BuildFields
 * fills the bank and branch combos and the field rows. In picking mode, a grid replaces the hidden
 * field table and is filled on Load. OnOk dispatches three ways: a grid means TakeTicked; a
 * non-empty _chequeID means PayChequeClass.Update; otherwise the number is checked against storage
 * and the collection before a PayChequeClass is added or swapped in. _operation drives Customers,
 * which picks both the query and the ID column in LoadList and TakeTicked, so the two must agree.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;

namespace ValvoTo.UserControls.Cheque
{
    /// <summary>
    /// Paying by cheque. With a collection it writes one of our cheques into it (or edits the one with the
    /// given number) for the document that saves it later. With a cheque ID and the Edit operation it edits
    /// that stored cheque. With PardakhteCheckeMoshtari or PardakhteCheckhayeEsterdadShodeKhodeman it lists
    /// the customers' cheques in hand, or our own cheques given back to us, to tick the ones to pay with:
    /// SelectedChequeIDs and, for each, the account it leaves (BestankarGetOrPayDoc: ChequeID, BestankarDoc).
    /// </summary>
    public class PayChequeUserControl : ChequeUserControlBase
    {
        public enum CalledBy
        {
            Buy,
            ReturnSale,
            Outlay,
            Courier,
            Personnel
        }

        /// <summary>
        /// These are the column names of the table that TakeTicked builds for BestankarGetOrPayDoc,
        /// and of the tick column that LoadList adds at position 0 of the cheque list.
        /// </summary>
        private const string ChequeIDColumn = "ChequeID", BestankarDocColumn = "BestankarDoc", TickColumn = "Tick";
        private readonly ComboBox cmbBank = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbBranch = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Guid _supplierID, _courierID, _personnelID, _chequeID;
        /// <summary>
        /// The collection constructor keeps this default; only the second constructor replaces it,
        /// and Customers reads it.
        /// </summary>
        private readonly ChequeUtilityClass.ChequeOperation _operation = ChequeUtilityClass.ChequeOperation.PardakhteCheck;
        /// <summary>
        /// This is set only when the collection already holds the given number. OnOk skips it in
        /// duplicate checks and replaces it at its index.
        /// </summary>
        private readonly PayChequeClass _editing;
        /// <summary>
        /// The grid is non-null only in picking mode, and OnOk tests it to choose TakeTicked.
        /// </summary>
        private readonly DataGridView grid;
        private DataTable _list;
        private Guid _oldCSID;

        public PayChequeCollection PayCheques { get; }
        public ArrayList SelectedChequeIDs { get; set; }
        public DataTable BestankarGetOrPayDoc { get; set; }

        public PayChequeUserControl(PayChequeCollection payCheques, string chequeNumber, CalledBy calledBy, Guid supplierID, Guid courierID, Guid personnelID, string babat, long amount)
        {
            // The combos are bound here before ShowCheque runs, so ShowCheque can select a bank
            // and branch by value.
            BuildFields();
            PayCheques = payCheques ?? new PayChequeCollection();
            _supplierID = supplierID;
            _courierID = courierID;
            _personnelID = personnelID;
            // An empty chequeNumber skips the search. With duplicate numbers, the last match
            // becomes _editing.
            for (int i = 0; i < PayCheques.Count && !string.IsNullOrEmpty(chequeNumber); i++)
                if (PayCheques[i].ChequeNumber == chequeNumber)
                    _editing = PayCheques[i];
            if (_editing == null)
            {
                txtBabat.Text = babat;
                // A negative amount is clamped to 0 because nudAmount rejects values below its
                // Minimum of 0.
                nudAmount.Value = Math.Max(0, amount);
                // For a supplier, the payee field starts with the supplier's name from CSClass.
                if (supplierID != Guid.Empty)
                    txtDarVajh.Text = CSClass.GetCSName(supplierID);
                return;
            }
            ShowCheque(_editing.ChequeNumber, _editing.Amount, _editing.BankID, _editing.BranchID, _editing.City, _editing.DarVajh, _editing.Babate,
                _editing.Getter, _editing.DateSodor, _editing.DateSarresid, _editing.Description, _editing.ChequeManualNumber);
        }

        public PayChequeUserControl(Guid chequeID, CalledBy calledBy, Guid docID, string babat, Guid supplierID, Guid courierID, Guid personnelID,
            ChequeUtilityClass.ChequeOperation operation, Guid filterCSID)
        {
            _chequeID = chequeID;
            _supplierID = supplierID;
            _courierID = courierID;
            _personnelID = personnelID;
            _operation = operation;
            // Edit loads the stored cheque into the fields. Any other operation shows the picking
            // grid instead.
            if (operation == ChequeUtilityClass.ChequeOperation.Edit)
            {
                BuildFields();
                DataTable dt = PayChequeClass.GetPayCheque(chequeID);
                if (dt == null || dt.Rows.Count == 0)
                    return;
                DataRow r = dt.Rows[0];
                Func<PayChequeClass.Fields, string> s = f => r[f.ToString()].ToString();
                // These helpers read a cell by field name. DBNull or non-Guid values become
                // Guid.Empty and missing dates become DateTime.Now, so ShowCheque never receives
                // DBNull.
                Func<PayChequeClass.Fields, Guid> g = f => r[f.ToString()] as Guid? ?? Guid.Empty;
                Func<PayChequeClass.Fields, DateTime> d = f => r[f.ToString()] as DateTime? ?? DateTime.Now;
                _oldCSID = g(PayChequeClass.Fields.CSID);
                ShowCheque(s(PayChequeClass.Fields.ChequeNumber), Convert.ToInt64(r[PayChequeClass.Fields.Amount.ToString()]), g(PayChequeClass.Fields.BankID),
                    g(PayChequeClass.Fields.BranchID), s(PayChequeClass.Fields.City), s(PayChequeClass.Fields.DarVajh), s(PayChequeClass.Fields.Babate),
                    s(PayChequeClass.Fields.Getter), d(PayChequeClass.Fields.DateSodor), d(PayChequeClass.Fields.DateSarresid), s(PayChequeClass.Fields.Description),
                    s(PayChequeClass.Fields.ChequeManualNumber));
                return;
            }
            // The fields are hidden rather than removed. BringToFront puts the grid first in
            // z-order, so it is docked last and its Fill takes only the space the button panel
            // leaves.
            tblFields.Visible = false;
            grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            Controls.Add(grid);
            grid.BringToFront();
            // The list loads on Load rather than here, so a caller can set SelectedChequeIDs after
            // construction and still see those rows ticked.
            Load += (sender, e) => LoadList(filterCSID);
        }

        /// <summary>
        /// This is true only for PardakhteCheckeMoshtari; every other picking operation lists our
        /// own cheques from PayChequeClass.
        /// </summary>
        private bool Customers => _operation == ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari;

        private void BuildFields()
        {
            AddRow("شماره چک:", txtNumber);
            AddRow("بانک:", cmbBank);
            AddRow("شماره حساب:", cmbBranch);
            AddCommonRows();
            cmbBank.SelectedIndexChanged += (s, e) =>
            {
                // SelectedValue is not a Guid while the bank list is still being bound, and this
                // test skips that case.
                if (!(cmbBank.SelectedValue is Guid bankID))
                    return;
                cmbBranch.DataSource = BankClass.GetBranchs(bankID, false);
                cmbBranch.DisplayMember = BranchClass.Fields.AccountNumber.ToString();
                cmbBranch.ValueMember = BranchClass.Fields.BranchID.ToString();
            };
            cmbBank.DataSource = BankClass.GetAllBanks();
            cmbBank.DisplayMember = BankClass.Fields.BankName.ToString();
            cmbBank.ValueMember = BankClass.Fields.BankID.ToString();
        }

        private void ShowCheque(string number, long amount, Guid bankID, Guid branchID, string city, string darVajh, string babat, string getter,
            DateTime sodor, DateTime sarresid, string description, string manualNumber)
        {
            txtNumber.Text = number;
            nudAmount.Value = amount;
            // The bank is set before the branch because selecting a bank reloads cmbBranch through
            // the BuildFields handler. The reverse order would lose the branch choice.
            if (bankID != Guid.Empty)
                cmbBank.SelectedValue = bankID;
            if (branchID != Guid.Empty)
                cmbBranch.SelectedValue = branchID;
            txtCity.Text = city;
            txtDarVajh.Text = darVajh;
            txtBabat.Text = babat;
            txtGetter.Text = getter;
            pccSodor.CurrentDate = sodor;
            pccSarresid.CurrentDate = sarresid;
            txtDescription.Text = description;
            txtManualNumber.Text = manualNumber;
        }

        private void LoadList(Guid filterCSID)
        {
            // The customer list queries GetChequeClass by these two operations, filtered by
            // filterCSID. The own-cheque list queries PayChequeClass by the other two, with no
            // customer filter.
            var ops = Customers
                ? new[] { ChequeUtilityClass.ChequeOperation.DaryafteCheck, ChequeUtilityClass.ChequeOperation.OdateCheckeMoshtari }
                : new[] { ChequeUtilityClass.ChequeOperation.EsterdadeCheckeKhodeman, ChequeUtilityClass.ChequeOperation.EsterdadeCheckeBargashtyeKhodeman };
            _list = Customers ? GetChequeClass.GetGetCheque(ops, filterCSID) : PayChequeClass.GetPayCheque(ops);
            if (_list == null)
                return;
            string idColumn = Customers ? GetChequeClass.Fields.GetChequeID.ToString() : PayChequeClass.Fields.PayChequeID.ToString();
            // The tick column is added to the fetched table itself at position 0. Rows are
            // pre-ticked when SelectedChequeIDs contains their boxed ID, which ArrayList compares
            // with Equals.
            _list.Columns.Add(TickColumn, typeof(bool)).SetOrdinal(0);
            foreach (DataRow row in _list.Rows)
                row[TickColumn] = SelectedChequeIDs != null && SelectedChequeIDs.Contains(row[idColumn]);
            grid.DataSource = _list;
            foreach (DataGridViewColumn col in grid.Columns)
            {
                // Only the tick column is editable. Guid columns are hidden but stay in _list,
                // where TakeTicked reads the IDs.
                col.ReadOnly = col.Name != TickColumn;
                col.Visible = col.ValueType != typeof(Guid);
            }
        }

        /// <summary>
        /// The account that holds a cheque after its last operation, the one paying it out leaves.
        /// </summary>
        private static Guid HoldingAccount(ChequeUtilityClass.ChequeOperation op)
        {
            // For example, a last operation of ElameBargashteCheck maps to GetDocBargashti, while
            // DaryafteCheck and any other unlisted operation falls to GetDocCheque.
            switch (op)
            {
                case ChequeUtilityClass.ChequeOperation.DaryafteChekeZemanati:
                    return BaseObjects.GetDocZemanati;
                case ChequeUtilityClass.ChequeOperation.EsterdadeCheckeBargashtyeMoshtari:
                case ChequeUtilityClass.ChequeOperation.ElameBargashteCheck:
                    return BaseObjects.GetDocBargashti;
                case ChequeUtilityClass.ChequeOperation.EsterdadeCheckeZemanatiKhodeman:
                case ChequeUtilityClass.ChequeOperation.PardakhteCheckeZemanat:
                    return BaseObjects.PayDocZemanati;
                case ChequeUtilityClass.ChequeOperation.EsterdadeCheckeBargashtyeKhodeman:
                    return BaseObjects.PayDocBargashti;
                case ChequeUtilityClass.ChequeOperation.EsterdadeCheckeKhodeman:
                case ChequeUtilityClass.ChequeOperation.PardakhteCheck:
                case ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman:
                    return BaseObjects.PayDocCheque;
                default:
                    return BaseObjects.GetDocCheque;
            }
        }

        protected override bool OnOk()
        {
            // Picking mode skips the field checks, because only the ticks matter.
            if (grid != null)
                return TakeTicked();
            if (!CheckRequired())
                return false;
            // Both combos must hold a Guid, so an empty bank list or a bank with no branches stops
            // OK here.
            if (!(cmbBranch.SelectedValue is Guid branchID) || !(cmbBank.SelectedValue is Guid bankID))
            {
                ShowError("بانک و شماره حساب را انتخاب نمایید");
                return false;
            }
            string number = txtNumber.Text.Trim();
            if (_chequeID != Guid.Empty)
            {
                string docNumber = string.Empty;
                // An empty supplier keeps the stored customer, which is then passed as both the
                // new and the old customer.
                Guid csID = _supplierID != Guid.Empty ? _supplierID : _oldCSID;
                var result = PayChequeClass.Update(_chequeID, csID, _courierID, _personnelID, number, (long)nudAmount.Value, bankID, branchID, txtCity.Text.Trim(),
                    txtDarVajh.Text.Trim(), txtBabat.Text.Trim(), txtGetter.Text.Trim(), pccSodor.CurrentDate, pccSarresid.CurrentDate, txtDescription.Text.Trim(),
                    _oldCSID, txtManualNumber.Text.Trim(), ref docNumber);
                ShowError(result.WorkProperly ? null : result.Message);
                return result.WorkProperly;
            }
            // A stored-number check runs unless the edited entry keeps its own number, and every
            // other collection entry is checked too. For example, editing 1001 and leaving 1001
            // skips the stored check, but changing it to 1002 fails if 1002 is stored or already
            // in the collection.
            bool numberTaken = (_editing == null || _editing.ChequeNumber != number) && !PayChequeClass.CheckChequeNumber(number);
            for (int i = 0; i < PayCheques.Count; i++)
                numberTaken |= PayCheques[i] != _editing && PayCheques[i].ChequeNumber == number;
            if (numberTaken)
            {
                ShowError("چکی با این شماره قبلا ثبت شده است");
                return false;
            }
            // The operation is always PardakhteCheck, whichever constructor was used, and its
            // state comes from GetStateOfOperation.
            var op = ChequeUtilityClass.ChequeOperation.PardakhteCheck;
            var cheque = new PayChequeClass(_supplierID, _courierID, _personnelID, number, (long)nudAmount.Value, bankID, branchID, txtCity.Text.Trim(),
                txtDarVajh.Text.Trim(), txtBabat.Text.Trim(), txtGetter.Text.Trim(), pccSodor.CurrentDate, pccSarresid.CurrentDate,
                ChequeUtilityClass.GetStateOfOperation(op), txtDescription.Text.Trim(), op, false, false, txtManualNumber.Text.Trim());
            int index = _editing == null ? -1 : PayCheques.IndexOf(_editing);
            if (index >= 0)
                PayCheques[index] = cheque;
            else
                PayCheques.Add(cheque);
            return true;
        }

        private bool TakeTicked()
        {
            // EndEdit commits a checkbox still in edit, so the last click reaches _list before the
            // ticks are read.
            grid.EndEdit();
            // If the query returned null, OK still succeeds and leaves SelectedChequeIDs and
            // BestankarGetOrPayDoc untouched.
            if (_list == null)
                return true;
            string idColumn = Customers ? GetChequeClass.Fields.GetChequeID.ToString() : PayChequeClass.Fields.PayChequeID.ToString();
            // A missing table, or one without a ChequeID column, is replaced by a new two-column
            // table, and any rows it held are dropped with it.
            if (BestankarGetOrPayDoc == null || !BestankarGetOrPayDoc.Columns.Contains(ChequeIDColumn))
            {
                BestankarGetOrPayDoc = new DataTable();
                BestankarGetOrPayDoc.Columns.Add(ChequeIDColumn, typeof(Guid));
                BestankarGetOrPayDoc.Columns.Add(BestankarDocColumn, typeof(Guid));
            }
            // The listed cheques' rows are written again; rows of other cheques stay as they were.
            foreach (DataRow old in BestankarGetOrPayDoc.Rows.Cast<DataRow>().Where(b => _list.Rows.Cast<DataRow>().Any(r => r[idColumn].Equals(b[ChequeIDColumn]))).ToList())
                BestankarGetOrPayDoc.Rows.Remove(old);
            // SelectedChequeIDs is rebuilt from this list's ticks alone. IDs selected earlier that
            // are not in this list drop out of it, while their BestankarGetOrPayDoc rows remain.
            SelectedChequeIDs = new ArrayList();
            foreach (DataRow row in _list.Rows.Cast<DataRow>().Where(r => r[TickColumn] is bool tick && tick))
            {
                // A missing or non-numeric LastOperation leaves lastOperation at 0, and
                // HoldingAccount then maps whatever operation has value 0.
                int.TryParse(row[PayChequeClass.Fields.LastOperation.ToString()].ToString(), out int lastOperation);
                SelectedChequeIDs.Add((Guid)row[idColumn]);
                // Each ticked cheque adds one row: its ID and its holding account. For example, a
                // cheque whose last operation is EsterdadeCheckeBargashtyeKhodeman gets
                // PayDocBargashti.
                BestankarGetOrPayDoc.Rows.Add(row[idColumn], HoldingAccount((ChequeUtilityClass.ChequeOperation)lastOperation));
            }
            return true;
        }
    }
}
