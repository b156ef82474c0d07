/*
 * Keeps a list of named values, reached through the static Items instance, alongside static
 * helpers that export a Janus GridEX to an .xls file, map Persian letter forms, check an admin
 * user name and format an exception. Every name lookup goes through IndexOf, a linear
 * case-insensitive scan, so Add, Contains, Remove, GetValue, SetValue and both indexers follow its
 * rules on casing and null names. Add inserts or overwrites an entry, while SetValue and the
 * indexer setters only change entries that already exist. IsAdminUser reads the "Username" entry
 * from Items, so that name must be added first.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.IO;
using System.Data;
using Janus.Windows.GridEX.Export;

namespace ExtendedGridEX.Classes
{
    public class Global
    {
        /// <summary>
        /// Single shared instance returned by Items; the public constructor still allows separate,
        /// unshared lists.
        /// </summary>
        private static Global m_GloblItems = new Global();
        /// <summary>
        /// Every method here stores GlobalItem objects, and lookups cast each element back to
        /// GlobalItem.
        /// </summary>
        protected System.Collections.ArrayList m_Items;

        public Global()
        {
            m_Items = new System.Collections.ArrayList();
        }

        public int Count
        {
            get
            {
                return m_Items.Count;
            }
        }

        /// <summary>
        /// این متد به منظور برون ریزی گرید به فایل اکسل بر روی سیستم کاربر می با شد
        /// </summary>
        /// <param name="filename">نام فایل مورد نظر</param>
        /// <param name="gridEXMain">گریدی که باید در فایل اکسل برون بری شود</param>
        public static void export2xls(String filename, GridEX gridEXMain)
        {
            // Holds a copy of a DataTable or DataView's table so the grid can be rebound after
            // export. Any other source type is kept as it is, and the grid is rebound to it.
            object dataSource = gridEXMain.DataSource;
            // if data is loading, do not try to export
            if (gridEXMain.DataSource == null || gridEXMain.RecordCount == 0)
                return;

            //keep the datasource
            if (gridEXMain.DataSource is DataTable)
                dataSource = ((DataTable)gridEXMain.DataSource).Copy();
            else if (gridEXMain.DataSource is DataView)
                dataSource = ((DataView)gridEXMain.DataSource).Table.Copy();

            //delete summary rows
            GridEXRow[] dataRows = gridEXMain.GetDataRows();
            // A displayed row is kept if it equals, by ==, some row from GetDataRows; other Record
            // rows are deleted before export, and the copied data source restores them afterwards.
            foreach (GridEXRow rowX in gridEXMain.GetRows())
            {
                bool delete = true;
                foreach (GridEXRow rowData in dataRows)
                    if (rowX == rowData)
                    {
                        delete = false;
                        break;
                    }
                if (delete && rowX.RowType == RowType.Record)
                    rowX.Delete();
            }

            // export in an XLS workbook
            SaveFileDialog saveFileDialog = new SaveFileDialog();  //Create save file dialog
            saveFileDialog.Filter = "Excel File {*.xls}|*.xls";  //Define file extension
            // The default name gets ".xls" appended, so callers pass the name without its
            // extension.
            saveFileDialog.FileName = filename + ".xls";  //Set the default filename
            saveFileDialog.InitialDirectory = Application.StartupPath;


            // A cancelled dialog skips the export, but the data source is still restored below.
            if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != string.Empty)
            {
                GridEXExporter gridEXExporter1 = new GridEXExporter();//create a exporter
                gridEXExporter1.GridEX = gridEXMain;//set the source grid

                // FileMode.Create overwrites an existing file of the same name.
                Stream exportStream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.ReadWrite);
                gridEXMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False; //حذف سطر مجموع

                gridEXExporter1.Export(exportStream);
                exportStream.Close();
            }

            // restore the datasource
            gridEXMain.DataSource = dataSource;

            // cause re-loading the data
            gridEXMain.Refresh();
        }

        /// <summary>
        /// Returns the first position whose name matches ignoring case, or -1. The name must not be
        /// null, because ToLower on null throws NullReferenceException.
        /// </summary>
        public int IndexOf(string name)
        {
            string lowerName = name.ToLower();
            for (int i = 0; i < Count; ++i)
            {
                if (((GlobalItem)m_Items[i]).Name.ToLower() == lowerName)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Upsert: for an existing name only the value is replaced and the stored name keeps its
        /// casing; otherwise a copy of the item is appended. Example: Add("User", 1) then
        /// Add("user", 2) returns 0 both times, and entry 0 holds "User" with value 2.
        /// </summary>
        public int Add(GlobalItem item)
        {
            int index = IndexOf(item.Name);
            if (index >= 0)
                ((GlobalItem)m_Items[index]).Value = item.Value;
            else
                index = m_Items.Add(new GlobalItem(item));

            return index;
        }

        public int Add(string name, object value)
        {
            int index = IndexOf(name);
            if (index >= 0)
                ((GlobalItem)m_Items[index]).Value = value;
            else
                index = m_Items.Add(new GlobalItem(name, value));

            return index;
        }

        /// <summary>
        /// Adds a name with a null value but leaves the value of an existing name unchanged.
        /// </summary>
        public int Add(string name)
        {
            int index = IndexOf(name);
            if (index < 0)
                index = m_Items.Add(new GlobalItem(name));

            return index;
        }

        public bool Contains(string name)
        {
            if (IndexOf(name) >= 0)
                return true;

            return false;
        }

        public void Clear()
        {
            m_Items.Clear();
        }

        public void Remove(string name)
        {
            int index = IndexOf(name);
            if (index >= 0)
                m_Items.RemoveAt(index);
        }

        /// <summary>
        /// Out-of-range indexes are ignored, unlike RemoveRange, where ArrayList throws on a bad
        /// range.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index >= 0 && index < Count)
                m_Items.RemoveAt(index);
        }

        public void RemoveRange(int index, int count)
        {
            m_Items.RemoveRange(index, count);
        }

        public GlobalItem GetValue(int index)
        {
            if (index >= 0 && index < Count)
                return (GlobalItem)m_Items[index];

            return null;
        }

        /// <summary>
        /// Returns null both for a missing name and for a stored null, so Contains is needed to
        /// tell the two apart.
        /// </summary>
        public object GetValue(string name)
        {
            int index = IndexOf(name);
            if (index >= 0)
                return ((GlobalItem)m_Items[index]).Value;

            return null;
        }

        /// <summary>
        /// Replaces the entry only if no other entry has the new name, so names stay unique.
        /// Example: with entries "A" and "B", SetValue(0, item named "b") finds index 1, which is
        /// not 0, and nothing changes.
        /// </summary>
        public void SetValue(int index, GlobalItem item)
        {
            if (index < 0 || index >= Count)
                return;

            int nIndex = IndexOf(item.Name);
            if (nIndex < 0 || nIndex == index)
                m_Items[index] = new GlobalItem(item);
        }

        /// <summary>
        /// A missing name is ignored, so Items["X"] = 5 has no effect unless "X" was added first.
        /// </summary>
        public void SetValue(string name, object value)
        {
            int index = IndexOf(name);
            if (index >= 0)
                ((GlobalItem)m_Items[index]).Value = value;
        }

        public object this[string name]
        {
            get
            {
                return GetValue(name);
            }
            set
            {
                SetValue(name, value);
            }
        }

        public GlobalItem this[int index]
        {
            get
            {
                return GetValue(index);
            }
            set
            {
                SetValue(index, value);
            }
        }

        public static Global Items
        {
            get { return m_GloblItems; }
        }

        /// <summary>
        /// False when "Username" is absent; otherwise true only for a case-insensitive match with
        /// either of the two literals.
        /// </summary>
        public static bool IsAdminUser
        {
            get
            {
                bool isadmin = false;
                if (Items["Username"] != null)
                {
                    if ((Items["Username"].ToString().ToLower() == "admin") || (Items["Username"].ToString().ToLower() == "ناظر"))
                    {
                        isadmin = true;
                    }

                    else
                    {

                        isadmin = false;
                    }
                }

                return isadmin;
            }
        }

        /// <summary>
        /// این متد به منظور تبدیل کاراکتر های فارسی مایکروسافت به حالت استاندارد می با شد
        /// </summary>
        /// <param name="myString"></param>
        /// <returns></returns>
        public static string ConvertToWin2K(string myString)
        {
            // Both yeh forms, including hamza-yeh, become the form on the right; kaf is unified,
            // and left-to-right marks (U+200E) turn into spaces.
            myString = myString.Replace("ي", "ی");
            myString = myString.Replace("ك", "ک");
            myString = myString.Replace("\u200E", " ");
            myString = myString.Replace("ئ", "ی");

            return myString;
        }

        public static string ConvertToWinXP(string myString)
        {

            // This maps yeh in the opposite direction to ConvertToWin2K, while kaf and the U+200E
            // mark are mapped the same way in both methods.
            myString = myString.Replace("ی", "ي");
            myString = myString.Replace("ك", "ک");
            myString = myString.Replace("\u200E", " ");
            myString = myString.Replace("ئ", "ي");

            return myString;
        }

        /// <summary>
        /// Builds three labelled sections separated by blank lines; a null TargetSite adds nothing,
        /// and a null ex throws.
        /// </summary>
        public static string GetFullMessageOfException(Exception ex)
        {
            string strResult = "";
            strResult += "Message:" + "\r\n";
            strResult += ex.Message + "\r\n" + "\r\n";
            strResult += "Source:" + "\r\n";
            strResult += ex.Source + "\r\n" + "\r\n";
            strResult += "TargetSite:" + "\r\n";
            strResult += ex.TargetSite;
            return strResult;
        }
    }
}
