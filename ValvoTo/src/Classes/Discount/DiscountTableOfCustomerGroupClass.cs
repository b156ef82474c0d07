/*
 * Stores and reads three customer group discount setups: date range, birthday and membership date.
 * Each setup has a CG table of customer group and percent rows and a GG table of good group IDs.
 * The range and membership setups also have an S table holding their settings. Each save method
 * empties its own tables and refills them from the given DataTables, so a save replaces that setup
 * instead of merging into it. GetDiscount turns today's date into a Persian day and month and asks
 * a stored procedure for the three percentages that apply to one customer and good, while the Get
 * methods read each table back whole.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using PersianCalenderCombo = ValvoTo.UserControls.Engin.PersianCalenderCombo;

namespace ValvoTo.Classes.Discount
{
    public class DiscountTableOfCustomerGroupClass
    {
        /// <summary>
        /// Tag under which LogExceptions records errors from this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.DiscountTableOfCustomerGroup.ToString();
        /// <summary>
        /// Section text passed with each update permission check.
        /// </summary>
        private const string _sectionName = "جدول تخفیفات";

        /// <summary>
        /// Only the names are used, as DataTable column names and as column names in SQL text; the
        /// jump to FromDate = 4 changes nothing in the shown code.
        /// </summary>
        public enum Fields
        {
            CustomerGroupID=1,
            GoodGroupID,
            FromDate = 4,
            ToDate,
            Month,
            DiscountPercent
        }

        /// <summary>
        /// Replaces the whole date range setup: all three tables are emptied first, then refilled
        /// from CG, GG and the range. The steps share one transaction, so a failure partway rolls
        /// back and the old setup is kept.
        /// </summary>
        public static MethodReturn SaveDiscountOfRangeDate(DataTable CG, DataTable GG, DateTime from, DateTime to)
        {
            MethodReturn methodReturn = new MethodReturn();
            SqlTransaction tran = null;
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DiscountTableOfCustomerGroup,
                    UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                tran = con.BeginTransaction();
                SqlCommand cmd = new SqlCommand("DELETE FROM tblDiscountOfDateRangeCG", con, tran);
                cmd.ExecuteNonQuery();

                cmd = new SqlCommand("DELETE FROM tblDiscountOfDateRangeGG", con, tran);
                cmd.ExecuteNonQuery();

                cmd = new SqlCommand("DELETE FROM tblDiscountOfDateRangeS", con, tran);
                cmd.ExecuteNonQuery();

                if (CG != null)
                {
                    for (int i = 0; i < CG.Rows.Count; i++)
                    {
                        // Rows whose group cell is not a Guid, such as DBNull in an unfilled grid
                        // row, are skipped instead of failing the whole transaction.
                        if (CG.Rows[i][Fields.CustomerGroupID.ToString()] is Guid)
                        {
                            cmd = new SqlCommand("INSERT INTO tblDiscountOfDateRangeCG ([" + Fields.CustomerGroupID + "], [" + Fields.DiscountPercent + "]) VALUES(@CustomerGroupID, @DiscountPercent)", con, tran);
                            cmd.Parameters.AddWithValue("@CustomerGroupID", CG.Rows[i][Fields.CustomerGroupID.ToString()]);
                            // The percent is sent as its string form, and SQL Server converts it;
                            // a DBNull cell becomes an empty string.
                            cmd.Parameters.AddWithValue("@DiscountPercent", CG.Rows[i][Fields.DiscountPercent.ToString()].ToString());
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                if (GG != null)
                {
                    for (int i = 0; i < GG.Rows.Count; i++)
                    {
                        if (GG.Rows[i][Fields.GoodGroupID.ToString()] is Guid)
                        {
                            // There is no column list, so the single value fills the table's
                            // columns in declared order.
                            cmd = new SqlCommand("INSERT INTO tblDiscountOfDateRangeGG VALUES(@GoodGroupID)", con, tran);
                            cmd.Parameters.AddWithValue("@GoodGroupID", GG.Rows[i][Fields.GoodGroupID.ToString()]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                // The settings table ends each save with exactly the one row written here, because
                // it was emptied above.
                cmd = new SqlCommand("INSERT INTO tblDiscountOfDateRangeS ([" + Fields.FromDate + "], [" + Fields.ToDate + "])  VALUES(@FromDate, @ToDate)", con, tran);
                // The from value is pinned to midnight and the to value to 23:59:59, so a range
                // running from one day to another covers all of the last day. The / and :
                // separators in the format take the current culture's date and time separators.
                cmd.Parameters.AddWithValue("@FromDate", from.ToString("yyy/MM/dd 00:00:00"));
                cmd.Parameters.AddWithValue("@ToDate", to.ToString("yyy/MM/dd 23:59:59"));
                cmd.ExecuteNonQuery();
                tran.Commit();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }

                return methodReturn;
            }
            catch (Exception e1)
            {
                // Rollback is wrapped because it can throw on its own, for example on a broken
                // connection; swallowing that keeps the original error as the one that is logged
                // and returned.
                if (tran != null && tran.Connection != null)
                {
                    try { tran.Rollback(); } catch (Exception) { }
                }
                LogExceptions.LogThis(_className, "SaveDiscountOfRangeDate", e1, true);
                methodReturn.Message = e1.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Replaces the birthday setup the same way as the range save, but it has no settings table
        /// and no transaction, so each delete and insert takes effect as soon as it runs.
        /// </summary>
        public static MethodReturn SaveDiscountOfBirthday(DataTable CG, DataTable GG)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DiscountTableOfCustomerGroup,
                    UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                SqlCommand cmd = new SqlCommand("DELETE FROM tblDiscountOfBirthdayCG", con);
                cmd.ExecuteNonQuery();

                cmd = new SqlCommand("DELETE FROM tblDiscountOfBirthdayGG", con);
                cmd.ExecuteNonQuery();

                if (CG != null)
                {
                    for (int i = 0; i < CG.Rows.Count; i++)
                    {
                        // As in the range save, rows without a Guid group are skipped and the
                        // percent goes in as text.
                        if (CG.Rows[i][Fields.CustomerGroupID.ToString()] is Guid)
                        {
                            cmd = new SqlCommand("INSERT INTO tblDiscountOfBirthdayCG ([" + Fields.CustomerGroupID + "], [" + Fields.DiscountPercent + "]) VALUES(@CustomerGroupID, @DiscountPercent)", con);
                            cmd.Parameters.AddWithValue("@CustomerGroupID", CG.Rows[i][Fields.CustomerGroupID.ToString()]);
                            cmd.Parameters.AddWithValue("@DiscountPercent", CG.Rows[i][Fields.DiscountPercent.ToString()].ToString());
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                if (GG != null)
                {
                    for (int i = 0; i < GG.Rows.Count; i++)
                    {
                        if (GG.Rows[i][Fields.GoodGroupID.ToString()] is Guid)
                        {
                            // Values go in positionally, the same as in the range-date GG insert.
                            cmd = new SqlCommand("INSERT INTO tblDiscountOfBirthdayGG VALUES(@GoodGroupID)", con);
                            cmd.Parameters.AddWithValue("@GoodGroupID", GG.Rows[i][Fields.GoodGroupID.ToString()]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }

                return methodReturn;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "SaveDiscountOfBirthday", e1, true);
                methodReturn.Message = e1.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Replaces the membership-date setup with the same delete-then-insert steps, without a
        /// transaction, and ends by storing mounth as the only settings row.
        /// </summary>
        public static MethodReturn SaveDiscountOfMemberDate(DataTable CG, DataTable GG, int mounth)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DiscountTableOfCustomerGroup,
                    UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                SqlCommand cmd = new SqlCommand("DELETE FROM tblDiscountOfMemberDateCG", con);
                cmd.ExecuteNonQuery();

                cmd = new SqlCommand("DELETE FROM tblDiscountOfMemberDateGG", con);
                cmd.ExecuteNonQuery();

                cmd = new SqlCommand("DELETE FROM tblDiscountOfMemberDateS", con);
                cmd.ExecuteNonQuery();

                if (CG != null)
                {
                    for (int i = 0; i < CG.Rows.Count; i++)
                    {
                        if (CG.Rows[i][Fields.CustomerGroupID.ToString()] is Guid)
                        {
                            cmd = new SqlCommand("INSERT INTO tblDiscountOfMemberDateCG ([" + Fields.CustomerGroupID + "], [" + Fields.DiscountPercent + "]) VALUES(@CustomerGroupID, @DiscountPercent)", con);
                            cmd.Parameters.AddWithValue("@CustomerGroupID", CG.Rows[i][Fields.CustomerGroupID.ToString()]);
                            cmd.Parameters.AddWithValue("@DiscountPercent", CG.Rows[i][Fields.DiscountPercent.ToString()].ToString());
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                if (GG != null)
                {
                    for (int i = 0; i < GG.Rows.Count; i++)
                    {
                        if (GG.Rows[i][Fields.GoodGroupID.ToString()] is Guid)
                        {
                            cmd = new SqlCommand("INSERT INTO tblDiscountOfMemberDateGG VALUES(@GoodGroupID)", con);
                            cmd.Parameters.AddWithValue("@GoodGroupID", GG.Rows[i][Fields.GoodGroupID.ToString()]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                // The settings table was emptied above, so after this insert it holds just this
                // month value.
                cmd = new SqlCommand("INSERT INTO tblDiscountOfMemberDateS ([" + Fields.Month + "])  VALUES(@Month)", con);
                cmd.Parameters.AddWithValue("@Month", mounth);
                cmd.ExecuteNonQuery();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }

                return methodReturn;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "SaveDiscountOfBirthday", e1, true);
                methodReturn.Message = e1.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Fills the three ref percentages for customerID and goodID from the GetDiscountTable
        /// procedure, each capped at 100. An output that is DBNull or does not parse becomes 0,
        /// because a failed TryParse writes 0. If an exception is thrown before the outputs are
        /// read, the ref values keep what the caller passed in.
        /// </summary>
        public static void GetDiscount(Guid customerID, Guid goodID, ref int rangeDate, ref int birthday, ref int memberDate)
        {
            try
            {
                int Day = 0;
                int Month = 0;
                string PersianToday = string.Empty;
                PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref PersianToday, DateTime.Now);
                // The Persian date is read by position from a string shaped as yyyy/MM/dd followed
                // by more text: characters 5 and 6 give the month and 8 and 9 the day. A string of
                // 10 characters or fewer leaves both at 0, and they reach the procedure as 0.
                if (PersianToday.Length > 10)
                {
                    int.TryParse(PersianToday.Substring(5, 2), out Month);
                    int.TryParse(PersianToday.Substring(8, 2), out Day);
                }
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand()
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetDiscountTable]",
                    Parameters =
                    {
                        new SqlParameter("CustomerID",customerID),
                        new SqlParameter("GoodID",goodID),
                        new SqlParameter("PersianDay",Day),
                        new SqlParameter("PersianMonth",Month)
                    }
                };
                // The three outputs are declared Int, one per discount setup, and read after
                // execution.
                SqlParameter rangeDateSqlRet = cmd.Parameters.Add("RangeDate", SqlDbType.Int);
                rangeDateSqlRet.Direction = ParameterDirection.Output;
                SqlParameter birthdaySqlRet = cmd.Parameters.Add("Birthday", SqlDbType.Int);
                birthdaySqlRet.Direction = ParameterDirection.Output;
                SqlParameter memberDateSqlRet = cmd.Parameters.Add("MemberDate", SqlDbType.Int);
                memberDateSqlRet.Direction = ParameterDirection.Output;
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                cmd.ExecuteNonQuery();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                // Output values stay readable after the connection closes. DBNull is not null, so
                // this branch still runs, and the TryParse then yields 0.
                if (rangeDateSqlRet.Value != null)
                {
                    int.TryParse(rangeDateSqlRet.Value.ToString(), out rangeDate);
                    // For example, an output of 120 becomes 100, while 35 stays 35.
                    if (rangeDate > 100) rangeDate = 100;
                }
                if (birthdaySqlRet.Value != null)
                {
                    int.TryParse(birthdaySqlRet.Value.ToString(), out birthday);
                    if (birthday > 100) birthday = 100;
                }
                if (memberDateSqlRet.Value != null)
                {
                    int.TryParse(memberDateSqlRet.Value.ToString(), out memberDate);
                    if (memberDate > 100) memberDate = 100;
                }
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "GetDiscount", e1, true);
            }
        }

        /// <summary>
        /// Returns the customer groups and percents of the date-range setup, or null on error; Fill
        /// opens and closes the connection.
        /// </summary>
        public static DataTable GetDiscountOfRangeDateCG()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblDiscountOfDateRangeCG", con);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "LoadDiscountOfRangeDateCG", e1, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the customer groups and percents of the birthday setup, or null on error.
        /// </summary>
        public static DataTable GetDiscountOfBirthdayCG()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblDiscountOfBirthdayCG", con);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "LoadDiscountOfBirthdayCG", e1, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the customer groups and percents of the membership-date setup, or null on error.
        /// </summary>
        public static DataTable GetDiscountOfMemberDateCG()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblDiscountOfMemberDateCG", con);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "LoadDiscountOfMemberDateCG", e1, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the good group IDs of the date-range setup, or null on error.
        /// </summary>
        public static DataTable GetDiscountOfRangeDateGG()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblDiscountOfDateRangeGG", con);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "LoadDiscountOfRangeDateGG", e1, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the good group IDs of the birthday setup, or null on error.
        /// </summary>
        public static DataTable GetDiscountOfBirthdayGG()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblDiscountOfBirthdayGG", con);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "LoadDiscountOfRangeDateGG", e1, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the good group IDs of the membership-date setup, or null on error.
        /// </summary>
        public static DataTable GetDiscountOfMemberDateGG()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblDiscountOfMemberDateGG", con);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "LoadDiscountOfMemberDateGG", e1, true);
                return null;
            }
        }

        /// <summary>
        /// After a range save this holds the one FromDate and ToDate row that the save wrote; the
        /// result is null on error.
        /// </summary>
        public static DataTable GetDiscountOfRangeDateS()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblDiscountOfDateRangeS", con);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "LoadDiscountOfRangeDateS", e1, true);
                return null;
            }
        }

        /// <summary>
        /// After a membership save this holds the one Month row that the save wrote; the result is
        /// null on error.
        /// </summary>
        public static DataTable GetDiscountOfMemberDateS()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblDiscountOfMemberDateS", con);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "LoadDiscountOfMemberDateS", e1, true);
                return null;
            }
        }
    }
}
