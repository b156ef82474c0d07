/*
 * Saves, reads and removes the per-good count rows of one stock-taking document in
 * tblStokTakingLevel. Insert replaces a document's rows from a DataTable, calling the
 * InsertStokTakingLevel stored procedure once per row inside one transaction. GetStokTakingLevel
 * reads the rows back and Delete removes them. Each method opens its own connection from
 * DataBaseClass.ConnectionString, reports failure through MethodReturn or a null table, and logs
 * exceptions through LogExceptions. Fields member names serve as DataTable column keys, SQL column
 * names and parameter names all at once.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.StokTaking
{
    public class StokTakingLevelClass
    {
        /// <summary>
        /// Class name written with every logged exception.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.StokTaking.ToString();
        /// <summary>
        /// Section name handed to CheckUserPermission with each permission check.
        /// </summary>
        const string _sectionName = "شمارش انبار گردانی";

        /// <summary>
        /// Each member's ToString() is the exact column key read from the caller's DataTable and
        /// the column or parameter name used in SQL, so renaming a member changes which column it
        /// binds to.
        /// </summary>
        public enum Fields
        {
            StokTakingID,
            GoodID,
            Count,
            Price,
            BuyAvrage,
            SaleAvrage,
            Level1,
            Level2,
            Level3,
            GoodName,
            Less,
            More,
            Row,
            LessPrice,
            MorePrice,
            Code1,
            Code2,
        }

        public enum Level
        {
            Level0,
            Level1,
            Level2,
            Level3,
            Finish
        }

        /// <summary>
        /// this method insert stok Taking Level
        /// </summary>
        /// <param name="stokTakingID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static MethodReturn Insert(Guid stokTakingID, DataTable dt)
        {
            MethodReturn _returns = new MethodReturn();
            SqlCommand DBCommand;
            // Declared outside the try so the catch block can roll back whatever the transaction
            // has done so far.
            SqlTransaction _transaction = null;

            try
            {
                // Insert is the only method here that checks the insert right; Delete performs
                // no permission check of its own.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StokTaking, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    // No Message is set on a permission failure, unlike the other early returns.
                    _returns.WorkProperly = false;
                    return _returns;
                }
                if (stokTakingID == Guid.Empty)
                {
                    _returns.Message = "سند انبار گردانی نامشخص است";
                    _returns.WorkProperly = false;
                    return _returns;
                }
                if (dt == null || dt.Rows.Count == 0)
                {
                    _returns.Message = "موردی برای ذخیره وجود ندارد";
                    _returns.WorkProperly = false;
                    return _returns;
                }
                // Existing rows for the document are removed before the new rows are written, so a
                // save always replaces the whole count instead of adding to it. The delete and the
                // inserts share one transaction, so if a later insert throws, the old rows are kept.
                {
                    SqlConnection _sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                    if (_sqlConnection.State != ConnectionState.Open)
                        _sqlConnection.Open();
                    _transaction = _sqlConnection.BeginTransaction();
                    // The delete must carry the transaction: a command on a connection with a
                    // pending transaction throws if its Transaction is not set.
                    SqlCommand _deleteCommand = new SqlCommand("DELETE FROM tblStokTakingLevel WHERE [" + Fields.StokTakingID.ToString() + "] = @" + Fields.StokTakingID.ToString(), _sqlConnection, _transaction);
                    _deleteCommand.Parameters.AddWithValue("@" + Fields.StokTakingID.ToString(), stokTakingID);
                    _deleteCommand.ExecuteNonQuery();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // DBNull and any non-Guid value fail the type test, so such rows are
                        // skipped silently. If no row qualifies, the old rows are still deleted
                        // and the commit leaves the document with no rows.
                        if (dt.Rows[i][Fields.GoodID.ToString()] != null && dt.Rows[i][Fields.GoodID.ToString()] is Guid)
                        {
                            Guid goodID = (Guid)dt.Rows[i][Fields.GoodID.ToString()];

                            decimal count;
                            // A failed TryParse sets the out value to 0, and an empty cell's
                            // DBNull.ToString() gives "". So "12.5" stores 12.5 and an empty cell
                            // stores 0. Parsing follows the current culture.
                            decimal.TryParse(dt.Rows[i][Fields.Count.ToString()].ToString(), out count);

                            long price;
                            // Price is parsed as long, so "1500.5" fails and becomes 0 rather than
                            // being rounded. The same holds for both averages.
                            long.TryParse(dt.Rows[i][Fields.Price.ToString()].ToString(), out price);

                            long buyAvrage;
                            long.TryParse(dt.Rows[i][Fields.BuyAvrage.ToString()].ToString(), out buyAvrage);

                            long saleAvrage;
                            long.TryParse(dt.Rows[i][Fields.SaleAvrage.ToString()].ToString(), out saleAvrage);

                            decimal level1;
                            decimal.TryParse(dt.Rows[i][Fields.Level1.ToString()].ToString(), out level1);

                            decimal level2;
                            decimal.TryParse(dt.Rows[i][Fields.Level2.ToString()].ToString(), out level2);

                            decimal level3;
                            decimal.TryParse(dt.Rows[i][Fields.Level3.ToString()].ToString(), out level3);

                            // Only these twelve values are sent. GoodName, Code1 and Code2 go as
                            // strings, so a DBNull cell arrives as an empty string. Less, More,
                            // Row, LessPrice and MorePrice are never passed by this method.
                            DBCommand = new SqlCommand
                            {
                                CommandTimeout = 1000000000,
                                Connection = _sqlConnection,
                                Transaction = _transaction,
                                CommandType = CommandType.StoredProcedure,
                                CommandText = "[dbo].[InsertStokTakingLevel]",

                                Parameters =
                                {
                                    new SqlParameter(Fields.StokTakingID.ToString(),        stokTakingID),
                                    new SqlParameter(Fields.GoodID.ToString(),              goodID),
                                    new SqlParameter(Fields.Count.ToString(),               count),
                                    new SqlParameter(Fields.Price.ToString(),               price),
                                    new SqlParameter(Fields.BuyAvrage.ToString(),           buyAvrage),
                                    new SqlParameter(Fields.SaleAvrage.ToString(),          saleAvrage),
                                    new SqlParameter(Fields.Level1.ToString(),              level1),
                                    new SqlParameter(Fields.Level2.ToString(),              level2),
                                    new SqlParameter(Fields.Level3.ToString(),              level3),
                                    new SqlParameter(Fields.GoodName.ToString(),            dt.Rows[i][Fields.GoodName.ToString()].ToString()),
                                    new SqlParameter(Fields.Code1.ToString(),               dt.Rows[i][Fields.Code1.ToString()].ToString()),
                                    new SqlParameter(Fields.Code2.ToString(),               dt.Rows[i][Fields.Code2.ToString()].ToString())
                                }
                            };
                            DBCommand.ExecuteNonQuery();
                        }
                    }

                    // Committed only after every qualifying row is written, so the delete and all
                    // inserts become visible together.
                    _transaction.Commit();

                    // Reached only on the success path.
                    if (_sqlConnection.State != ConnectionState.Closed)
                        _sqlConnection.Close();
                }
                _returns.WorkProperly = true;
                return _returns;
            }
            catch (Exception _exc)
            {
                // SqlTransaction.Connection becomes null once the transaction is committed or
                // rolled back. This skips a rollback when the failure came after Commit, for
                // example in Close. A null _transaction means the failure came before
                // BeginTransaction.
                if (_transaction != null && _transaction.Connection != null)
                {
                    // A failing rollback is logged on its own, so the original exception is still
                    // logged and returned below.
                    try { _transaction.Rollback(); }
                    catch (Exception _rollbackExc) { LogExceptions.LogThis(_className, "Insert", _rollbackExc, true); }
                }
                LogExceptions.LogThis(_className, "Insert", _exc, true);
                // The caller receives the raw exception text as the message.
                _returns.Message = _exc.Message;
                _returns.WorkProperly = false;
                return _returns;
            }
        }

        /// <summary>
        /// این متد اطلاعات سند انبارگردانی را به همراه روش های آن  باز می گرداند
        /// </summary>
        /// <param name="stokID"></param>
        /// <returns></returns>
        public static DataTable GetStokTakingLevel(Guid stokID)
        {
            SqlConnection _sqlConnection;

            try
            {
                // Denied permission returns null, the same as an error, so callers cannot tell the
                // two apart.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StokTaking, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                _sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                // SELECT * returns every stored column, including those Insert never sets. The
                // document ID goes in as a parameter.
                SqlDataAdapter _da = new SqlDataAdapter("SELECT * FROM tblStokTakingLevel WHERE [" + Fields.StokTakingID.ToString() + "] = @" + Fields.StokTakingID.ToString(), _sqlConnection);
                _da.SelectCommand.Parameters.AddWithValue("@" + Fields.StokTakingID.ToString(), stokID);

                DataTable DT = new DataTable();
                // Fill opens and closes the connection itself. With no matching rows it returns an
                // empty table that still has its columns, not null.
                _da.Fill(DT);

                return DT;
            }
            catch (Exception _exc)
            {
                LogExceptions.LogThis(_className, "GetStokTakingLevel", _exc, true);
                return null;
            }
        }

        /// <summary>
        /// this method delete stok Taking Level
        /// </summary>
        /// <param name="stokTakingID"></param>
        /// <returns></returns>
        public static MethodReturn Delete(Guid stokTakingID)
        {
            MethodReturn _returns = new MethodReturn();
            try
            {
                // Unlike Insert, this delete runs without a transaction and without a permission
                // check.
                SqlConnection _sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand DBCommand = new SqlCommand("DELETE FROM tblStokTakingLevel WHERE [" + Fields.StokTakingID.ToString() + "] = @" + Fields.StokTakingID.ToString(), _sqlConnection);
                DBCommand.Parameters.AddWithValue("@" + Fields.StokTakingID.ToString(), stokTakingID);

                if (_sqlConnection.State != ConnectionState.Open)
                    _sqlConnection.Open();

                // Removes every row of the document. When no rows match, the call still counts as
                // success.
                DBCommand.ExecuteNonQuery();

                if (_sqlConnection.State != ConnectionState.Closed)
                    _sqlConnection.Close();

                _returns.WorkProperly = true;
                return _returns;
            }
            catch (Exception _exc)
            {
                LogExceptions.LogThis(_className, "Insert", _exc, true);
                // As in Insert, failure is reported only through Message and WorkProperly; the
                // exception is not rethrown.
                _returns.Message = _exc.Message;
                _returns.WorkProperly = false;
                return _returns;
            }
        }
    }
}
