using System;
using System.Configuration;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;

namespace ValvoTo.Tests.Classes
{
    /// <summary>
    /// The program's settings (internal to ValvoTo) as its own code reads them. While it lives, ServerIP
    /// names this machine through named pipes, where no server listens either and which Mono refuses at once, so a
    /// call to master fails without the 20 s connection retries; the year database stays unselected (DBName null),
    /// so a year-database call fails at once too. Disposing restores both.
    /// </summary>
    public sealed class NoServer : IDisposable
    {
        public static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(DataBaseClass).Assembly
            .GetType("ValvoTo.Properties.Settings").GetProperty("Default").GetValue(null);

        private readonly object serverIP = Settings["ServerIP"];

        public NoServer()
        {
            Settings["ServerIP"] = "np:127.0.0.1";
            AccountYearClass.DBName = null;
        }

        public void Dispose()
        {
            Settings["ServerIP"] = serverIP;
            AccountYearClass.DBName = null;
        }
    }
}
