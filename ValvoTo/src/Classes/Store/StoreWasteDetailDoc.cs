/*
 * Stores one line of a waste store document through a stored procedure, and reads back which
 * document header a stored line belongs to. Insert checks the required identifiers and sends the
 * line's values, the current user and the selected account year as parameters named after the
 * Fields enum. It reports the outcome through a MethodReturn. GetHeaderID queries the detail table
 * directly by DetailID. Both methods log any exception and return a failure value instead of
 * throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;

namespace ValvoTo.Classes.Store
{
    public class StoreWasteDetailDoc
    {
        private static readonly string _className = ClassesNameEnum.StoreWasteDetailDoc.ToString();
        private const string _sectionName = "دیتیل سند انبار ضایعات";

        /// <summary>
        /// Member names are used as SQL parameter names through ToString(), so renaming a member
        /// changes what the procedure receives; the numeric values are never sent. Numbering jumps
        /// to 7 at OriginStoreID, so no member has the value 6.
        /// </summary>
        public enum Fields
        {
            DetailID = 1,
            HeaderDocID,
            GoodGroupID,
            GoodID,
            Count,
            OriginStoreID = 7,
            UserID,
            AccountYearID,
            EnterGoodID,
            UnitPrice
        }

        /// <summary>
        /// Returns WorkProperly false with a fixed message on the first empty identifier among
        /// headerID, goodGroupID and goodID. originStoreID is passed on without that check.
        /// </summary>
        public static MethodReturn Insert(Guid headerID, Guid goodGroupID, Guid goodID, decimal count,
            Guid originStoreID, long unitPrice, string headerDescription, string goodName)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (headerID == Guid.Empty)
                {
                    methodReturn.Message = "هدر سند نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                if (goodGroupID == Guid.Empty)
                {
                    methodReturn.Message = "گروه کالا نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                if (goodID == Guid.Empty)
                {
                    methodReturn.Message = "کالا نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection sqlConnection1 = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand
                {
                    Connection = sqlConnection1,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertStoreWasteDetailDocs]"
                };
                command.Parameters.Add(new SqlParameter(Fields.HeaderDocID.ToString(), headerID));
                command.Parameters.Add(new SqlParameter(Fields.GoodGroupID.ToString(), goodGroupID));
                command.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                command.Parameters.Add(new SqlParameter(Fields.Count.ToString(), count));
                command.Parameters.Add(new SqlParameter(Fields.OriginStoreID.ToString(), originStoreID));
                command.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                command.Parameters.Add(new SqlParameter(Fields.UnitPrice.ToString(), unitPrice));
                // The procedure fills this output parameter with the new row's identifier, which
                // is read after ExecuteNonQuery.
                SqlParameter detailID = command.Parameters.Add(Fields.DetailID.ToString(), SqlDbType.UniqueIdentifier);
                detailID.Direction = ParameterDirection.Output;
                SqlParameter messageParameter = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                messageParameter.Direction = ParameterDirection.Output;
                SqlParameter sqlParameter = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                sqlParameter.Direction = ParameterDirection.ReturnValue;
                if (sqlConnection1.State != ConnectionState.Open)
                {
                    sqlConnection1.Open();
                }
                command.ExecuteNonQuery();
                if (sqlParameter.Value != null)
                {
                    // A return value that does not parse as an integer leaves returnCode at 0 and
                    // so takes the success branch. Only exactly -1 counts as failure; 0 or 5, for
                    // example, both succeed.
                    int.TryParse(sqlParameter.Value.ToString(), out int returnCode);
                    if (returnCode == -1)
                    {
                        if (messageParameter.Value != null)
                        {
                            methodReturn.Message = messageParameter.Value.ToString();
                        }

                        methodReturn.WorkProperly = false;
                        
                    }
                    else
                    {
                        // The pattern match rejects DBNull, so if the procedure sets no
                        // identifier, InsertedRowID is left unset while the result still reports
                        // success.
                        if (detailID.Value != null && detailID.Value is Guid guid)
                        {
                            methodReturn.InsertedRowID = guid;
                        }

                        methodReturn.WorkProperly = true;
                    }

                }

                if (sqlConnection1.State != ConnectionState.Closed)
                {
                    sqlConnection1.Close();
                }

                return methodReturn;
            }
            catch (Exception exception)
            {
                // The exception is logged and its message is handed to the caller, so Insert never
                // lets it escape.
                LogExceptions.LogThis(_className, nameof(Insert), exception, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = exception.Message;
                return methodReturn;
            }
        }

        /// <summary>
        /// Returns an empty Guid both when no row matches and when an error occurs, so callers
        /// cannot tell the two cases apart.
        /// </summary>
        public static Guid GetHeaderID(object id)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sqlDataAdapter1 = new SqlDataAdapter(
                    "SELECT HeaderDocID FROM tblStoreWasteDetailDocs WHERE DetailID = @DetailID", sqlConnection);
                // The id is sent in its string form for SQL Server to compare with DetailID. A
                // null id becomes DBNull, which matches no row under default null comparison and
                // so gives Guid.Empty.
                sqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@DetailID", (object)id?.ToString() ?? DBNull.Value);
                DataTable datatable1 = new DataTable();
                sqlDataAdapter1.Fill(datatable1);
                // Only the first row's first column is read. A NULL HeaderDocID arrives as DBNull,
                // fails the Guid match and yields Guid.Empty.
                if (datatable1.Rows.Count > 0 && datatable1.Rows[0][0] is Guid guid)
                {
                    return guid;
                }

                return Guid.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, nameof(GetHeaderID), exception, true);
                return Guid.Empty;
            }
        }
    }
}
