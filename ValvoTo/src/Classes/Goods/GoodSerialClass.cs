/*
 * Manages good serial records in tblGoodSerial: it checks whether a serial appears in sale and
 * sale-return details, deletes, inserts and updates serials, and runs serial queries. Every method
 * opens its own SqlConnection from DataBaseClass.ConnectionString, so no state is shared between
 * calls. Delete calls CanEditOrDelete first and removes nothing when the serial is used in sale
 * details. Insert and Update run stored procedures and report failure in a MethodReturn. A return
 * value of -1 from the procedure, or an exception, marks the result as failed and carries a
 * message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Goods
{
    /// <summary>
    /// All members are static, and no field keeps a connection or data between calls.
    /// </summary>
    public class GoodSerialClass
    {
        /// <summary>
        /// Counts the rows in tblSaleDetailDocs that use the serial and returns true only when the
        /// count is zero. For example, one sale row gives 1 and so false. A null serial is sent as
        /// an empty string.
        /// </summary>
        public static bool CanEditOrDelete(string goodSerial)
        {
            SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
            SqlDataAdapter adapter = new SqlDataAdapter("SELECT COUNT(*) FROM tblSaleDetailDocs WHERE GoodSerial = @GoodSerial", con);
            adapter.SelectCommand.Parameters.AddWithValue("@GoodSerial", goodSerial ?? string.Empty);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            // COUNT(*) always returns exactly one row, so Rows[0] exists. If the parse fails, the
            // count stays 0 and the serial reads as editable.
            int.TryParse(dt.Rows[0][0].ToString(), out int tedad_rows);
            return tedad_rows == 0;
        }

        //اگر کد سریال دقیقا مماثل با کد سریال کالا باشد، یعنی کد سریال تولید ثبت شده و دیگر نمی تواند تکراری باشد
        public static bool IsReg(Guid goodid, string goodSerial)
        {
            // A match needs both the serial and the good ID. The same serial stored under a
            // different good is not counted, and any count above zero returns true.
            SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
            SqlDataAdapter adapter = new SqlDataAdapter("SELECT COUNT(*) FROM tblGoodSerial WHERE GoodSerial = @GoodSerial AND GoodID = @GoodID", con);
            adapter.SelectCommand.Parameters.AddWithValue("@GoodSerial", goodSerial ?? string.Empty);
            adapter.SelectCommand.Parameters.AddWithValue("@GoodID", goodid);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            int tedad_rows = 0;
            int.TryParse(dt.Rows[0][0].ToString(), out tedad_rows);
            if (tedad_rows > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true when the serial is not in tblSaleDetailDocs at all, or when its sale detail
        /// has a matching row in tblSaleReturnDetailDocs. It returns false when the serial was sold
        /// and not returned. For example, one sale with no return gives false.
        /// </summary>
        public static bool IsExist(string goodSerial)
        {
            SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
            SqlDataAdapter adapter = new SqlDataAdapter("SELECT DetailID FROM tblSaleDetailDocs WHERE GoodSerial = @GoodSerial", con);
            adapter.SelectCommand.Parameters.AddWithValue("@GoodSerial", goodSerial ?? string.Empty);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                // The second query reuses the same connection. Fill opens and closes it itself.
                adapter = new SqlDataAdapter("SELECT SaleDetailID FROM tblSaleReturnDetailDocs WHERE SaleDetailID = @SaleDetailID", con);
                // Only the DetailID of the first sale row returned is checked for a return, even
                // when several sale rows share the serial.
                adapter.SelectCommand.Parameters.AddWithValue("@SaleDetailID", dt.Rows[0][0]?.ToString() ?? string.Empty);
                DataTable dt2 = new DataTable();
                adapter.Fill(dt2);
                if (dt2.Rows.Count > 0)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }
         
        /// <summary>
        /// Returns false both when the serial is used in sale details and when an exception is
        /// thrown and logged. Callers therefore see one result for two different causes.
        /// </summary>
        public static bool Delete(string goodSerial)
        {
            try
            {
                if (CanEditOrDelete(goodSerial))
                {
                    SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                    // Deletes every tblGoodSerial row with this serial, whatever its good ID.
                    SqlCommand cmd = new SqlCommand("DELETE tblGoodSerial WHERE GoodSerial = @GoodSerial", con);
                    cmd.Parameters.AddWithValue("@GoodSerial", goodSerial ?? string.Empty);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    return true;
                }
                return false;
            }
            catch (Exception ew)
            {
                LogExceptions.LogThis("GoodSerialClass", "Delete", ew, true);
                return false;
            }
        }

        /// <summary>
        /// Adds a serial through the InsertGoodSerial procedure. The MethodReturn is returned as
        /// constructed unless the procedure returns -1 or an exception is thrown.
        /// </summary>
        public static MethodReturn Insert(Guid goodID, string guaranteeSerial, string goodSerial, Guid supplierID)
        {
            MethodReturn m = new MethodReturn();
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand insertCommand = new SqlCommand()
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertGoodSerial]"
                };

                // Each parameter name is the text of a Fields member. Renaming an enum member
                // changes the name sent to the procedure.
                insertCommand.Parameters.Add(new SqlParameter(Fields.GoodSerial.ToString(), goodSerial));
                insertCommand.Parameters.Add(new SqlParameter(Fields.GuaranteeSerial.ToString(), guaranteeSerial));
                insertCommand.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                // The inserting user comes from the current session, not from a parameter of this
                // method.
                insertCommand.Parameters.Add(new SqlParameter(Fields.InsertUserID.ToString(), ValvoTo.Classes.Global.ValvoToUtilityClass.CurrentUserID));
                insertCommand.Parameters.Add(new SqlParameter(Fields.SupplierID.ToString(), supplierID));
                // This output parameter holds up to 2000 characters. It is read only when the
                // return value is -1.
                SqlParameter PError = insertCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                PError.Direction = ParameterDirection.Output;
                SqlParameter P_ReturnValue = insertCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                P_ReturnValue.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                insertCommand.ExecuteNonQuery();
                // Only -1 counts as failure. Any other value, or one that does not parse and so
                // becomes 0, counts as success.
                if (P_ReturnValue.Value != null)
                {
                    int returnValue = 0;
                    int.TryParse(P_ReturnValue.Value.ToString(), out returnValue);
                    if (returnValue == -1)
                    {
                        if (PError.Value != null)
                        {
                            m.Message = PError.Value.ToString();
                        }
                        m.WorkProperly = false;
                    }
                }
                // This close runs only when no exception occurs. When ExecuteNonQuery throws,
                // control jumps to the catch and this line is skipped.
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                return m;
            }
            catch (Exception ew)
            {
                // Entries are logged under the method name "Save".
                LogExceptions.LogThis("GoodSerialClass", "Save", ew, true);
                m.Message = ew.Message;
                m.WorkProperly = false;
                return m;
            }
        }

        /// <summary>
        /// Finds the record by oldGoodSerial, so the serial itself can be renamed. The good ID is
        /// not sent, and CanEditOrDelete is not called here.
        /// </summary>
        public static MethodReturn Update(string oldGoodSerial, string goodSerial, string guaranteeSerial, Guid supplierID)
        {
            MethodReturn m = new MethodReturn();
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand updateCommand = new SqlCommand()
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateGoodSerial]",
                    Parameters = { new SqlParameter("OldGoodSerial", oldGoodSerial) }
                };

                updateCommand.Parameters.Add(new SqlParameter(Fields.GuaranteeSerial.ToString(), guaranteeSerial));
                updateCommand.Parameters.Add(new SqlParameter(Fields.GoodSerial.ToString(), goodSerial));
                updateCommand.Parameters.Add(new SqlParameter(Fields.SupplierID.ToString(), supplierID));
                SqlParameter PError = updateCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                PError.Direction = ParameterDirection.Output;
                SqlParameter P_ReturnValue = updateCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                P_ReturnValue.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                updateCommand.ExecuteNonQuery();
                if (P_ReturnValue.Value != null)
                {
                    int returnValue = 0;
                    int.TryParse(P_ReturnValue.Value.ToString(), out returnValue);
                    if (returnValue == -1)
                    {
                        if (PError.Value != null)
                        {
                            m.Message = PError.Value.ToString();
                        }
                        m.WorkProperly = false;
                    }
                }
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                return m;
            }
            catch (Exception ew)
            {
                // This path also logs as "Save", the same name Insert uses.
                LogExceptions.LogThis("GoodSerialClass", "Save", ew, true);
                m.Message = ew.Message;
                m.WorkProperly = false;
                return m;
            }
        }

        /// <summary>
        /// Returns null for a null or blank condition instead of returning all rows. The caller's
        /// text is added as-is after WHERE, so it must be a valid SQL condition over the joined
        /// tables.
        /// </summary>
        public static DataTable GetSerials(string where)
        {
            if (where == null || where.Trim() == string.Empty)
            {
                return null;
            }
            SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
            // The inner joins leave out serials whose user, good or supplier row is missing.
            // Supplier joins Name and LName with a space and treats nulls as empty, so a null Name
            // with LName "X" gives " X". This method has no catch, so errors reach the caller.
            SqlDataAdapter adapter = new SqlDataAdapter("SELECT "
           + " dbo.tblGoodSerial.*, dbo.tblUsers.UserName, dbo.tblGoods.GoodCode, dbo.tblGoods.GoodName, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') AS Supplier"
            + " FROM  "
           + " dbo.tblGoodSerial INNER JOIN dbo.tblUsers ON dbo.tblGoodSerial.InsertUserID = dbo.tblUsers.UserID INNER JOIN"
           + " dbo.tblGoods ON dbo.tblGoodSerial.GoodID = dbo.tblGoods.GoodID INNER JOIN dbo.tblCS ON dbo.tblGoodSerial.SupplierID = dbo.tblCS.CSID"
           + " WHERE " + where, con);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }

        public static DataTable GoodSerialReport(string where)
        {
            try
            {
                if (where == null || where.Trim() == string.Empty)
                {
                    return null;
                }
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // The trimmed condition is passed as a string literal to @Where, and each single
                // quote is doubled to stay inside it. For example, a'b becomes 'a''b'.
                SqlDataAdapter adapter = new SqlDataAdapter("EXEC GoodSerialReport @Where = '" +
                    where.Trim().Replace("'", "''") + "'", con);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ew)
            {
                LogExceptions.LogThis("GoodSerialClass", "GoodSerialReport", ew, true);
                // A failure also returns null, the same as blank input, so callers cannot tell the
                // two apart.
                return null;
            }
        }

        /// <summary>
        /// The member names are used as stored-procedure parameter names in Insert and Update.
        /// InsertDate is not used by this class.
        /// </summary>
        public enum Fields
        {
            GoodSerial,
            GuaranteeSerial,
            GoodID,
            InsertDate,
            InsertUserID,
            SupplierID
        }
    }
}
