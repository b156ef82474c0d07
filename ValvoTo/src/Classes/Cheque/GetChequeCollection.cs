/*
 * Wraps a list of GetChequeClass items so they can be saved together or shown as a table. Save
 * walks the items in list order and calls each one's own Save, stopping at the first failure.
 * GetTable copies every item into a new DataTable, with one column per GetChequeClass.Fields
 * member and one row per item.
 */
using System;
using System.Data;
using System.Collections;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Cheque
{
    /// <summary>
    /// The base ArrayList Add(object) stays public, so the list can also hold objects of other
    /// types.
    /// </summary>
    public class GetChequeCollection : ArrayList
    {
        public GetChequeClass this[int index]
        {
            // The cast throws InvalidCastException if the element at index is not a
            // GetChequeClass. A null element comes back as null.
            get { return (GetChequeClass)base[index]; }
            set { base[index] = value; }
        }

        public int Add(GetChequeClass getChequeClass)
        {
            return base.Add(getChequeClass);
        }

        /// <summary>
        /// Returns true when every save succeeds, and leaves message unchanged in that case. On the
        /// first failure it copies that item's message and returns false. Items before it have
        /// already been saved and are not undone here.
        /// </summary>
        public bool Save(ref string message)
        {
            foreach (object val in this)
            {
                // The as-cast lets null entries and entries of other types be skipped instead of
                // throwing.
                GetChequeClass item = val as GetChequeClass;
                if (item != null)
                {
                    MethodReturn methodReturn = item.Save();
                    if (!methodReturn.WorkProperly)
                    {
                        message = methodReturn.Message;
                        return false;
                    }
                }
            }

            return true;
        }

        public DataTable GetTable()
        {
            // Each column is named after its Fields enum member through ToString, so the column
            // names match the enum member names exactly.
            DataTable tbl = new DataTable();
            tbl.Columns.Add(GetChequeClass.Fields.TempID.ToString(), typeof(Guid));
            tbl.Columns.Add(GetChequeClass.Fields.CSID.ToString(), typeof(Guid));
            tbl.Columns.Add(GetChequeClass.Fields.ChequeNumber.ToString(), typeof(String));
            tbl.Columns.Add(GetChequeClass.Fields.Amount.ToString(), typeof(Int64));
            tbl.Columns.Add(GetChequeClass.Fields.BankName.ToString(), typeof(String));
            tbl.Columns.Add(GetChequeClass.Fields.BranchName.ToString(), typeof(String));
            tbl.Columns.Add(GetChequeClass.Fields.ChequeAccountNumber.ToString(), typeof(String));
            tbl.Columns.Add(GetChequeClass.Fields.City.ToString(), typeof(String));
            tbl.Columns.Add(GetChequeClass.Fields.DarVajh.ToString(), typeof(String));
            tbl.Columns.Add(GetChequeClass.Fields.Babate.ToString(), typeof(String));
            tbl.Columns.Add(GetChequeClass.Fields.Getter.ToString(), typeof(String));
            tbl.Columns.Add(GetChequeClass.Fields.DateSodor.ToString(), typeof(DateTime));
            tbl.Columns.Add(GetChequeClass.Fields.DateSarresid.ToString(), typeof(DateTime));
            tbl.Columns.Add(GetChequeClass.Fields.State.ToString(), typeof(Guid));
            tbl.Columns.Add(GetChequeClass.Fields.Description.ToString(), typeof(String));
            tbl.Columns.Add(GetChequeClass.Fields.LastOperation.ToString(), typeof(Int32));
            tbl.Columns.Add(GetChequeClass.Fields.ChequeManualNumber.ToString(), typeof(String));


            // Rows follow list order. An empty collection gives a table with all 17 columns and no
            // rows. Unlike Save, this loop reads through the typed indexer, so an element of
            // another type makes it throw.
            for (int index = 0; index < this.Count; index++)
            {
                DataRow agentRow = tbl.NewRow();

                agentRow[GetChequeClass.Fields.TempID.ToString()] = this[index].TempID;
                agentRow[GetChequeClass.Fields.CSID.ToString()] = this[index].CSID;
                agentRow[GetChequeClass.Fields.ChequeNumber.ToString()] = this[index].ChequeNumber;
                agentRow[GetChequeClass.Fields.Amount.ToString()] = this[index].Amount;
                agentRow[GetChequeClass.Fields.BankName.ToString()] = this[index].BankName;

                agentRow[GetChequeClass.Fields.BranchName.ToString()] = this[index].BranchName;
                agentRow[GetChequeClass.Fields.ChequeAccountNumber.ToString()] = this[index].ChequeAccountNumber;
                agentRow[GetChequeClass.Fields.City.ToString()] = this[index].City;
                agentRow[GetChequeClass.Fields.DarVajh.ToString()] = this[index].DarVajh;
                agentRow[GetChequeClass.Fields.Babate.ToString()] = this[index].Babate;

                agentRow[GetChequeClass.Fields.Getter.ToString()] = this[index].Getter;
                agentRow[GetChequeClass.Fields.DateSodor.ToString()] = this[index].DateSodor;
                agentRow[GetChequeClass.Fields.DateSarresid.ToString()] = this[index].DateSarresid;
                agentRow[GetChequeClass.Fields.State.ToString()] = this[index].State;
                agentRow[GetChequeClass.Fields.Description.ToString()] = this[index].Description;

                agentRow[GetChequeClass.Fields.LastOperation.ToString()] = this[index].LastOperation;
                agentRow[GetChequeClass.Fields.ChequeManualNumber.ToString()] = this[index].ChequeManualNumber;

                // A row from NewRow is only part of the table once it is added here.
                tbl.Rows.Add(agentRow);
            }

            return tbl;
        }
    }
}
