/*
 * Checks under NoServer how DataBaseClass builds its connection strings from the ServerIP setting
 * and AccountYearClass.DBName. It also checks that Restore and GetBackup return false and record
 * their error texts when no server is reachable.
 */
using System;
using System.IO;
using System.Linq;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using Xunit;

namespace ValvoTo.Tests.Classes
{
    /// <summary>The settings and resources at run time, seen through DataBaseClass, which uses them.</summary>
    public class PropertiesTests
    {
        [Fact]
        public void ConnectionStringsComeFromTheServerIPSettingAndTheAccountYear()
        {
            using (new NoServer())
            {
                NoServer.Settings["ServerIP"] = "127.0.0.1";
                // NoServer leaves DBName null, and with no year database chosen the year
                // connection string is empty.
                Assert.Equal(string.Empty, DataBaseClass.ConnectionString);

                AccountYearClass.DBName = "ValvoTo1403";
                // The timeout is set to 5 only around this read and then put back to 180; the
                // string is still expected to end with Connection Timeout=20.
                DataBaseClass.ConnectionTimeout = 5;
                string year = DataBaseClass.ConnectionString;
                DataBaseClass.ConnectionTimeout = 180;

                Assert.StartsWith("Data Source=127.0.0.1;DataBase=ValvoTo1403;", year);
                Assert.EndsWith(";Connection Timeout=20", year);
                // The master string takes the same host as the year string but names database
                // master.
                Assert.StartsWith("Data Source=127.0.0.1;DataBase=master;", DataBaseClass.ConnectionStringMaster);

                // "---" means no server chosen: without a ServerIP.txt beside the program, this machine's instance.
                NoServer.Settings["ServerIP"] = "---";
                Assert.Equal(Environment.MachineName + "\\ValvoTo", DataBaseClass.ServerIP);
            }
        }

        [Fact]
        public void BackupAndRestoreWithNoServerFailWithTheirMessages()
        {
            using (ProgramWindows windows = new ProgramWindows())
            using (new NoServer())
            {
                // A missing backup file gives exactly one message, the file-not-found text.
                Assert.False(DataBaseClass.Restore(Path.Combine(Path.GetTempPath(), "none.bak"), "ValvoTo1403", false, false, false));
                Assert.Equal("خطا: فایل پشتیبانی یافت نشد", windows.Messages.Single());

                Assert.False(DataBaseClass.GetBackup(@"D:\SelvabexDBBackup\x.bak"));
                // Last is read because the earlier restore message is still recorded, so this
                // call's message is at the end.
                Assert.StartsWith("خطا: تهیه نسخه پشتیبانی با خطا متوقف شد", windows.Messages.Last());
            }
        }
    }
}
