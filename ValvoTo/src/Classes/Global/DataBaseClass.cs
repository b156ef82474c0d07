/*
 * Manages the SQL Server side of the application: it builds connection strings from saved
 * settings, checks that the server and the current financial-year database (named by
 * AccountYearClass.DBName) can be reached, and creates, attaches, restores, backs up and upgrades
 * that database. At startup CheckConnectionToDBAndCreateDB probes master, then the year database,
 * and on its first failure calls CreateDB. CreateDB attaches existing data files or restores a
 * blank backup. Restore then runs CheckVersion, which compares tblVer with the application version
 * and calls UpdateDB. UpdateDB replays embedded scripts split at GO lines, applies version-gated
 * data fixes, then records the new version.
 */
#pragma warning disable IDE0008 // Use explicit type
#pragma warning disable  CS8632
#pragma warning disable CS8625
using ValvoTo.Classes.EnterGood;
using ValvoTo.Classes.Moein;
using ValvoTo.Forms.Global;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
namespace ValvoTo.Classes.Global
{
    /// <summary>
    /// Every member is static, so the timeout, the check result and the one-shot flags below are
    /// shared by the whole process and by every thread that calls into this class.
    /// </summary>
    public class DataBaseClass
    {
        /// <summary>
        /// Returns the first table of the saved Servers DataSet when it exists and has at least one
        /// table. Otherwise it returns a new, unsaved table with an ID column of type Guid and
        /// three string columns; that table is only persisted if a caller assigns it back.
        /// </summary>
        public static DataTable Servers
        {
            get
            {
                if (Properties.Settings.Default.Servers != null && Properties.Settings.Default.Servers.Tables.Count > 0)
                {
                    return Properties.Settings.Default.Servers.Tables[0];
                }
                var result = new DataTable
                {
                    Columns =
                    {
                        {"ID", typeof (Guid)},
                        "ServerIP",
                        "ServerPass",
                        "ServerName"
                    }
                };
                return result;
            }
            set
            {
                // The setter throws away any previous DataSet and stores exactly one table, then
                // saves the settings at once. DataTableCollection.Add throws if the table already
                // belongs to another DataSet, so a table taken from this getter's saved set cannot
                // be passed straight back without being detached or copied first.
                Properties.Settings.Default.Servers = new DataSet();
                Properties.Settings.Default.Servers.Tables.Add(value);
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Connection string for the master database with the sa login, built from ServerIP and
        /// SQLPass. It uses a fixed 20-second timeout that ignores ConnectionTimeout. Server-level
        /// work uses it: the reachability probe, the database existence check, backup, restore and
        /// attach. If building it throws, the user sees an error box and callers get an empty
        /// string.
        /// </summary>
        public static string? ConnectionStringMaster
        {
            get
            {
                try
                {
                    return "Data Source=" + ServerIP + ";DataBase=master;Persist Security Info=True;User ID=sa;Password=" + SQLPass + ";Connection Timeout= 20";
                }
                catch (Exception ex)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("ارتباط با بانک اطلاعاتی برقرار نشد" + Environment.NewLine + "ConnectionStringMaster" + Environment.NewLine + ex.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Backing field for ConnectionTimeout, in seconds. It starts at 180.
        /// CheckConnectionToDBAndCreateDB sets it to 5 and back to 180, and the ConnectionString
        /// getter raises any value below 20 up to 20.
        /// </summary>
        private static int _connectionTimeout = 180;
        public static int ConnectionTimeout { get { return _connectionTimeout; } set { _connectionTimeout = value; } }
        /// <summary>
        /// Returns the saved password when the setting is not empty, otherwise a built-in default;
        /// both connection-string builders read it on every call.
        /// </summary>
        public static string SQLPass
        {
            get
            {
                if (Properties.Settings.Default.SQLPass != string.Empty)
                {
                    return Properties.Settings.Default.SQLPass;
                }

                return "<sql-password>";
            }
        }

        /// <summary>
        /// Resolves the server address lazily. A setting of "---" or empty is replaced by the
        /// contents of ServerIP.txt in the startup folder, and that value is saved. Without the
        /// file, the setting becomes the machine name followed by a fixed instance name, but it is
        /// not saved, so this fallback is rebuilt in each session until something is saved.
        /// </summary>
        public static string? ServerIP
        {
            get
            {
                try
                {
                    if (Properties.Settings.Default.ServerIP == "---" || Properties.Settings.Default.ServerIP == string.Empty)
                    {
                        string filePath = Application.StartupPath + "\\ServerIP.txt";
                        if (File.Exists(filePath))
                        {
                            Properties.Settings.Default.ServerIP = File.ReadAllText(filePath);
                            Properties.Settings.Default.Save();
                        }
                        else
                        {
                            Properties.Settings.Default.ServerIP = Environment.MachineName + "\\ValvoTo";

                        }
                    }
                    return Properties.Settings.Default.ServerIP;
                }
                catch (Exception ex)
                {
                    // Handles a broken user settings file. The inner exception's message is
                    // expected to hold the config path between "(" and ".config". Example: with
                    // "(" at index 10 and ".config" at index 40, the substring starts at 11 with
                    // length 40 - 10 + 6 = 36, so it ends at index 46, the last character of
                    // ".config". The file is then deleted, the user is told to restart, and the
                    // application exits.
                    if (ex.Message.StartsWith("Configuration system"))
                    {
                        try
                        {
                            File.Delete(ex.InnerException.Message.Substring(ex.InnerException.Message.IndexOf("(") + 1, ex.InnerException.Message.IndexOf(".config") - ex.InnerException.Message.IndexOf("(") + 6));
                            MyMessageBoxNamespace.MyMessageBox.Show("لطفا برنامه را دوباره اجرا نمایید", "اعمال تنظیمات", MyMessageBoxNamespace.MyMessageBoxIcon.Information);
                            Application.Exit();
                        }
                        catch (Exception ex2)
                        {
                            // Reached when the inner exception is missing, the indexes do not fit,
                            // or the delete fails; both the delete error and the original error
                            // are shown.
                            MyMessageBoxNamespace.MyMessageBox.Show("Delete User.Config" + Environment.NewLine + ex2, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                            MyMessageBoxNamespace.MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        }
                    }
                }
                // Reached only after an exception, so callers get an empty string and any
                // connection built from it fails to open.
                return string.Empty;
            }
            set
            {
                // Saves immediately, so a changed address survives a restart even if the
                // application later exits abnormally.
                Properties.Settings.Default.ServerIP = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Connection string for the selected financial-year database. It is empty when no database
        /// name is set, and CheckConnectionToDBAndCreateDB tests for that case. Reading it has a
        /// side effect: a ConnectionTimeout below 20 is raised to 20 first. For example, after
        /// ConnectionTimeout = 5, the next read writes 20 and returns a string with "Connection
        /// Timeout=20".
        /// </summary>
        public static string? ConnectionString
        {
            get
            {
                if (ConnectionTimeout < 20) ConnectionTimeout = 20;
                if (!string.IsNullOrEmpty(OtherTables.AccountYearClass.DBName))
                {
                    return "Data Source=" + ServerIP + ";DataBase=" + OtherTables.AccountYearClass.DBName + ";Persist Security Info=True;User ID=sa;Password=" + SQLPass + ";Connection Timeout=" + ConnectionTimeout;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Result of the most recent check by CheckConnectionToSQL or
        /// CheckConnectionToDBAndCreateDB; the recursive retry in the latter relies on it to pass
        /// its result back out.
        /// </summary>
        public static bool ConnectionCheck { get; set; }

        /// <summary>
        /// Checks only that the server answers, by opening a connection to master. The user sees a
        /// progress form while it waits and an error box on failure. It returns the updated
        /// ConnectionCheck.
        /// </summary>
        private static bool CheckConnectionToSQL()
        {
            try
            {
                ValvoToUtilityClass.ShowProgressBarForm("در حال اتصال به سرور، لطفا صبر کنید...");

                var sqlConnection = new SqlConnection(ConnectionStringMaster);
                if (sqlConnection.State != ConnectionState.Open) sqlConnection.Open();
                ConnectionCheck = true;
                ValvoToUtilityClass.CloseProgressBarForm();
            }
            catch (Exception ex)
            {
                ValvoToUtilityClass.CloseProgressBarForm();
                MyMessageBoxNamespace.MyMessageBox.Show("ارتباط با بانک اطلاعاتی برقرار نشد لطفا از درستی آدرس سرور اطمینان حاصل نمایید" + Environment.NewLine + ex.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                ConnectionCheck = false;
            }
            return ConnectionCheck;
        }

        /// <summary>
        /// Checks the server first, then the year database. If the year database cannot be opened,
        /// the first failure in the process calls CreateDB and then tries again.
        /// </summary>
        public static bool CheckConnectionToDBAndCreateDB()
        {
            try
            {
                if (CheckConnectionToSQL())
                {
                    // Trace: the 5 set here is read by the ConnectionString getter on the next
                    // line, which raises it to 20. So the probe below opens with a 20-second
                    // timeout, and 180 is restored only after the open succeeds.
                    ConnectionTimeout = 5;
                    if (string.IsNullOrEmpty(ConnectionString))
                    {
                        // Returns false with no message when no year database is selected.
                        // ConnectionCheck still holds true from the server check.
                        return false;
                    }
                    var sqlConn = new SqlConnection(ConnectionString);
                    if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                    ConnectionCheck = true;
                    ConnectionTimeout = 180;
                    ValvoToUtilityClass.CloseProgressBarForm();
                }
            }
            catch (Exception ex)
            {
                ValvoToUtilityClass.CloseProgressBarForm();
                // _create is cleared before the recursive call, so the retry cannot recurse again:
                // a second failure goes to the else branch and shows the error. Nothing shown here
                // sets _create back to true, so only the first failure in the process tries to
                // create the database. The retry's return value is dropped; its outcome reaches
                // the caller through ConnectionCheck.
                if (_create)
                {
                    CreateDB();
                    _create = false;
                    CheckConnectionToDBAndCreateDB();
                }
                else
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("ارتباط با بانک اطلاعاتی برقرار نشد لطفا از درستی آدرس سرور اطمینان حاصل نمایید" + Environment.NewLine + ex.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    ConnectionCheck = false;
                }

            }
            return ConnectionCheck;
        }
        /// <summary>
        /// One-shot flag that allows CreateDB to be tried only once from
        /// CheckConnectionToDBAndCreateDB; it starts true and is cleared on first use.
        /// </summary>
        private static bool _create = true;
        /// <summary>
        /// Makes sure the year database exists on the server. It returns true when sys.databases
        /// already lists the name, when AttachDB succeeds, or when restoring BlankDB.bak from the
        /// startup folder succeeds. It returns false when master cannot be opened, the restore
        /// fails, or an exception is logged.
        /// </summary>
        public static bool CreateDB()
        {
            try
            {

                ValvoToUtilityClass.ShowProgressBarForm("در حال بازسازی بانک اطلاعاتی، لطفا صبر کنید...");
                var sqlConn = new SqlConnection(ConnectionStringMaster);
                try
                {
                    if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                }
                catch (Exception ex)
                {
                    ValvoToUtilityClass.CloseProgressBarForm();
                    MyMessageBoxNamespace.MyMessageBox.Show("ارتباط با سرور برقرار نشد لطفا از درستی آدرس سرور اطمینان حاصل نمایید" + Environment.NewLine + ex.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return false;
                }
                var countCommand = new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = @DBName", sqlConn);
                // The name is sent as a parameter, not spliced into the SQL. A null name becomes
                // empty, matches no database and leads to the create path.
                countCommand.Parameters.AddWithValue("@DBName", OtherTables.AccountYearClass.DBName ?? string.Empty);
                var res = countCommand.ExecuteScalar();
                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();
                var create = true;
                if (res != null)
                {
                    // A result that does not parse leaves resultCount at 0, so the database is
                    // treated as missing and creation is attempted.
                    int.TryParse(res.ToString(), out var resultCount);
                    if (resultCount > 0)
                    {
                        create = false;
                    }
                }

                ValvoToUtilityClass.CloseProgressBarForm();
                if (create)
                {
                    // The unbraced if means the else belongs to the Restore test. A successful
                    // attach skips the restore and falls through to return true; a failed attach
                    // tries the blank backup, and only a failed restore returns false.
                    if (!AttachDB())
                        if (Restore(Application.StartupPath + "\\BlankDB.bak", OtherTables.AccountYearClass.DBName, false, false, false))
                        {
                            MyMessageBoxNamespace.MyMessageBox.Show("بانک اطلاعاتی مربوط به این سال مالی یافت نشد و یک بانک اطلاعاتی جدید به نام این سال مالی ساخته شد، در صورت داشتن نسخه پشتیبان از این سال مالی میتوانید در قسمت: (پشتیبانی/بازیابی بانک اطلاعاتی) اطلاعات مربوط به سال مالی انتخاب شده را بازیابی کنید", "بانک اطلاعاتی", MyMessageBoxNamespace.MyMessageBoxIcon.Information);
                        }
                        else
                        {
                            return false;
                        }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "CreateDB", ex, true);
                return false;
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }
        /// <summary>
        /// Backs up the year database to a path seen by the SQL Server machine, because the server
        /// process writes the file. The BackupQuery resource is filled in by replacing AAddress
        /// with the escaped path and DBNAME with the raw database name. The parent folder is
        /// created on the server with xp_create_subdir before the backup runs.
        /// </summary>
        public static bool GetBackup(string address)
        {
            try
            {
                ValvoToUtilityClass.ShowProgressBarForm("در حال تهیه نسخه پشتیبانی از بانک اطلاعاتی، لطفا صبر کنید...");

                var sqlConn = new SqlConnection(ConnectionStringMaster);
                var backupQuery = Properties.Resources.BackupQuery
                    .Replace("AAddress", EscapeSqlLiteral(address))
                    .Replace("DBNAME", OtherTables.AccountYearClass.DBName);
                string? dirPath = Path.GetDirectoryName(address);
                var sqlCommand = new SqlCommand("EXEC master.dbo.xp_create_subdir @DirPath", sqlConn);
                // Path.GetDirectoryName returns null for a root or empty path, so DBNull is sent
                // in that case instead of a null parameter value.
                sqlCommand.Parameters.AddWithValue("@DirPath", (object?)dirPath ?? DBNull.Value);
                // The timeout is in seconds and set very high so that long backups are not cut off
                // by the client.
                sqlCommand.CommandTimeout = 999999999;
                var sqlCommand2 = new SqlCommand(backupQuery, sqlConn);
                sqlCommand2.CommandTimeout = 999999999;
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                // The folder is only created when the target is below a subfolder. For
                // "D:\B\x.bak", dirPath is "D:\B", whose parent "D:\" is not null, so the folder
                // is created. For "D:\x.bak", dirPath is "D:\", whose parent is null, so the
                // command is skipped.
                if (Path.GetDirectoryName(dirPath) != null)
                {
                    sqlCommand.ExecuteNonQuery();
                }

                sqlCommand2.ExecuteNonQuery();
                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();
                ValvoToUtilityClass.CloseProgressBarForm();
                return true;
            }
            catch (Exception ex)
            {
                ValvoToUtilityClass.CloseProgressBarForm();
                MyMessageBoxNamespace.MyMessageBox.Show("تهیه نسخه پشتیبانی با خطا متوقف شد" + Environment.NewLine + "لطفا آدرس فایل پشتیبان را نسبت به سرور مشخص نمایید" + Environment.NewLine + ex.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                LogExceptions.LogThis("DataBaseClass", "GetBackup", ex, false);
                return false;
            }
            finally
            {
                // The progress form is closed again in finally, as in the other methods here, so
                // closing it must be harmless when it is already closed.
                ValvoToUtilityClass.CloseProgressBarForm();

            }
        }

        /// <summary>
        /// Restores a .bak file into dbName. It chooses the restore script that matches the server
        /// version settings and places the data files in a DB folder under the startup path.
        /// Afterwards it upgrades the schema, adjusts account-year rows and, when a central server
        /// is configured, prefixes customer codes. The hasPassword pass is a retry that skips the
        /// file checks and sets the script's BackPass placeholder to 1.
        /// </summary>
        public static bool Restore(string backupFilePath, string dbName, bool dbExistInSQL, bool getAutoBackup, bool hasPassword)
        {
            try
            {
                if (!hasPassword)
                {
                    // The file must exist as seen from this machine, and the extension test is an
                    // ordinal comparison, so "x.BAK" is rejected while "x.bak" passes.
                    if (string.IsNullOrEmpty(backupFilePath) || !File.Exists(backupFilePath) || Path.GetExtension(backupFilePath) != ".bak")
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("فایل پشتیبانی یافت نشد", "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        return false;
                    }

                    // Before restoring, the current database is backed up to BeforRestor.bak in
                    // the fixed folder on drive D. This is skipped when the file being restored is
                    // itself that backup, so it is not overwritten before it is read. The backup's
                    // own success is not checked.
                    if (getAutoBackup && backupFilePath.IndexOf("BeforRestor", StringComparison.Ordinal) == -1)
                    {
                        ValvoToUtilityClass.ShowProgressBarForm("در حال بازیابی بانک اطلاعاتی، لطفا صبر کنید..." + Environment.NewLine + "تهیه نسخه پشتیبانی بر روی فایل (BeforRestor)");
                        if (!Directory.Exists("D:\\SelvabexDBBackup"))
                        {
                            Directory.CreateDirectory("D:\\SelvabexDBBackup");
                        }
                        GetBackup("D:\\SelvabexDBBackup\\BeforRestor.bak");
                        ValvoToUtilityClass.CloseProgressBarForm();
                    }
                    ValvoToUtilityClass.ShowProgressBarForm("در حال بازیابی بانک اطلاعاتی، لطفا صبر کنید...");

                }

                var sqlConn = new SqlConnection(ConnectionStringMaster);
                var restoreQuery = Properties.Resources.RestoreQuery;
                // SQL2017 is tested after SQL2014, so when both settings are true the 2017 script
                // is used.
                if (Properties.Settings.Default.SQL2014)
                    restoreQuery = Properties.Resources.RestoreQuery2014;
                if (Properties.Settings.Default.SQL2017)
                    restoreQuery = Properties.Resources.RestoreQuery2017;

                string filesPath = Application.StartupPath + "\\DB\\";
                // For a new database, the folder goes one DB\ level deeper until dbName.mdf is
                // free. For example, if DB\X.mdf exists, it tries DB\DB\X.mdf, and so on, so
                // existing files of another database are not overwritten. When dbExistInSQL is
                // true the first folder is reused, since the restore replaces that database's own
                // files.
                if (!dbExistInSQL)
                {
                    while (File.Exists(filesPath + dbName + ".mdf"))
                        filesPath += @"DB\";
                }
                if (!Directory.Exists(filesPath))
                {
                    Directory.CreateDirectory(filesPath);
                }
                // Paths go into string literals, so they are escaped. dbName and the BackPass flag
                // are substituted as they are. The backup file's base name and directory are sent
                // separately, and the script puts them back together.
                restoreQuery = restoreQuery.Replace("BackupFileName", EscapeSqlLiteral(Path.GetFileNameWithoutExtension(backupFilePath)));
                restoreQuery = restoreQuery.Replace("RestoreDBName", dbName);

                string? backupPath = Path.GetDirectoryName(backupFilePath);
                restoreQuery = restoreQuery.Replace("ABackupFileDirectoryPath", EscapeSqlLiteral(backupPath));
                restoreQuery = restoreQuery.Replace("ARestoreDataFileDirectoryPath", EscapeSqlLiteral(filesPath));
                restoreQuery = restoreQuery.Replace("ARestoreLogFileDirectoryPath", EscapeSqlLiteral(filesPath));
                if (hasPassword)
                {
                    restoreQuery = restoreQuery.Replace("BackPass", "1");
                }
                else
                {
                    restoreQuery = restoreQuery.Replace("BackPass", "0");
                }

                var sqlCommand = new SqlCommand(restoreQuery, sqlConn);
                sqlCommand.CommandTimeout = 999999999;
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();

                // After the pause, a throwaway query on the selected year database is tried. Its
                // errors are ignored, so this only warms the connection before CheckVersion.
                Thread.Sleep(3000);
                try
                {
                    var sqlConnTest = new SqlConnection(ConnectionString);
                    if (sqlConnTest.State != ConnectionState.Open) sqlConnTest.Open();
                    new SqlCommand("SELECT 'Test'", sqlConnTest).ExecuteNonQuery();
                    if (sqlConnTest.State != ConnectionState.Closed) sqlConnTest.Close();
                }
                catch
                {
                }
                // Upgrades without the admin password prompt. CheckVersion works through
                // ConnectionString, that is, the database named by AccountYearClass.DBName, which
                // is not necessarily dbName.
                CheckVersion(false, false);
                // A restore of the blank template clears the copied account-year rows in the new
                // database, using a connection built from dbName itself, and returns true early.
                // If that delete fails, execution falls through to the central-server step below
                // and still returns true.
                if (backupFilePath.ToLower().Contains("BlankDB.bak".ToLower()))
                {
                    try
                    {

                        var sqlConnNew = new SqlConnection("Data Source=" + ServerIP + ";DataBase=" + dbName + ";Persist Security Info=True;User ID=sa;Password=" + SQLPass + ";Connection Timeout=" + ConnectionTimeout);
                        var sqlCommandNew = new SqlCommand("DELETE [dbo].[tblAccountYear]", sqlConnNew);
                        if (sqlConnNew.State != ConnectionState.Open) sqlConnNew.Open();
                        sqlCommandNew.ExecuteNonQuery();
                        if (sqlConnNew.State != ConnectionState.Closed) sqlConnNew.Close();
                        return true;
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // For a normal backup, one row with a fixed ID gets a fixed name and database
                    // name. Then every active account-year row is pointed at the currently
                    // selected database name, escaped because it sits inside quotes.
                    RunAnScript("UPDATE [dbo].[tblAccountYear] SET [AccountYearName] = N'سال مالی 1392', [DBName] = 'ValvoTo1392' WHERE [AccountYearID] = '5569bd78-98c1-48b4-946c-f0af1de9e4bc'");
                    RunAnScript("UPDATE [dbo].[tblAccountYear] SET [DBName] = '" + EscapeSqlLiteral(OtherTables.AccountYearClass.DBName) + "' WHERE [" + OtherTables.AccountYearClass.Fields.Active + "] = 'True'");
                }

                if (GlobalSettingsClass.IsConnectToCenterServer && GlobalSettingsClass.CustomerPreCode > 0)
                {
                    // Prefixes customer codes with CustomerPreCode for this store or for rows with
                    // no store, skipping three built-in parties. Example: with prefix 12 and code
                    // 345, the update concatenates '12' and '345' into 12345. The NOT LIKE '12%'
                    // filter then excludes that row on later runs, so the prefix is not applied
                    // twice.
                    RunAnScript("UPDATE tblCS SET CSCode = '" + GlobalSettingsClass.CustomerPreCode + "' + CAST(CSCode AS varchar(50)) WHERE CSCode NOT LIKE '" + GlobalSettingsClass.CustomerPreCode + "%' AND (StoreID = '" + GlobalSettingsClass.StoreID + "' OR StoreID IS NULL) AND CSID <> '" + BaseObjects.RegularCustomerID + "' AND CSID <> '" + BaseObjects.KioskCustomerID + "' AND CSID <> '" + BaseObjects.UnKnownSupplierID + "'");
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failure whose message mentions "password" on the first pass is retried once
                // with hasPassword true. That retry cannot recurse again because the condition
                // requires hasPassword to be false.
                if (ex.Message.ToLower().Contains("password") && !hasPassword)
                {
                    return Restore(backupFilePath, dbName, dbExistInSQL, getAutoBackup, true);
                }
                ValvoToUtilityClass.CloseProgressBarForm();
                LogExceptions.LogThis("DataBaseClass", "Restore", ex, true);
                return false;
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        /// <summary>
        /// Compares the version stored in the year database with the application version and
        /// upgrades when the database is older. It returns false only when checkPass is true and
        /// the admin password dialog is cancelled. Errors are logged and still return true.
        /// </summary>
        public static bool CheckVersion(bool showResult, bool checkPass)
        {
            var checkPassResult = true;
            try
            {
                ValvoToUtilityClass.ShowProgressBarForm("در حال بررسی نسخه نرم افزار لطفا صبر کنید...");
                var sqlConn = new SqlConnection(ConnectionString);
                var sqlCommand = new SqlDataAdapter("SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[tblVer]')", sqlConn);
                var dataTable = new DataTable();
                sqlCommand.Fill(dataTable);
                var tableExist = false;
                // Asks sys.objects whether tblVer exists. When it does not, the database is
                // treated as never upgraded and UpdateDB runs, and its scripts are expected to
                // create the table.
                if (dataTable.Rows.Count > 0)
                {
                    int.TryParse(dataTable.Rows[0][0].ToString(), out var rowsCount);
                    if (rowsCount > 0)
                    {
                        tableExist = true;
                    }
                }
                if (tableExist)
                {
                    // GetDBVersion returns -1 on failure or when there are no rows, so that case
                    // counts as older and triggers an upgrade. An equal version does nothing. A
                    // newer database only shows a warning, because the application cannot
                    // downgrade it.
                    var dbVersion = GetDBVersion();
                    if (dbVersion < ValvoToUtilityClass.ApplicationVersion)
                    {
                        if (checkPass)
                        {
                            var p = new GetAdminPassForm(GetAdminPassForm.PasswordType.VersionChanged);
                            if (p.ShowDialog() == DialogResult.OK)
                            {
                                UpdateDB(showResult);
                            }
                            else
                            {
                                checkPassResult = false;
                            }
                        }
                        else
                        {
                            UpdateDB(showResult);
                        }

                    }
                    else if (dbVersion > ValvoToUtilityClass.ApplicationVersion)
                    {
                        ValvoToUtilityClass.CloseProgressBarForm();
                        MyMessageBoxNamespace.MyMessageBox.Show("نسخه نرم افزار با نسخه بانک اطلاعاتی مغایرت دارد، لطفا نرم افزار را به روز رسانی نمایید", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    }
                }
                else
                {
                    UpdateDB(showResult);
                }
                ValvoToUtilityClass.CloseProgressBarForm();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "CheckVersion", ex, true);
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
            }
            return checkPassResult;
        }
        /// <summary>
        /// Brings the year database up to the current application version. It trims the exception
        /// log table and file growth, replays the table script and then the stored-procedure
        /// script, runs data fixes gated on the version still stored in tblVer, then unconditional
        /// fixes, and finally writes the new version.
        /// </summary>
        public static void UpdateDB(bool showResult)
        {
            try
            {
                ValvoToUtilityClass.ShowProgressBarForm("در حال به روز رسانی بانک اطلاعاتی لطفا صبر کنید...");
                var sqlConn = new SqlConnection(ConnectionString);
                var sqlCommand = new SqlCommand("delete dbo.tblLogExceptions", sqlConn);
                var sqlCommandReseed = new SqlCommand("DBCC CHECKIDENT ('tblLogExceptions', RESEED, 1)", sqlConn);
                sqlCommand.CommandTimeout = 999999999;
                var sqlCommandShrink = new SqlCommand("ALTER DATABASE " + OtherTables.AccountYearClass.DBName + " MODIFY FILE (NAME = N'" + OtherTables.AccountYearClass.DBName + "', FILEGROWTH = 10MB)", sqlConn);
                var sqlCommandShrink2 = new SqlCommand("ALTER DATABASE " + OtherTables.AccountYearClass.DBName + " MODIFY FILE (NAME = N'" + OtherTables.AccountYearClass.DBName + "_log', FILEGROWTH = 10MB)", sqlConn);
                var sp = Properties.Resources.ALLTable;
                var sqlStatement = Properties.Resources.AllSP;
                // Removing the comment marker turns "--with encryption" lines in the procedure
                // script into real WITH ENCRYPTION clauses, so the procedures are created
                // encrypted.
                sqlStatement = sqlStatement.Replace("--with encryption", "with encryption");
                // Tables are replayed before procedures so that the procedures compile against the
                // current columns.
                var scripts = new[]
                {
                    sp,
                    sqlStatement
                };
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                // The log cleanup, reseed, growth settings and shrink share one empty catch, so an
                // error in one step silently skips the steps after it in this group. The file
                // names assume the data and log files are called DBName and DBName_log.
                try
                {
                    sqlCommand.ExecuteNonQuery();
                    sqlCommandReseed.ExecuteNonQuery();
                    sqlCommandShrink.ExecuteNonQuery();
                    sqlCommandShrink2.ExecuteNonQuery();
                    Shirink();
                }
                catch
                {
                }
                // Splits each script into batches at lines that read GO, ignoring case and spaces.
                // "\nGO" is appended so that the last batch also runs. Splitting on both \n and \r
                // with empty entries removed means CRLF text gives no blank lines. Example:
                // "CREATE TABLE A\r\nGO\r\nCREATE PROC B" gives two batches. Each failing batch is
                // ignored, and the buffer is reset in finally.
                for (var j = 0; j < scripts.Length; j++)
                {
                    var cmd = string.Empty;
                    var sqlCommand2 = new SqlCommand(string.Empty, sqlConn);
                    scripts[j] += "\nGO";
                    try
                    {
                        var str = scripts[j].Split(new[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (var line in str)
                        {
                            if (line.ToUpperInvariant().Trim() == "GO")
                            {
                                try
                                {
                                    {
                                        // Two GO lines in a row leave cmd empty, and
                                        // ExecuteNonQuery throws on an empty CommandText; the
                                        // empty catch absorbs that.
                                        sqlCommand2.CommandText = cmd;
                                        sqlCommand2.CommandTimeout = 999999999;
                                        sqlCommand2.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                finally
                                {
                                    cmd = string.Empty;
                                }
                                continue;
                            }

                            cmd = cmd + line + "\n";
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();
                {
                    // The stored version is read here, before InsertVersion, so each gate runs
                    // once per upgrade that crosses it. Example: from version 62, the 62, 63, 73
                    // and later blocks run, but the 55 block does not. A version of -1 runs every
                    // block.
                    var dbVersion = GetDBVersion();
                    if (dbVersion <= 55) RunAnScript("EXEC DiscountGoneToAccount");
                    if (dbVersion <= 62) RunAnScript("UPDATE tblStoreEnterGoodDetailDocs SET BuyUnitPrice = 0 WHERE BuyUnitPrice < 0");
                    if (dbVersion <= 63) MoeinClass.FixStoreDiscount();
                    if (dbVersion <= 73) RunAnScript("DELETE dbo.tblPersonnelGoodGroups WHERE [Percent] = 0");
                    if (dbVersion <= 80)
                    {
                        // The flag is raised only around the personnel-to-customer sync and reset
                        // in finally, so it does not stay set if the sync throws.
                        CheckUserPermission.FromApplication = true;
                        try
                        {
                            RunAnScript("EXEC UpdateReturnsDoc");
                            var tblPersonnel = Personnel.PersonnelClass.GetAllPersonnel(true, false);
                            if (tblPersonnel != null)
                            {
                                for (var i = 0; i < tblPersonnel.Rows.Count; i++)
                                {
                                    // A birthday that fails to parse becomes DateTime.MinValue.
                                    // The converted text is cut to its first 10 characters.
                                    DateTime.TryParse(tblPersonnel.Rows[i][Personnel.PersonnelClass.Fields.Birthday.ToString()].ToString(), out var birthday);
                                    var birthdayTxt = string.Empty;
                                    if (UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref birthdayTxt, birthday))
                                        if (birthdayTxt.Length > 10)
                                            birthdayTxt = birthdayTxt.Substring(0, 10);
                                    Personnel.PersonnelClass.AddToCustomers((Guid)tblPersonnel.Rows[i][Personnel.PersonnelClass.Fields.PersonnelID.ToString()], tblPersonnel.Rows[i][Personnel.PersonnelClass.Fields.FName.ToString()].ToString(), tblPersonnel.Rows[i][Personnel.PersonnelClass.Fields.LName.ToString()].ToString(), tblPersonnel.Rows[i][Personnel.PersonnelClass.Fields.Phone.ToString()].ToString(), tblPersonnel.Rows[i][Personnel.PersonnelClass.Fields.CellPhone.ToString()].ToString(), birthdayTxt, tblPersonnel.Rows[i][Personnel.PersonnelClass.Fields.Sex.ToString()].ToString(), tblPersonnel.Rows[i][Personnel.PersonnelClass.Fields.MelliCode.ToString()].ToString(), tblPersonnel.Rows[i][Personnel.PersonnelClass.Fields.Address.ToString()].ToString(), true);
                                }
                            }
                        }
                        finally
                        {
                            CheckUserPermission.FromApplication = false;
                        }
                    }

                    if (dbVersion <= 115) RunAnScript("EXEC UpdateSuppliersInStoreDetailDoc");

                    if (dbVersion <= 136) RunAnScript("UPDATE dbo.tblPriceProperties SET GroupID = '7d61679e-230a-4976-9440-05028ef2984e'");
                    if (dbVersion <= 136) RunAnScript("UPDATE dbo.tblProperties SET GroupID = '7d61679e-230a-4976-9440-05028ef2984e' WHERE PropertyID IN (SELECT PropertyID FROM tblPriceProperties)");
                    if (dbVersion <= 139) RunAnScript("EXEC FixOutlayAccounts");
                    if (dbVersion <= 139) RunAnScript("EXEC FixOutlayAccounts");
                    if (dbVersion <= 147) RunAnScript("UPDATE [dbo].[tblSaleSettings] SET [A4PrintLogo] = 'True', [A4PrintName] = 'True'");

                    if (dbVersion <= 163)
                    {
                        RunAnScript("INSERT INTO [dbo].[tblConMoeinAndPersonnel] SELECT * FROM[dbo].[tblConMoeinAndCS] WHERE [CSID] IN (SELECT csID FROM tblCS WHERE IsPersonel = 'True')");
                        RunAnScript("DELETE [dbo].[tblConMoeinAndCS] WHERE [CSID] IN (SELECT csID FROM tblCS WHERE IsPersonel = 'True')");
                    }
                    if (dbVersion <= 170) RunAnScript("UPDATE tblGoods SET GoodName = N'عدد ' WHERE GoodID = '" + BaseObjects.NumberClassID + "'");

                    // Runs on every update regardless of version, repeating the 62 gate's fix, so
                    // negative buy prices entered since then are also reset.
                    RunAnScript("UPDATE tblStoreEnterGoodDetailDocs SET BuyUnitPrice = 0 WHERE BuyUnitPrice < 0");
                }
                // These fixes run on every update, whatever the version. Values containing a minus
                // sign are set to 0 for two fixed properties, and each Persian digit in IPValue is
                // replaced by its ASCII digit, so ۱۲ becomes 12.
                RunAnScript("EXEC SetAllGroupLevel");
                RunAnScript("EXEC UPDATETransferAccountNames");
                RunAnScript("UPDATE tblInstanceValues SET IPValue = '0' WHERE PropertyID = 'b601a293-6101-4b4a-bb50-5b6509d30b7f' AND IPValue LIKE '-%'");
                RunAnScript("UPDATE dbo.tblInstanceValues SET IPValue = '0' WHERE PropertyID = 'b601a293-6101-4b4a-bb50-5b6509d30b7f' AND CHARINDEX('-', IPValue) > 0");
                RunAnScript("UPDATE dbo.tblInstanceValues SET IPValue = '0' WHERE PropertyID = '151b8620-6ee1-41d0-8792-261d53cbddf7' AND CHARINDEX('-', IPValue) > 0");
                RunAnScript("EXEC SetBuyAverage @GoodID = '" + Guid.Empty + "'");
                RunAnScript("UPDATE [dbo].[tblInstanceValues] SET [IPValue] = REPLACE([IPValue], N'۰', N'0')");
                RunAnScript("UPDATE [dbo].[tblInstanceValues] SET [IPValue] = REPLACE([IPValue], N'۱', N'1')");
                RunAnScript("UPDATE [dbo].[tblInstanceValues] SET [IPValue] = REPLACE([IPValue], N'۲', N'2')");
                RunAnScript("UPDATE [dbo].[tblInstanceValues] SET [IPValue] = REPLACE([IPValue], N'۳', N'3')");
                RunAnScript("UPDATE [dbo].[tblInstanceValues] SET [IPValue] = REPLACE([IPValue], N'۴', N'4')");
                RunAnScript("UPDATE [dbo].[tblInstanceValues] SET [IPValue] = REPLACE([IPValue], N'۵', N'5')");
                RunAnScript("UPDATE [dbo].[tblInstanceValues] SET [IPValue] = REPLACE([IPValue], N'۶', N'6')");
                RunAnScript("UPDATE [dbo].[tblInstanceValues] SET [IPValue] = REPLACE([IPValue], N'۷', N'7')");
                RunAnScript("UPDATE [dbo].[tblInstanceValues] SET [IPValue] = REPLACE([IPValue], N'۸', N'8')");
                RunAnScript("UPDATE [dbo].[tblInstanceValues] SET [IPValue] = REPLACE([IPValue], N'۹', N'9')");
                RunAnScript("EXEC SetBuyPricePropertyToLastBuy");
                try
                {
                    // The stock recount runs on a background thread and is not awaited, so it may
                    // still be running after the version is written and the completion message
                    // appears.
                    var threadCheckGoodCountInStore = new Thread(EnterGoodClass.CheckGoodCountInStoreAllGood);
                    if (threadCheckGoodCountInStore.ThreadState == ThreadState.Unstarted)
                    {
                        threadCheckGoodCountInStore.Start();
                    }
                }
                catch
                {
                }
                // The version is written last, so the gates above still see the old version while
                // they run. The central server is then updated with its own scripts.
                InsertVersion();
                UpdateDBCenterServer();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "UpdateDB", ex, true);
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
                // Being in finally, this completion message is shown even when an exception was
                // logged above.
                MyMessageBoxNamespace.MyMessageBox.Show("عملیات به روز رسانی بانک اطلاعاتی با موفقیت انجام شد", "به روز رسانی", MyMessageBoxNamespace.MyMessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Replays the central server's own table and procedure scripts with the same GO-splitting
        /// loop as UpdateDB. It returns early when the central server is disabled or does not
        /// answer its 1-second probe. The finally block still closes the progress form, and shows
        /// the message whenever the feature is enabled.
        /// </summary>
        public static void UpdateDBCenterServer()
        {
            try
            {
                if (!GlobalSettingsClass.IsConnectToCenterServer)
                {
                    return;
                }
                if (!CheckConnectionToCenterServer())
                {
                    return;
                }

                ValvoToUtilityClass.ShowProgressBarForm("در حال به روز رسانی بانک اطلاعاتی سرور مرکزی لطفا صبر کنید...");
                // This connection string has a 2-second timeout, separate from the 1-second probe
                // above.
                var sqlConn = new SqlConnection(ConnectionStringToCenterServer);
                var sp = Properties.Resources.ALLTableCenterServer;
                var sqlStatement = Properties.Resources.AllSPCenterServer;
                sqlStatement = sqlStatement.Replace("--with encryption", "with encryption");
                var scripts = new[]
                {
                    sp,
                    sqlStatement
                };
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                for (var j = 0; j < scripts.Length; j++)
                {
                    var cmd = string.Empty;
                    var sqlCommand2 = new SqlCommand(string.Empty, sqlConn);
                    scripts[j] += "\nGO";
                    try
                    {
                        var str = scripts[j].Split(new[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (var line in str)
                        {
                            if (line.ToUpperInvariant().Trim() == "GO")
                            {
                                try
                                {
                                    {
                                        sqlCommand2.CommandText = cmd;
                                        sqlCommand2.CommandTimeout = 999999999;
                                        sqlCommand2.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                finally
                                {
                                    cmd = string.Empty;
                                }
                                continue;
                            }

                            cmd = cmd + line + "\n";
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "UpdateDB", ex, true);
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
                if (GlobalSettingsClass.IsConnectToCenterServer)
                    MyMessageBoxNamespace.MyMessageBox.Show("عملیات به روز رسانی بانک اطلاعاتی سرور مرکزی با موفقیت انجام شد", "به روز رسانی", MyMessageBoxNamespace.MyMessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Attaches existing data files instead of restoring. Both DB\name.mdf and DB\name_log.ldf
        /// must exist under the startup folder, otherwise it returns false and CreateDB falls back
        /// to the blank backup. The paths are escaped into the AttachDB resource, and the name is
        /// substituted raw.
        /// </summary>
        public static bool AttachDB()
        {
            try
            {
                ValvoToUtilityClass.ShowProgressBarForm("در حال بارگذاری بانک اطلاعاتی لطفا صبر کنید...");
                var sqlConn = new SqlConnection(ConnectionStringMaster);
                string mdf = Application.StartupPath + "\\DB\\" + OtherTables.AccountYearClass.DBName + ".mdf";
                string ldf = Application.StartupPath + "\\DB\\" + OtherTables.AccountYearClass.DBName + "_log.ldf";
                if (!File.Exists(mdf) || !File.Exists(ldf))
                {
                    ValvoToUtilityClass.CloseProgressBarForm();
                    return false;
                }
                var sp = Properties.Resources.AttachDB;
                sp = sp.Replace("MDF", EscapeSqlLiteral(mdf));
                sp = sp.Replace("LDF", EscapeSqlLiteral(ldf));
                sp = sp.Replace("DBName", OtherTables.AccountYearClass.DBName);

                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();

                var cmd = string.Empty;
                var sqlCommand = new SqlCommand(string.Empty, sqlConn);
                sp += "\nGO";
                try
                {
                    var str = sp.Split(new[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (var line in str)
                    {
                        // Unlike UpdateDB, empty batches are skipped, and the first failing batch
                        // logs the error and returns false, so a partial attach reports failure.
                        if (line.ToUpperInvariant().Trim() == "GO")
                        {
                            try
                            {
                                if (cmd != string.Empty)
                                {
                                    sqlCommand.CommandText = cmd;
                                    sqlCommand.CommandTimeout = 999999999;
                                    sqlCommand.ExecuteNonQuery();
                                }
                            }
                            catch (Exception exSql)
                            {
                                ValvoToUtilityClass.CloseProgressBarForm();
                                LogExceptions.LogThis("DataBaseClass", "AttachDB", exSql, true);
                                return false;
                            }
                            finally
                            {
                                cmd = string.Empty;
                            }
                            continue;
                        }

                        cmd = cmd + line + "\n";
                    }
                }
                catch (Exception ex)
                {
                    ValvoToUtilityClass.CloseProgressBarForm();
                    LogExceptions.LogThis("DataBaseClass", "AttachDB", ex, true);
                    return false;
                }
                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();

                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "AttachDB", ex, true);
                ValvoToUtilityClass.CloseProgressBarForm();
                return false;
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        /// <summary>
        /// Reads Ver from the first row of tblVer. A value that does not parse gives 0, and no rows
        /// or any error give -1. So 0 means the value was unreadable and -1 means it could not be
        /// read at all, and both count as older than any positive application version.
        /// </summary>
        public static int GetDBVersion()
        {
            try
            {
                var sqlConn = new SqlConnection(ConnectionString);
                var sqlCommand = new SqlDataAdapter("SELECT Ver FROM tblVer", sqlConn);
                var dataTable = new DataTable();
                sqlCommand.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    int.TryParse(dataTable.Rows[0][0].ToString(), out var resultVer);
                    return resultVer;
                }
                return -1;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "GetDBVersion", ex, true);
                return -1;
            }
        }
        /// <summary>
        /// Returns the ID from the first row of tblVer, or Guid.Empty when there are no rows, the
        /// value does not parse, or the query fails. Errors are logged without showing a message.
        /// </summary>
        public static Guid GetVersionID()
        {
            try
            {
                var sqlConn = new SqlConnection(ConnectionString);
                var sqlCommand = new SqlDataAdapter("SELECT ID FROM tblVer", sqlConn);
                var dataTable = new DataTable();
                sqlCommand.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    Guid.TryParse(dataTable.Rows[0][0].ToString(), out var resultVerID);
                    return resultVerID;
                }
                return Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "GetVersionID", ex, false);
                return Guid.Empty;
            }
        }
        /// <summary>
        /// Sets ID on every row of tblVer; InsertVersion keeps that table to one row. A null id is
        /// stored as an empty string.
        /// </summary>
        public static void UpdateVersionID(string id)
        {
            try
            {
                var sqlConn = new SqlConnection(ConnectionString);
                var sqlCommand = new SqlCommand("UPDATE tblVer SET ID = @ID", sqlConn);
                sqlCommand.Parameters.AddWithValue("@ID", id ?? string.Empty);
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "UpdateVersionID", ex, false);
            }
        }

        /// <summary>
        /// Replaces the whole table with one row holding the application version. The delete and
        /// the insert are separate statements, so if the insert fails the table is left empty.
        /// GetDBVersion then returns -1, and the next CheckVersion runs a full update.
        /// </summary>
        public static void InsertVersion()
        {
            try
            {
                var sqlConn = new SqlConnection(ConnectionString);
                var sqlCommand = new SqlCommand("DELETE tblVer", sqlConn);
                var sqlCommand2 = new SqlCommand("INSERT INTO tblVer ([Ver]) VALUES ('" + ValvoToUtilityClass.ApplicationVersion + "')", sqlConn);
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                sqlCommand.ExecuteNonQuery();
                sqlCommand2.ExecuteNonQuery();
                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "InsertVersion", ex, true);
            }
        }

        /// <summary>
        /// Starts a one-off backup on a background thread. _inTime is set before the thread starts
        /// so that the thread's run uses the AutoBackupInTime name; the run clears the flag again.
        /// </summary>
        public static void GetAutoBackupInTime()
        {
            try
            {
                _inTime = true;
                var thGetAutoBackup2 = new Thread(GetAutoBackup2);
                if (thGetAutoBackup2.ThreadState == ThreadState.Unstarted)
                {
                    thGetAutoBackup2.Start();
                }
            }
            catch (Exception)
            {
            }
        }
        public static void GetAutoBackup2()
        {
            GetAutoBackup2(false);
        }
        private static bool _inTime;
        /// <summary>
        /// Asks the stored procedure GetAutoBackup to back up the year database under a path in the
        /// fixed folder on drive D. The name is AutoBackup_ or Stoktaking_ plus LastBKF + 1, except
        /// that a stored 5 maps to 1. Example: LastBKF 2 gives AutoBackup_3, and 5 gives
        /// AutoBackup_1. Every error is swallowed, so a failed backup leaves no trace here.
        /// </summary>
        public static void GetAutoBackup2(bool stockTaking)
        {
            try
            {
                var sqlConn = new SqlConnection(ConnectionString);
                string bkfFileName;
                if (_inTime)
                {
                    bkfFileName = "AutoBackupInTime";
                    _inTime = false;
                }
                else
                {
                    var lastBkf = GlobalSettingsClass.LastBKF;
                    if (lastBkf + 1 == 6)
                    {
                        lastBkf = 0;
                    }

                    if (!stockTaking)
                        bkfFileName = "AutoBackup_" + (lastBkf + 1);
                    else
                        bkfFileName = "Stoktaking_" + (lastBkf + 1);
                }

                if (!Directory.Exists("D:\\SelvabexDBBackup"))
                {
                    Directory.CreateDirectory("D:\\SelvabexDBBackup");
                }
                var sqlCommand = new SqlCommand();
                sqlCommand.Connection = sqlConn;
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "[dbo].[GetAutoBackup]";
                sqlCommand.CommandTimeout = 999999999;
                sqlCommand.Parameters.Add(new SqlParameter("Path", "D:\\SelvabexDBBackup\\" + OtherTables.AccountYearClass.DBName));
                sqlCommand.Parameters.Add(new SqlParameter("DBName", OtherTables.AccountYearClass.DBName));
                sqlCommand.Parameters.Add(new SqlParameter("BackupName", bkfFileName));

                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();
                // LastBKF is incremented after every successful run, in-time runs included. The
                // central-server backup below reads the new value: with LastBKF 2, the local file
                // is AutoBackup_3 and the central one CenterServerAutoBackup_4.
                GlobalSettingsClass.LastBKF++;
                if (GlobalSettingsClass.IsConnectToCenterServer && CheckConnectionToCenterServer())
                {
                    GetAutoBackupFromCenterServer();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows exceptions to the user; use the two-argument overload to log silently or to get
        /// the success flag.
        /// </summary>
        public static void RunAnScript(string script)
        {
            RunAnScript(script, true);
        }

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a T-SQL string literal: a'b becomes
        /// a''b. Null becomes empty. The result is only meaningful inside quotes.
        /// </summary>
        private static string EscapeSqlLiteral(string? value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Runs one batch on a new connection to the selected year database with a very long
        /// timeout. It returns false after logging when the batch fails. The script cannot contain
        /// GO separators, because it is sent as a single command.
        /// </summary>
        public static bool RunAnScript(string script, bool showException)
        {
            try
            {
                var sqlConn = new SqlConnection(ConnectionString);
                var sqlCommand = new SqlCommand(script, sqlConn);
                sqlCommand.CommandTimeout = 999999999;
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "RunAnScript", ex, showException);
                return false;
            }
        }

        /// <summary>
        /// Shrinks the selected year database through RunAnScript, so failures are logged and shown
        /// but not returned.
        /// </summary>
        public static void Shirink()
        {
            RunAnScript("DBCC SHRINKDATABASE(N'" + OtherTables.AccountYearClass.DBName + "' )");
        }
        /// <summary>
        /// Returns the first IPv4 unicast address of the first interface that is up and has one, in
        /// the order GetAllNetworkInterfaces gives. It returns an empty string when there is none.
        /// </summary>
        public static string GetServerIP()
        {
            foreach (var netInterface in from n in NetworkInterface.GetAllNetworkInterfaces()
                                         where n.OperationalStatus == OperationalStatus.Up
                                         select n)
            {
                foreach (var ipAddrInfo in from addrInfo in netInterface.GetIPProperties().UnicastAddresses
                                           where addrInfo.Address.AddressFamily == AddressFamily.InterNetwork
                                           select addrInfo)
                {
                    return ipAddrInfo.Address.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Treats this machine as the server when ServerIP begins with its name or with its first
        /// IPv4 address. If GetServerIP returns an empty string, StartsWith("") is true, so any
        /// non-null ServerIP counts as local.
        /// </summary>
        public static bool ISServer()
        {
            if (ServerIP != null && (ServerIP.StartsWith(Environment.MachineName) || ServerIP.StartsWith(GetServerIP())))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the first cell returned by the CheckBlankDBAddress procedure
        /// parses to 1. No rows, other values and errors all give false, and errors are also
        /// logged.
        /// </summary>
        public static bool CheckBlankDBAddress()
        {
            try
            {
                var sqlConn = new SqlConnection(ConnectionString);
                var sqlCommand = new SqlDataAdapter("EXEC CheckBlankDBAddress", sqlConn);
                var dataTable = new DataTable();
                sqlCommand.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    int.TryParse(dataTable.Rows[0][0].ToString(), out var result);
                    if (result == 1) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("DataBaseClass", "CheckBlankDBAddress", ex, true);
                return false;
            }
        }
        /// <summary>
        /// Connection string for a fixed central database, using the saved central address and
        /// password with a 2-second timeout.
        /// </summary>
        public static string? ConnectionStringToCenterServer
        {
            get
            {
                return "Data Source=" + GlobalSettingsClass.CenterServerAddress + ";DataBase=SelvabexCenterServer;Persist Security Info=True;User ID=sa;Password=" + GlobalSettingsClass.CenterServerPass + ";Connection Timeout= 2";
            }
        }

        /// <summary>
        /// Unlike the bool overload, this one does not check IsConnectToCenterServer, so callers
        /// that need the feature switch test it themselves, as UpdateDBCenterServer does.
        /// </summary>
        public static bool CheckConnectionToCenterServer()
        {
            return CheckConnectionToCenterServer(GlobalSettingsClass.CenterServerAddress, GlobalSettingsClass.CenterServerPass, false);
        }
        public static bool CheckConnectionToCenterServer(bool showMessage)
        {
            if (!GlobalSettingsClass.IsConnectToCenterServer)
                return false;
            return CheckConnectionToCenterServer(GlobalSettingsClass.CenterServerAddress, GlobalSettingsClass.CenterServerPass, showMessage);
        }
        /// <summary>
        /// Opens a connection with a 1-second timeout to test any address and password, not just
        /// the saved ones. The progress form and the success or error boxes appear only when
        /// showMessage is true, but the form is closed on every path.
        /// </summary>
        public static bool CheckConnectionToCenterServer(string address, string pass, bool showMessage = false)
        {
            try
            {
                if (showMessage)
                    ValvoToUtilityClass.ShowProgressBarForm("در حال اتصال به سرور مرکزی، لطفا صبر کنید...");
                var sqlConn = new SqlConnection("Data Source=" + address + ";DataBase=SelvabexCenterServer;Persist Security Info=True;User ID=sa;Password=" + pass + ";Connection Timeout= 1");
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                if (showMessage)
                    ValvoToUtilityClass.CloseProgressBarForm();
                if (showMessage)
                    MyMessageBoxNamespace.MyMessageBox.Show("ارتباط با موفقیت برقرار شد", "ارتباط با سرور مرکزی", MyMessageBoxNamespace.MyMessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                ValvoToUtilityClass.CloseProgressBarForm();
                if (showMessage)
                    MyMessageBoxNamespace.MyMessageBox.Show("ارتباط با سرور مرکزی برقرار نشد لطفا از درستی آدرس سرور وکلمه عبور اطمینان حاصل نمایید" + Environment.NewLine + ex.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                return false;
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }
        /// <summary>
        /// Requests a central-server backup named CenterServerAutoBackup_ plus LastBKF + 1, with a
        /// stored 5 mapping to 1 as in GetAutoBackup2. Only BackupName is passed. LastBKF is not
        /// incremented here, and errors are silently ignored.
        /// </summary>
        public static void GetAutoBackupFromCenterServer()
        {
            try
            {
                var sqlConn = new SqlConnection(ConnectionStringToCenterServer);
                var lastBkf = GlobalSettingsClass.LastBKF;
                if (lastBkf + 1 == 6)
                {
                    lastBkf = 0;
                }
                var bkfFileName = "CenterServerAutoBackup_" + (lastBkf + 1);

                if (!Directory.Exists("D:\\SelvabexDBBackup"))
                {
                    Directory.CreateDirectory("D:\\SelvabexDBBackup");
                }
                var sqlCommand = new SqlCommand();
                sqlCommand.Connection = sqlConn;
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "[dbo].[GetAutoBackup]";
                sqlCommand.CommandTimeout = 999999999;
                sqlCommand.Parameters.Add(new SqlParameter("BackupName", bkfFileName));

                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
