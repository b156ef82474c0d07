/*
 * Manages account years: each one is a row in the account-year table, and the numbered databases
 * on the server are found through the master connection. The static properties act as one shared
 * buffer: Insert with arguments fills them, Insert() sends them to a stored procedure, and
 * SetActiveAccountYear marks one row active. GetAllAccountYear with a ref argument picks the
 * highest-numbered database and offers to create one when none exists. It then reads the table and
 * settles which year is active, asking the user when zero or several rows are flagged.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Moein;
using MyMessageBoxNamespace;
using ValvoTo.Properties;

#endregion

// ReSharper disable once CheckNamespace
namespace ValvoTo.Classes.OtherTables;

public class AccountYearClass
{
    #region

    /// <summary>
    /// Member names are turned into stored-procedure parameter names and column names through
    /// ToString, so renaming a member changes the SQL that is sent.
    /// </summary>
    public enum Fields
    {
        AccountYearID = 1,
        AccountYearName,
        StartDate,
        EndDate,
        Active,
        DBName
    }

    #endregion

    private static readonly string _className = ClassesNameEnum.AccountYear.ToString();


    /// <summary>
    /// Allows one retry of GetAllAccountYear after a transport-level error; nothing sets it back to
    /// true, so later transport errors in the same process are not retried.
    /// </summary>
    private static bool _reapet = true;

    #region Fields

    /// <summary>
    /// Backed by application settings and saved on every set, so the selection survives restarts;
    /// Insert with arguments overwrites it with a new Guid, which also changes the saved value.
    /// </summary>
    public static Guid SelectedAccountYear
    {
        get => Settings.Default.SelectedAccountYear;
        set
        {
            Settings.Default.SelectedAccountYear = value;
            Settings.Default.Save();
        }
    }

    public static string AccountYearName { get; set; }
    public static DateTime StartDate { get; set; }
    public static DateTime EndDate { get; set; }
    public static bool Active { get; set; }
    public static string DBName { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// With insert false, only the shared fields are filled and an empty MethodReturn comes back,
    /// so a later Insert() call can write them. With insert true, the row is written and then the
    /// result's InsertedRowID is passed to SetActiveAccountYear, whatever value active had.
    /// </summary>
    public static MethodReturn Insert(string accountYearName, DateTime startDate, DateTime endDate, bool active,
        string dbName, bool insert)
    {
        SelectedAccountYear = Guid.NewGuid();
        AccountYearName = accountYearName;
        StartDate = startDate;
        EndDate = endDate;
        Active = active;
        DBName = dbName;
        if (insert)
        {
            var result = Insert();
            SetActiveAccountYear(result.InsertedRowID);
            return result;
        }

        return new MethodReturn();
    }

    public static MethodReturn Insert()
    {
        var res = new MethodReturn();
        try
        {
            DataBaseClass.CheckVersion(false, false);

            var cnn = new SqlConnection(DataBaseClass.ConnectionString);
            var cmd = new SqlCommand
            {
                Connection = cnn,
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[InsertAccountYear]"
            };
            cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), SelectedAccountYear));
            cmd.Parameters.Add(new SqlParameter(Fields.AccountYearName.ToString(), AccountYearName));
            cmd.Parameters.Add(new SqlParameter(Fields.StartDate.ToString(), StartDate));
            cmd.Parameters.Add(new SqlParameter(Fields.EndDate.ToString(), EndDate));
            cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), Active));
            cmd.Parameters.Add(new SqlParameter(Fields.DBName.ToString(), DBName));
            // The procedure reports failure through a return value of -1, and its message through
            // this output parameter of up to 2000 characters.
            var errorParameter = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
            errorParameter.Direction = ParameterDirection.Output;
            var returnParameter = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
            returnParameter.Direction = ParameterDirection.ReturnValue;


            if (cnn.State != ConnectionState.Open)
                cnn.Open();
            cmd.ExecuteNonQuery();

            if (returnParameter.Value != null)
            {
                // A return value that does not parse as an integer leaves i at 0, which falls into
                // the success branch.
                int.TryParse(returnParameter.Value.ToString(), out var i);
                if (i == -1)
                {
                    if (errorParameter.Value != null)
                        res.Message = errorParameter.Value.ToString();
                    res.WorkProperly = false;
                }
                else
                {
                    res.InsertedRowID = SelectedAccountYear;
                    res.WorkProperly = true;
                }
            }

            // SetActiveAccountYear opens its own connection; cnn stays open until the close below.
            if (Active)
                SetActiveAccountYear(SelectedAccountYear);


            if (cnn.State != ConnectionState.Closed)
                cnn.Close();
            return res;
        }
        catch (Exception ex)
        {
            // Exceptions are logged and turned into a failed result carrying the exception
            // message, so callers check WorkProperly rather than catching.
            LogExceptions.LogThis(_className, "Insert", ex, true);
            res.Message = ex.Message;
            res.WorkProperly = false;

            return res;
        }
    }

    /// <summary>
    /// The first statement clears Active on every row, and the second sets it on the matching id.
    /// Afterwards at most one row is active, and none is if the id matches no row. Errors are
    /// logged and swallowed, and nothing tells the caller whether the update worked.
    /// </summary>
    public static void SetActiveAccountYear(Guid accountYearID)
    {
        try
        {
            var cnn = new SqlConnection(DataBaseClass.ConnectionString);
            var cmd = new SqlCommand("UPDATE tblAccountYear SET [" + Fields.Active + "] = 'False'", cnn);
            var cmd2 = new SqlCommand(
                "UPDATE tblAccountYear SET [" + Fields.Active + "] = 'True' WHERE [" + Fields.AccountYearID +
                "] = @AccountYearID ", cnn);
            cmd2.Parameters.AddWithValue("@AccountYearID", accountYearID);
            cnn.Open();
            cmd.ExecuteNonQuery();
            cmd2.ExecuteNonQuery();
            cnn.Close();
        }
        catch (Exception ex)
        {
            LogExceptions.LogThis(_className, "SetActiveAccountYear", ex, true);
        }
    }


    public static DataTable GetAllAccountYear(ref Guid activeAccountYear, bool checkActivity)
    {
        try
        {
            var tr = 0;
            var connectionStr = string.Empty;
            var dbName = string.Empty;
            // The loop makes at most two passes. On the first pass with no numbered database, the
            // user is asked for a name and a database plus a row are created, and tr becomes 1.
            // The second pass either finds the database and breaks, or leaves through the tr check
            // with connectionStr still empty, which leads to the error and null below.
            while (true)
            {
                #region update database

                var cnn = new SqlConnection(DataBaseClass.ConnectionStringMaster);
                var dr = new SqlDataAdapter("SELECT name FROM sys.databases WHERE [name] LIKE 'ValvoTo%' AND [name] <> 'SelvabexCenterServer'",
                    cnn);
                var dataTableDb = new DataTable();
                dr.Fill(dataTableDb);
                connectionStr = string.Empty;
                dbName = string.Empty;
                var arr = new System.Collections.ArrayList();
                for (var i = 0; i < dataTableDb.Rows.Count; i++)
                {
                    var str = dataTableDb.Rows[i][0].ToString();
                    // Only names whose part after the seven-character prefix parses as an integer
                    // are counted; a name that is just the prefix is skipped by the length test.
                    if (str.Length > 7 && int.TryParse(str.Substring(7, str.Length - 7), out var res))
                        arr.Add(res);
                }

                if (arr.Count > 0)
                {
                    // Sorting boxed integers is numeric, so suffixes 2, 10 and 7 pick 10 rather
                    // than the text-order maximum 7.
                    arr.Sort();
                    dbName = "ValvoTo" + arr[arr.Count - 1]?.ToString();
                    // Side effect: the shared DBName is set to the chosen database even when
                    // checkActivity is false.
                    DBName = dbName;
                    connectionStr = "Data Source=" + DataBaseClass.ServerIP + ";DataBase= " + dbName +
                                    ";Persist Security Info=True;User ID=sa;Password=" + DataBaseClass.SQLPass;
                    break;
                }

                var fr = new AskAccountYearNameForm(false);
                // Cancelling returns null without creating a database or a row.
                if (fr.ShowDialog() != DialogResult.OK)
                    return null;

                if (DataBaseClass.CheckConnectionToDBAndCreateDB())
                {
                    // Insert() sends the shared static fields as they stand at this point.
                    var res = Insert();
                    if (!res.WorkProperly)
                        MyMessageBox.Show(res.Message, "خطا", MyMessageBoxIcon.Error);
                }

                if (tr != 0)
                    break;
                tr = 1;
            }

            #endregion

            if (connectionStr == string.Empty)
            {
                MyMessageBox.Show("بانک اطلاعاتی یافت نشد", "خطا", MyMessageBoxIcon.Error);
                return null;
            }

            // A failed Open is ignored here; SqlDataAdapter.Fill opens a closed connection itself,
            // so a connection error surfaces there and reaches the outer catch.
            var cn = new SqlConnection(connectionStr);
            try
            {
                cn.Open();
            }
            catch
            {
                // ignored
            }

            var dr2 = new SqlDataAdapter("SELECT * FROM tblAccountYear", cn);
            var dataTable = new DataTable();
            dr2.Fill(dataTable);


            // Without checkActivity there are no prompts and activeAccountYear is left unchanged.
            if (!checkActivity)
                return dataTable;

            if (dataTable.Rows.Count > 0)
            {
                // Stays true unless the user picked a year in a prompt below, so a chosen id is
                // not overwritten by the single-active-row case.
                var noInActive = true;
                var rows = dataTable.Select(Fields.Active + " = 'True'");
                if (rows.Length == 0)
                {
                    MyMessageBox.Show("سال مالی فعال وجود ندارد، لطفا سال مالی فعال را مشخص نمایید", "خطا",
                        MyMessageBoxIcon.Error);
                    var frm = new SelectActiveAccountYearForm();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        activeAccountYear = frm.ActiveAccountYearID;
                        noInActive = false;
                    }
                    else
                        return null;
                }

                if (rows.Length > 1)
                {
                    MyMessageBox.Show("بیش از یک سال مالی فعال وجود دارد، لطفا سال مالی فعال را مشخص نمایید", "خطا",
                        MyMessageBoxIcon.Error);
                    var frm = new SelectActiveAccountYearForm();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        activeAccountYear = frm.ActiveAccountYearID;
                        noInActive = false;
                    }
                    else
                        return null;
                }

                if (rows.Length == 1 && noInActive)
                {
                    // Takes column 0 as the year id, so this depends on the table's column order.
                    activeAccountYear = (Guid)rows[0][0];
                }
            }
            else
            {
                // An empty table gets a new active year named after the database number, for
                // example a label ending in 5 for database number 5, running from now for one
                // year. The returned dataTable is still the empty one read above, and
                // activeAccountYear is not set on this path.
                Insert("سال مالی " + dbName.Replace("ValvoTo", ""), DateTime.Now, DateTime.Now.AddYears(1), true, dbName, true);
            }
            
            return dataTable;
        }
        catch (Exception ex)
        {
            // Only messages containing the transport-level error text are retried: once, after a
            // one-second pause, returning the retry's result. Every other error is logged, and
            // null is returned.
            if (ex.Message.IndexOf("A transport-level error") == -1)
            {
                LogExceptions.LogThis(_className, "GetAllAccountYear", ex, true);
            }
            else if (_reapet)
            {
                _reapet = false;
                System.Threading.Thread.Sleep(1000);
                return GetAllAccountYear(ref activeAccountYear, checkActivity);
            }

            return null;
        }
    }
    /// <summary>
    /// Returns one table of database names: the server's matching databases, aliased to DBName,
    /// merged with the DBName column of the current database's table. Merge without a primary key
    /// appends rows, so a name found in both places appears twice.
    /// </summary>
    public static DataTable GetAllAccountYear()
    {
        try
        {
            var cnn = new SqlConnection(DataBaseClass.ConnectionStringMaster);
            var dr = new SqlDataAdapter("SELECT name AS DBName FROM sys.databases WHERE [name] LIKE 'ValvoTo%' AND [name] <> 'SelvabexCenterServer'", cnn);
            var dt = new DataTable();
            dr.Fill(dt);
            
            var cnn2 = new SqlConnection(DataBaseClass.ConnectionString);
            var dr2 = new SqlDataAdapter("SELECT [" + Fields.DBName + "] FROM tblAccountYear", cnn2);
            var dt2 = new DataTable();
            dr2.Fill(dt2);
            
            dt.Merge(dt2);

            return dt;
        }
        catch (Exception ex)
        {
            LogExceptions.LogThis(_className, "GetAllAccountYear", ex, true);
            return null;
        }
    }
    #endregion
}
