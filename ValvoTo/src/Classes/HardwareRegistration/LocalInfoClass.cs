/*
 * Crystal Reports ICachedReport component that creates new LabelCR4530 report instances on
 * request, marking them cacheable under CachedReportConstants.DEFAULT_TIMEOUT and not sharing
 * database logon info. All three settings are hidden from the property grid and designer
 * serialization.
 */
using System;
using System.IO;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.HardwareRegistration
{
    public class LocalInfoClass
    {
        /// <summary>
        /// GetTable and Save both read and write this one path, built from the executable's folder.
        /// </summary>
        private static readonly string _fileAddress = Application.StartupPath + @"\" + "CrystalDecisionReport.dll";

        /// <summary>
        /// This cache is shared by GetTable and Save. It starts with no columns, which GetTable
        /// treats as not yet loaded.
        /// </summary>
        private static DataTable _dtlst = new DataTable();
        /// <summary>
        /// Returns null in design mode and on any I/O or deserialization error. That includes a
        /// missing file when allowCreate is false, which leaves the cache empty, so the next call
        /// tries the file again.
        /// </summary>
        public static DataTable GetTable(bool allowCreate)
        {
            #region Desighn Mode
            if (ValvoToUtilityClass.DesighnMode) return null;
            #endregion
            #region  return _dtlst
            // A table with at least one column counts as loaded, so after one successful read the
            // file is not opened again by this method.
            if (_dtlst != null && _dtlst.Columns.Count > 0) return _dtlst;
            #endregion
            #region main
            Stream fstream = null;
            try
            {
                if (allowCreate && !File.Exists(_fileAddress))
                {
                    BinaryFormatter bformatter = new BinaryFormatter();
                    LocalInfo ret = new LocalInfo();
                    _dtlst = new DataTable();
                    _dtlst.Columns.Add("Minute", typeof(int));
                    _dtlst.Columns.Add("Date", typeof(string));
                    _dtlst.Columns.Add("pData", typeof(string));
                    DataRow r = _dtlst.NewRow();
                    r["Minute"] = 0;
                    // Month and day are padded to two digits, so the text is the year followed by
                    // four digits; month 3 and day 5 end in "0305".
                    r["Date"] = DateTime.Now.Year + DateTime.Now.Month.ToString().PadLeft(2, '0') +
                                DateTime.Now.Day.ToString().PadLeft(2, '0');
                    r["pData"] = "21111111";
                    _dtlst.Rows.Add(r);
                    ret.dtlst.RemotingFormat = SerializationFormat.Binary;
                    fstream = File.Open(_fileAddress, FileMode.OpenOrCreate);
                    // The first write stores a fresh LocalInfo whose own table is empty. The
                    // seeded row reaches the file only through the Save call that follows.
                    bformatter.Serialize(fstream, ret);
                    // The stream has to be closed here because Save opens the same file again.
                    fstream.Close();
                    Save();
                }
                // On both the new-file and existing-file paths the cache is filled from what the
                // file holds.
                BinaryFormatter bFormatter = new BinaryFormatter();
                fstream = File.Open(_fileAddress, FileMode.Open);
                _dtlst = ((LocalInfo)bFormatter.Deserialize(fstream)).dtlst;
                fstream.Close();
                return _dtlst;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // This runs when an exception leaves the stream open. Closing a stream that is
                // already closed has no further effect.
                if (fstream != null) fstream.Close();
            }
            #endregion
        }
        /// <summary>
        /// Returns false instead of throwing on any error. It relies on _dtlst already holding the
        /// table to store.
        /// </summary>
        public static bool Save()
        {
            Stream fstream = null;
            try
            {
                BinaryFormatter bformatter = new BinaryFormatter();

                fstream = File.Open(_fileAddress, FileMode.OpenOrCreate);
                LocalInfo ret = new LocalInfo();
                // The wrapper gets the cached table itself, so the RemotingFormat change on the
                // next line also applies to _dtlst.
                ret.dtlst = _dtlst;
                ret.dtlst.RemotingFormat = SerializationFormat.Binary;
                bformatter.Serialize(fstream, ret);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fstream != null) fstream.Close();
            }
        }
    }
    /// <summary>
    /// Serializable wrapper holding the table. Every file written by GetTable and Save contains
    /// exactly one instance of it.
    /// </summary>
    [Serializable]
    public class LocalInfo
    {
        public DataTable dtlst = new DataTable("dtlst");
    }
}
