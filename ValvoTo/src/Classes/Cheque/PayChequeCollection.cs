/*
 * Holds PayChequeClass objects in an untyped ArrayList, with a typed indexer and Add on top. It
 * can save the items one after another and can flatten them into a DataTable. Save walks the list
 * in order and stops at the first item whose Save reports failure, returning that item's message
 * through the ref parameter. Items before it have already had Save called, and items after it are
 * not attempted. GetTable first builds columns named from PayChequeClass.Fields, then fills one
 * row per item.
 */
using System;
using System.Data;
using ValvoTo.Classes.Global;


namespace ValvoTo.Classes.Cheque
{
    public class PayChequeCollection : System.Collections.ArrayList
    {
        public PayChequeClass this[int index]
        {
            // The cast throws InvalidCastException if a non-PayChequeClass entry was added through
            // the object-typed base ArrayList methods; a null entry simply comes back as null.
            get { return (PayChequeClass)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Returns the zero-based index where the item was stored, as ArrayList.Add does; for
        /// example, the third item added returns 2.
        /// </summary>
        public int Add(PayChequeClass payChequeClass)
        {
            return base.Add(payChequeClass);
        }

        

        public Boolean Save(ref string message)
        {
            foreach (object item in this)
            {
                // The 'as' cast yields null for null entries and foreign types, so those are
                // skipped silently instead of throwing as the indexer would.
                PayChequeClass payChequeClass = item as PayChequeClass;
                if (payChequeClass != null)
                {
                    MethodReturn methodReturn = payChequeClass.Save();
                    if (!methodReturn.WorkProperly)
                    {
                        // message is left untouched when every save succeeds, so callers should
                        // read it only after a false return.
                        message = methodReturn.Message;
                        return false;
                    }
                }
            }
            // An empty collection returns true without assigning message.
            return true;
        }

        public DataTable GetTable()
        {
            DataTable table = new DataTable();
            // Column names come from the Fields enum's ToString, so renaming an enum member
            // renames the column, and the row assignments below must use the same names.
            table.Columns.Add(PayChequeClass.Fields.TempID.ToString(), typeof(Guid));
            table.Columns.Add(PayChequeClass.Fields.CSID.ToString(), typeof(Guid));
            table.Columns.Add(PayChequeClass.Fields.CourierID.ToString(), typeof(Guid));
            table.Columns.Add(PayChequeClass.Fields.PersonnelID.ToString(), typeof(Guid));
            table.Columns.Add(PayChequeClass.Fields.ChequeNumber.ToString(), typeof(string));
            table.Columns.Add(PayChequeClass.Fields.Amount.ToString(), typeof(Int64));
            table.Columns.Add(PayChequeClass.Fields.BankID.ToString(), typeof(Guid));
            table.Columns.Add(PayChequeClass.Fields.BranchID.ToString(), typeof(Guid));
            table.Columns.Add(PayChequeClass.Fields.City.ToString(), typeof(string));
            table.Columns.Add(PayChequeClass.Fields.DarVajh.ToString(), typeof(string));
            table.Columns.Add(PayChequeClass.Fields.Babate.ToString(), typeof(string));
            table.Columns.Add(PayChequeClass.Fields.Getter.ToString(), typeof(string));
            table.Columns.Add(PayChequeClass.Fields.DateSodor.ToString(), typeof(DateTime));
            table.Columns.Add(PayChequeClass.Fields.DateSarresid.ToString(), typeof(DateTime));
            table.Columns.Add(PayChequeClass.Fields.State.ToString(), typeof(Guid));
            table.Columns.Add(PayChequeClass.Fields.Description.ToString(), typeof(string));
            table.Columns.Add(PayChequeClass.Fields.LastOperation.ToString(), typeof(int));
            table.Columns.Add(PayChequeClass.Fields.AllowDelete.ToString(), typeof(bool));
            table.Columns.Add(PayChequeClass.Fields.ChequeManualNumber.ToString(), typeof(string));






            // Goes through the typed indexer, so unlike Save, a non-PayChequeClass entry throws
            // here, and a null entry throws NullReferenceException on its first property read.
            for (int i = 0; i < Count; i++)
            {
                DataRow row = table.NewRow();
                row[PayChequeClass.Fields.TempID.ToString()] = this[i].TempID;
                row[PayChequeClass.Fields.CSID.ToString()] = this[i].CSID;
                row[PayChequeClass.Fields.CourierID.ToString()] = this[i].CourierID;
                row[PayChequeClass.Fields.PersonnelID.ToString()] = this[i].PersonnelID;
                row[PayChequeClass.Fields.ChequeNumber.ToString()] = this[i].ChequeNumber;
                row[PayChequeClass.Fields.Amount.ToString()] = this[i].Amount;
                row[PayChequeClass.Fields.BankID.ToString()] = this[i].BankID;
                row[PayChequeClass.Fields.BranchID.ToString()] = this[i].BranchID;
                row[PayChequeClass.Fields.City.ToString()] = this[i].City;
                row[PayChequeClass.Fields.DarVajh.ToString()] = this[i].DarVajh;
                row[PayChequeClass.Fields.Babate.ToString()] = this[i].Babate;
                row[PayChequeClass.Fields.Getter.ToString()] = this[i].Getter;
                row[PayChequeClass.Fields.DateSodor.ToString()] = this[i].DateSodor;
                row[PayChequeClass.Fields.DateSarresid.ToString()] = this[i].DateSarresid;
                row[PayChequeClass.Fields.State.ToString()] = this[i].State;
                row[PayChequeClass.Fields.Description.ToString()] = this[i].Description;
                row[PayChequeClass.Fields.LastOperation.ToString()] = this[i].LastOperation;
                row[PayChequeClass.Fields.AllowDelete.ToString()] = this[i].AllowDelete;
                row[PayChequeClass.Fields.ChequeManualNumber.ToString()] = this[i].ChequeManualNumber;


                // Rows are added in list order, so row i of the table matches this[i].
                table.Rows.Add(row);
            }

            // For an empty collection the table still has all nineteen columns but no rows.
            return table;
        }
    }
}
