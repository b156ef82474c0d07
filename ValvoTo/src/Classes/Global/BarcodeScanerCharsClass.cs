/*
 * Stores the set of characters a barcode scanner may send, as one row per character in
 * tblBarcodeScanerChars. Save replaces the whole set: it clears the table through DeleteAll and
 * then inserts each character in turn over a single connection. GetAll reads the stored rows back.
 * Failures are logged through LogExceptions and reported to the caller rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Global
{
    public class BarcodeScanerCharsClass
    {
        private static readonly string _className = ClassesNameEnum.BarcodeScanerChars.ToString();
        private const string _sectionName = "کاراکتر های بارکد خوان";

        public enum Fields
        {
            Char = 1,
        }

        /// <summary>
        /// Replaces the stored set with the given characters. The call to DeleteAll must run first,
        /// or the new rows would be added beside the old ones. For {'A','B'} the table is emptied
        /// and then holds two rows, "A" and "B". An empty array leaves the table empty. A character
        /// given twice is inserted twice.
        /// </summary>
        public static MethodReturn Save(char[] ch)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                DeleteAll();
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                if (con.State != ConnectionState.Open)
                    con.Open();
                for (int i = 0; i < ch.Length; i++)
                {
                    // Each character becomes its own one-character string parameter. A new command
                    // is built on the same open connection for each row.
                    SqlCommand cmd = new SqlCommand("INSERT INTO tblBarcodeScanerChars ([Char]) VALUES (@Char) ", con);
                    cmd.Parameters.Add(new SqlParameter("@Char", ch[i].ToString()));
                    cmd.ExecuteNonQuery();
                }
                if (con.State != ConnectionState.Closed)
                    con.Close();
                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Save", ex, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = ex.Message;
                return methodReturn;
            }
        }
        public static MethodReturn DeleteAll()
        {
            MethodReturn methodreturn = new MethodReturn();
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("DELETE tblBarcodeScanerChars", con);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                methodreturn.WorkProperly = true;
                return methodreturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex, true);
                methodreturn.WorkProperly = false;
                methodreturn.Message = ex.Message;
                return methodreturn;
            }
        }
        /// <summary>
        /// SqlDataAdapter.Fill opens and closes the connection itself, so no explicit Open is
        /// needed here. Returns null, not an empty table, when the query fails.
        /// </summary>
        public static DataTable GetAll()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblBarcodeScanerChars", con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAll", ex, true);
                return null;
            }
        }
    }
}
