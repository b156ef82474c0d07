/*
 * Reads five good-coding settings, each stored as one column of tblGoodCodingSettings, through
 * static properties that load lazily. Each value is kept in a static nullable field until Reset
 * clears it. Each getter calls Load only while its field is null, parses the returned object's
 * text, and falls back to a default (false, or 1 for StartCode) when Load returns null. Save
 * writes all five values through a stored procedure and then calls Reset, so the next read of any
 * property queries the table again. The cached values are static and shared by every caller in the
 * process.
 */
using System;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Goods
{
    public class GoodCodingSettingsClass
    {
        private static string _className = "GoodCodingSettingsClass";

        /// <summary>
        /// Only the member names are used here. Load turns a member into the column name it
        /// selects, and Save turns it into the stored-procedure parameter name, so renaming a
        /// member changes both.
        /// </summary>
        public enum Fields
        {
            AutoCode = 1,
            WithGroup = 2,
            WithoutGroup = 3,
            StartCode = 4,
            AllowUserChange = 5,
        }

        /// <summary>
        /// Null means not loaded yet. Once the getter has run, the field keeps a value until Reset
        /// sets it back to null.
        /// </summary>
        private static bool?  _autoCode = null;
        public static bool AutoCode
        {
            get
            {
                if (_autoCode == null)
                {
                    object b = Load(GoodCodingSettingsClass.Fields.AutoCode);
                    // A bit column comes back as a boxed bool whose text, "True" or "False", is
                    // what TryParse reads. A NULL column comes back as DBNull, whose text is
                    // empty, so TryParse fails and false is cached. After a query error Load
                    // returns boxed false, which also caches false.
                    if (b != null)
                    {
                        bool a = false;
                        bool.TryParse(b.ToString(), out a);
                        _autoCode = a;
                    }
                }
                // Still null only when Load returned null, which happens when the table has no
                // rows or in design mode. The default is cached here as well, so later reads skip
                // the query.
                if (_autoCode == null)
                    _autoCode = false;
                return _autoCode.Value;
            }
        }

        private static bool? _withGroup = null;
        public static bool WithGroup
        {
            get
            {
                // Same load, parse and default sequence as AutoCode.
                if (_withGroup == null)
                {
                    object b = Load(GoodCodingSettingsClass.Fields.WithGroup);
                    if (b != null)
                    {
                        bool a = false;
                        bool.TryParse(b.ToString(), out a);
                        _withGroup = a;
                    }
                }
                if (_withGroup == null)
                    _withGroup = false;
                return _withGroup.Value;
            }
        }

        private static bool? _withoutGroup = null;
        public static bool WithoutGroup
        {
            get
            {
                // Same load, parse and default sequence as AutoCode.
                if (_withoutGroup == null)
                {
                    object b = Load(GoodCodingSettingsClass.Fields.WithoutGroup);
                    if (b != null)
                    {
                        bool a = false;
                        bool.TryParse(b.ToString(), out a);
                        _withoutGroup = a;
                    }
                }
                if (_withoutGroup == null)
                    _withoutGroup = false;
                return _withoutGroup.Value;
            }
        }

        private static long? _startCode = null;
        public static long StartCode
        {
            get
            {
                if (_startCode == null)
                {
                    object b = Load(GoodCodingSettingsClass.Fields.StartCode);
                    if (b != null)
                    {
                        // TryParse writes 0 to a whenever the text is not a whole number. A NULL
                        // column (empty text) or the boxed false that Load returns after an error
                        // therefore caches 0, not 1. Stored text "1000" caches 1000.
                        long a = 1;
                        long.TryParse(b.ToString(), out a);
                        _startCode = a;
                    }
                }
                // The default of 1 applies only when Load returned null, meaning no row or design
                // mode.
                if (_startCode == null)
                    _startCode = 1;
                return _startCode.Value;
            }
        }

        private static bool? _allowUserChange = null;
        public static bool AllowUserChange
        {
            get
            {
                // Same load, parse and default sequence as AutoCode.
                if (_allowUserChange == null)
                {
                    object b = Load(GoodCodingSettingsClass.Fields.AllowUserChange);
                    if (b != null)
                    {
                        bool a = false;
                        bool.TryParse(b.ToString(), out a);
                        _allowUserChange = a;
                    }
                }
                if (_allowUserChange == null)
                    _allowUserChange = false;
                return _allowUserChange.Value;
            }
        }


        /// <summary>
        /// Writes all five settings in one stored-procedure call. Returns true only after the
        /// command has run. Any exception is logged and false is returned, and in that case the
        /// cached values stay as they were.
        /// </summary>
        public static bool Save(bool autoCode , bool withGroup , bool withoutGroup , long startCode , bool allowUserChange )
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand()
                {
                    Connection = sqlConnection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = "[dbo].[SaveGoodCodingSettings]",
                };

                sqlCommand.Parameters.Add(new SqlParameter(GoodCodingSettingsClass.Fields.AutoCode.ToString(), autoCode));
                sqlCommand.Parameters.Add(new SqlParameter(GoodCodingSettingsClass.Fields.WithGroup.ToString(), withGroup));
                sqlCommand.Parameters.Add(new SqlParameter(GoodCodingSettingsClass.Fields.WithoutGroup.ToString(), withoutGroup));
                sqlCommand.Parameters.Add(new SqlParameter(GoodCodingSettingsClass.Fields.StartCode.ToString(), startCode));
                sqlCommand.Parameters.Add(new SqlParameter(GoodCodingSettingsClass.Fields.AllowUserChange.ToString(), allowUserChange));


                if (sqlConnection.State != System.Data.ConnectionState.Open)
                    sqlConnection.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                    sqlConnection.Close();

                // Clearing the cache after a successful write makes every property re-read the
                // table, so the next reads return the values just saved.
                Reset();

                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(GoodCodingSettingsClass._className, "Save", ex, true);
                return false;
            }
        }


        /// <summary>
        /// Returns the first column of the first row of tblGoodCodingSettings for the given field,
        /// or null in design mode or when the table is empty. The column name is the enum member's
        /// name, so every member must match a column of that name.
        /// </summary>
        private static object Load(GoodCodingSettingsClass.Fields field)
        {
            try
            {
                if (ValvoTo.Classes.Global.ValvoToUtilityClass.DesighnMode)
                    return null;

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand("SELECT [" + field.ToString() + "] FROM tblGoodCodingSettings", sqlConnection);

                if (sqlConnection.State != System.Data.ConnectionState.Open)
                    sqlConnection.Open();
                object dataSetValue = sqlCommand.ExecuteScalar();
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                    sqlConnection.Close();

                return dataSetValue;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(GoodCodingSettingsClass._className, "Load", ex, true);
                // Failures return boxed false, not null. The bool getters then cache false, and
                // StartCode caches 0.
                return false;
            }
        }


        /// <summary>
        /// Clears all five cached values, so the next read of each property loads it from the table
        /// again.
        /// </summary>
        public static void Reset()
        {
            _autoCode = null;
            _withGroup = null;
            _withoutGroup = null;
            _startCode = null;
            _allowUserChange = null;
        }
    }
}
