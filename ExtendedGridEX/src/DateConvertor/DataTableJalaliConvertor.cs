/*
 * Rewrites date values inside DataTables and DataSets as Jalali text produced by JalaliConvertor,
 * working in place on the objects passed in. ConvertDateTimeCells replaces each DateTime-typed
 * column with a string column of the same name that holds the converted text. ConvertStringCells
 * instead scans the cells of non-DateTime columns for text with exactly two slashes that parses as
 * a date inside an inclusive range, and overwrites those cells. Each DataSet overload loops over
 * its tables and hands each one to the matching DataTable overload. The overloads without a range
 * read the static bounds, which are shared by every caller.
 */
using System;
using System.Collections;
using System.Data;

namespace DateConvertor
{
    public static class DataTableJalaliConvertor
    {
        #region : Variables ==:

        /// <summary>
        /// Convert.ToDateTime parses these defaults with the current culture when the class is
        /// first used.
        /// </summary>
        private static DateTime maximumDateTimeAccepted = Convert.ToDateTime("2200/01/01");
        private static DateTime minimumDateTimeAccepted = Convert.ToDateTime("1800/01/01");

        #endregion Variables

        #region : Properties ==:

        /// <summary>
        /// Setting this moves the upper bound for every later call of the ConvertStringCells
        /// overloads that take no explicit range.
        /// </summary>
        public static DateTime MaximumDateTimeAccepted
        {
            get
            {
                return maximumDateTimeAccepted;
            }
            set
            {
                maximumDateTimeAccepted = value;
            }
        }

        public static DateTime MinimumDateTimeAccepted
        {
            get
            {
                return minimumDateTimeAccepted;
            }
            set
            {
                minimumDateTimeAccepted = value;
            }
        }

        #endregion Properties

        #region : Functions ==:

        /// <summary>
        /// A null DataSet or one with no tables is left alone; the ref parameter itself is never
        /// reassigned.
        /// </summary>
        public static void ConvertDateTimeCells(ref DataSet dataSet, bool showTime)
        {
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                for (int i = 0; i < dataSet.Tables.Count; i++)
                {
                    DataTable dataTable = dataSet.Tables[i];
                    ConvertDateTimeCells(ref dataTable, showTime);
                }
            }
        }

        /// <summary>
        /// Collects the DateTime columns and adds a "P"-prefixed string column for each. It fills
        /// the new columns row by row, then drops each original and renames its replacement to the
        /// original name. Replacement columns are appended, so converted columns end up after all
        /// other columns. Adding throws if the table already has a column named "P" plus a date
        /// column's name.
        /// </summary>
        public static void ConvertDateTimeCells(ref DataTable dataTable, bool showTime)
        {
            if (dataTable != null && dataTable.Columns.Count > 0 && dataTable.Rows != null && dataTable.Rows.Count > 0)
            {
                // Works from a separate list because the table's column collection is changed
                // below, and changing a collection while enumerating it throws.
                IList dateTimeColumns = new ArrayList();
                foreach (DataColumn column in dataTable.Columns)
                {
                    if (column.DataType == typeof(DateTime))
                    {
                        dateTimeColumns.Add(column);
                    }
                }
                if (dateTimeColumns.Count > 0)
                {
                    IList persianDateTimeColumns = new ArrayList();
                    foreach (DataColumn column in dateTimeColumns)
                    {
                        DataColumn persianDateTimeColumn = new DataColumn("P" + column.ColumnName, typeof(string));
                        dataTable.Columns.Add(persianDateTimeColumn);
                        persianDateTimeColumns.Add(persianDateTimeColumn);
                    }
                    foreach (DataRow row in dataTable.Rows)
                    {
                        foreach (DataColumn column in dateTimeColumns)
                        {
                            // The value goes through text and is parsed again. A DBNull cell gives
                            // an empty string, which fails to parse, so its new cell stays empty.
                            if (DateTime.TryParse(row[column].ToString(), out DateTime date))
                            {
                                string text = JalaliConvertor.ToString(date);
                                // Keeps only the first ten characters, which is the date part when
                                // the text starts with a yyyy/MM/dd date; for example, "1402/05/17
                                // 14:30:00" becomes "1402/05/17".
                                if (!showTime && text.Length > 10)
                                {
                                    text = text.Remove(10);
                                }
                                row["P" + column.ColumnName] = text;
                            }
                        }
                    }
                    // The original must be removed before the rename, otherwise the new column
                    // would be renamed to a name still in use.
                    foreach (DataColumn column in dateTimeColumns)
                    {
                        string name = column.ColumnName;
                        string newName = "P" + name;
                        dataTable.Columns.Remove(column);
                        dataTable.Columns[newName].ColumnName = name;
                    }
                }
            }
        }

        public static void ConvertDateTimeCells(ref DataSet dataSet, string formatString)
        {
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                for (int i = 0; i < dataSet.Tables.Count; i++)
                {
                    DataTable dataTable = dataSet.Tables[i];
                    ConvertDateTimeCells(ref dataTable, formatString);
                }
            }
        }

        /// <summary>
        /// Same column swap as the showTime overload, except each value is passed through
        /// JalaliConvertor.ToString with formatString and no text is trimmed.
        /// </summary>
        public static void ConvertDateTimeCells(ref DataTable dataTable, string formatString)
        {
            if (dataTable != null && dataTable.Columns.Count > 0 && dataTable.Rows != null && dataTable.Rows.Count > 0)
            {
                IList dateTimeColumns = new ArrayList();
                foreach (DataColumn column in dataTable.Columns)
                {
                    if (column.DataType == typeof(DateTime))
                    {
                        dateTimeColumns.Add(column);
                    }
                }
                if (dateTimeColumns.Count > 0)
                {
                    IList persianDateTimeColumns = new ArrayList();
                    foreach (DataColumn column in dateTimeColumns)
                    {
                        DataColumn persianDateTimeColumn = new DataColumn("P" + column.ColumnName, typeof(string));
                        dataTable.Columns.Add(persianDateTimeColumn);
                        persianDateTimeColumns.Add(persianDateTimeColumn);
                    }
                    foreach (DataRow row in dataTable.Rows)
                    {
                        foreach (DataColumn column in dateTimeColumns)
                        {
                            if (DateTime.TryParse(row[column].ToString(), out DateTime date))
                            {
                                row["P" + column.ColumnName] = JalaliConvertor.ToString(date, formatString);
                            }
                        }
                    }
                    foreach (DataColumn column in dateTimeColumns)
                    {
                        string name = column.ColumnName;
                        string newName = "P" + name;
                        dataTable.Columns.Remove(column);
                        dataTable.Columns[newName].ColumnName = name;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the current static bounds, 1800/01/01 to 2200/01/01 unless changed.
        /// </summary>
        public static void ConvertStringCells(ref DataSet dataSet)
        {
            ConvertStringCells(ref dataSet, minimumDateTimeAccepted, maximumDateTimeAccepted);
        }

        public static void ConvertStringCells(ref DataTable dataTable)
        {
            ConvertStringCells(ref dataTable, minimumDateTimeAccepted, maximumDateTimeAccepted);
        }

        public static void ConvertStringCells(ref DataSet dataSet, string formatString)
        {
            ConvertStringCells(ref dataSet, minimumDateTimeAccepted, maximumDateTimeAccepted, formatString);
        }

        public static void ConvertStringCells(ref DataTable dataTable, string formatString)
        {
            ConvertStringCells(ref dataTable, minimumDateTimeAccepted, maximumDateTimeAccepted, formatString);
        }

        public static void ConvertStringCells(ref DataSet dataSet, DateTime minimumDTAccepted, DateTime maximumDTAccepted)
        {
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                for (int i = 0; i < dataSet.Tables.Count; i++)
                {
                    DataTable dataTable = dataSet.Tables[i];
                    ConvertStringCells(ref dataTable, minimumDTAccepted, maximumDTAccepted);
                }
            }
        }

        /// <summary>
        /// Unlike ConvertDateTimeCells, this leaves the column layout alone and writes the
        /// converted text back into the same cell.
        /// </summary>
        public static void ConvertStringCells(ref DataTable dataTable, DateTime minimumDTAccepted, DateTime maximumDTAccepted)
        {
            if (dataTable != null && dataTable.Columns.Count > 0 && dataTable.Rows != null && dataTable.Rows.Count > 0)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        // Every column but DateTime columns is scanned, not just string columns, so
                        // any value whose ToString has two slashes is also tried. Writing text back
                        // into a column that is not a string column may fail or be converted back.
                        if (column.DataType == typeof(DateTime))
                        {
                            continue;
                        }
                        // A DBNull cell becomes an empty string here and is rejected by
                        // IsDateTimeFormatString.
                        string cellValue = row[column].ToString();
                        if (IsDateTimeFormatString(cellValue))
                        {
                            if (DateTime.TryParse(cellValue, out DateTime date))
                            {
                                // Both bounds are inclusive. Text such as "1401/05/17" parses as
                                // year 1401, which falls below the default minimum, so it stays as
                                // it is. "2023/08/08" passes the check and is replaced.
                                if (date >= minimumDTAccepted && date <= maximumDTAccepted)
                                {
                                    // The cell text is parsed a second time with
                                    // Convert.ToDateTime. This uses the same current culture as
                                    // TryParse, so it yields the same date.
                                    row[column] = JalaliConvertor.ToString(Convert.ToDateTime(cellValue));
                                }
                            }
                        }
                    }
                }
            }
        }

        public static void ConvertStringCells(ref DataSet dataSet, DateTime minimumDTAccepted, DateTime maximumDTAccepted, string formatString)
        {
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                for (int i = 0; i < dataSet.Tables.Count; i++)
                {
                    DataTable dataTable = dataSet.Tables[i];
                    ConvertStringCells(ref dataTable, minimumDTAccepted, maximumDTAccepted, formatString);
                }
            }
        }

        /// <summary>
        /// Same scan and range check as the overload above, but the replacement text uses
        /// formatString.
        /// </summary>
        public static void ConvertStringCells(ref DataTable dataTable, DateTime minimumDTAccepted, DateTime maximumDTAccepted, string formatString)
        {
            if (dataTable != null && dataTable.Columns.Count > 0 && dataTable.Rows != null && dataTable.Rows.Count > 0)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        if (column.DataType == typeof(DateTime))
                        {
                            continue;
                        }
                        string cellValue = row[column].ToString();
                        if (IsDateTimeFormatString(cellValue))
                        {
                            if (DateTime.TryParse(cellValue, out DateTime date))
                            {
                                if (date >= minimumDTAccepted && date <= maximumDTAccepted)
                                {
                                    row[column] = JalaliConvertor.ToString(Convert.ToDateTime(cellValue), formatString);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only for non-blank text that splits on '/' into exactly three parts, meaning
        /// exactly two slashes. "2023/08/08 10:00" passes, while "12/05" and "1/2/3/4" do not. Text
        /// like "a/b/c" passes here and is rejected later by TryParse.
        /// </summary>
        private static bool IsDateTimeFormatString(string cellValue)
        {
            if (cellValue != null && cellValue.Trim() != string.Empty && cellValue.Contains("/") && cellValue.Split(new[] { '/' }).Length == 3)
            {
                return true;
            }
            return false;
        }

        #endregion Functions
    }
}
