/*
 * A received cheque is edited in one of two modes chosen by the constructor, and OnOk branches on
 * _chequeID to match. The collection constructor never sets _chequeID, so it stays Guid.Empty and
 * OnOk validates the fields into a new GetChequeClass that replaces or joins the caller's
 * collection. The stored-cheque constructor loads one row into the fields, and OnOk sends the
 * edited values to GetChequeClass.Update and reports its message. Both constructors call Build
 * before filling any value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Cheque;

namespace ValvoTo.UserControls.Cheque
{
    /// <summary>
    /// A cheque received from a customer. With a collection it adds a cheque to it (or edits the one with
    /// the given number) for the document being written, which saves it later; with a cheque ID it edits
    /// that stored cheque.
    /// </summary>
    public class GetChequeUserControl : ChequeUserControlBase
    {
        private readonly TextBox txtBankName = new TextBox(), txtBranchName = new TextBox(), txtAccountNumber = new TextBox();
        private readonly Guid _customerID;
        private readonly GetChequeClass _editing;
        private readonly Guid _chequeID;
        private Guid _oldCSID;

        public GetChequeCollection GetCheques { get; }

        public GetChequeUserControl(GetChequeCollection getCheques, string chequeNumber, Guid customerID, string babat, long amount)
        {
            // Build runs first so the number and bank rows come before the rows added by
            // AddCommonRows in the two-column table.
            Build();
            // A null collection is replaced so that OnOk can always add to it; the caller reads
            // the outcome back from GetCheques.
            GetCheques = getCheques ?? new GetChequeCollection();
            _customerID = customerID;
            // The loop does not run when chequeNumber is null or empty, so a new cheque is
            // written. If two entries share the number, the last one wins, because each match
            // reassigns _editing.
            for (int i = 0; i < GetCheques.Count && !string.IsNullOrEmpty(chequeNumber); i++)
                if (GetCheques[i].ChequeNumber == chequeNumber)
                    _editing = GetCheques[i];
            if (_editing == null)
            {
                txtBabat.Text = babat;
                // Math.Max clamps a negative amount to 0, since a value below nudAmount's default
                // Minimum of 0 would throw. For example, amount -500 shows 0, and CheckRequired
                // then refuses OK.
                nudAmount.Value = Math.Max(0, amount);
                return;
            }
            txtNumber.Text = _editing.ChequeNumber;
            nudAmount.Value = _editing.Amount;
            txtBankName.Text = _editing.BankName;
            txtBranchName.Text = _editing.BranchName;
            txtAccountNumber.Text = _editing.ChequeAccountNumber;
            txtCity.Text = _editing.City;
            txtDarVajh.Text = _editing.DarVajh;
            txtBabat.Text = _editing.Babate;
            txtGetter.Text = _editing.Getter;
            pccSodor.CurrentDate = _editing.DateSodor;
            pccSarresid.CurrentDate = _editing.DateSarresid;
            txtDescription.Text = _editing.Description;
            txtManualNumber.Text = _editing.ChequeManualNumber;
        }

        /// <summary>Edits the stored cheque chequeID; a customerID other than empty moves it to that customer.</summary>
        public GetChequeUserControl(bool isEdit, Guid chequeID, Guid customerID, Guid docID, ChequeUtilityClass.ChequeOperation operation)
        {
            Build();
            _chequeID = chequeID;
            _customerID = customerID;
            DataTable dt = GetChequeClass.GetGetCheque(chequeID);
            // If no row is found, the fields stay empty with today's dates, but _chequeID is
            // already set, so OK still takes the Update path.
            if (dt == null || dt.Rows.Count == 0)
                return;
            DataRow r = dt.Rows[0];
            // as Guid? gives null for DBNull or any non-Guid value, so _oldCSID falls back to
            // Guid.Empty.
            _oldCSID = r[GetChequeClass.Fields.CSID.ToString()] as Guid? ?? Guid.Empty;
            txtNumber.Text = r[GetChequeClass.Fields.ChequeNumber.ToString()].ToString();
            nudAmount.Value = Convert.ToDecimal(r[GetChequeClass.Fields.Amount.ToString()]);
            txtBankName.Text = r[GetChequeClass.Fields.BankName.ToString()].ToString();
            txtBranchName.Text = r[GetChequeClass.Fields.BranchName.ToString()].ToString();
            txtAccountNumber.Text = r[GetChequeClass.Fields.ChequeAccountNumber.ToString()].ToString();
            txtCity.Text = r[GetChequeClass.Fields.City.ToString()].ToString();
            txtDarVajh.Text = r[GetChequeClass.Fields.DarVajh.ToString()].ToString();
            txtBabat.Text = r[GetChequeClass.Fields.Babate.ToString()].ToString();
            txtGetter.Text = r[GetChequeClass.Fields.Getter.ToString()].ToString();
            // A date is copied only when the cell holds a DateTime. A DBNull keeps the
            // DateTime.Now that the base constructor set.
            if (r[GetChequeClass.Fields.DateSodor.ToString()] is DateTime sodor)
                pccSodor.CurrentDate = sodor;
            if (r[GetChequeClass.Fields.DateSarresid.ToString()] is DateTime sarresid)
                pccSarresid.CurrentDate = sarresid;
            txtDescription.Text = r[GetChequeClass.Fields.Description.ToString()].ToString();
            txtManualNumber.Text = r[GetChequeClass.Fields.ChequeManualNumber.ToString()].ToString();
        }

        private void Build()
        {
            AddRow("شماره چک:", txtNumber);
            AddRow("بانک:", txtBankName);
            AddRow("شعبه:", txtBranchName);
            AddRow("شماره حساب:", txtAccountNumber);
            AddCommonRows();
        }

        protected override bool OnOk()
        {
            if (!CheckRequired())
                return false;
            string number = txtNumber.Text.Trim();
            if (_chequeID != Guid.Empty)
            {
                string docNumber = string.Empty;
                // An empty customerID keeps the cheque with its current customer. For example,
                // customerID Empty and _oldCSID X passes X as both the new and the old customer.
                Guid csID = _customerID != Guid.Empty ? _customerID : _oldCSID;
                var result = GetChequeClass.Update(_chequeID, csID, number, (long)nudAmount.Value, txtBankName.Text.Trim(), txtBranchName.Text.Trim(),
                    txtAccountNumber.Text.Trim(), txtCity.Text.Trim(), txtDarVajh.Text.Trim(), txtBabat.Text.Trim(), txtGetter.Text.Trim(),
                    pccSodor.CurrentDate, pccSarresid.CurrentDate, txtDescription.Text.Trim(), _oldCSID, txtManualNumber.Text.Trim(), ref docNumber);
                // ShowError ignores null, so a successful update shows nothing and the window
                // closes.
                ShowError(result.WorkProperly ? null : result.Message);
                return result.WorkProperly;
            }
            // In collection mode, the number must be unique only within this collection. The entry
            // being edited is skipped by reference, so it may keep its own number.
            for (int i = 0; i < GetCheques.Count; i++)
                if (GetCheques[i] != _editing && GetCheques[i].ChequeNumber == number)
                {
                    ShowError("چکی با این شماره در همین سند ثبت شده است");
                    return false;
                }
            // New and edited cheques alike get the DaryafteCheck operation and the state that
            // GetStateOfOperation gives for it.
            var op = ChequeUtilityClass.ChequeOperation.DaryafteCheck;
            var cheque = new GetChequeClass(_customerID, number, (long)nudAmount.Value, txtBankName.Text.Trim(), txtBranchName.Text.Trim(),
                txtAccountNumber.Text.Trim(), txtCity.Text.Trim(), txtDarVajh.Text.Trim(), txtBabat.Text.Trim(), txtGetter.Text.Trim(),
                pccSodor.CurrentDate, pccSarresid.CurrentDate, ChequeUtilityClass.GetStateOfOperation(op), txtDescription.Text.Trim(), op,
                txtManualNumber.Text.Trim(), false);
            // The edited entry is replaced at its position rather than changed in place, so the
            // collection keeps its order. A negative index, meaning no edited entry or one no
            // longer in the list, falls back to Add.
            int index = _editing == null ? -1 : GetCheques.IndexOf(_editing);
            if (index >= 0)
                GetCheques[index] = cheque;
            else
                GetCheques.Add(cheque);
            return true;
        }
    }
}
