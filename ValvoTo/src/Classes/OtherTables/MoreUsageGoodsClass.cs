/*
 * Maintains a quick-pick list of at most 100 goods, stored as a binary-serialized DataTable in a
 * file beside the executable and cached in a static field. GetTable loads the table, creating the
 * file with an empty schema when it is missing, and sorts the cache by good name. Add, EditGood,
 * EditGroup and Delete change rows in that cache. Save checks the user's update permission before
 * rewriting the file. SyncWithDB reloads the cache and rebuilds each row from current good data
 * while CheckUserPermission.FromApplication is set, then saves.
 */
#region

using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using MyMessageBoxNamespace;

#endregion

// ReSharper disable once CheckNamespace
namespace ValvoTo.Classes.OtherTables
{
    public class MoreUsageGoodsClass
    {
        public enum Fields
        {
            GroupID,
            GoodID,
            GoodName,
            GroupName,
            Tree,
            Image
        }

        /// <summary>
        /// BinaryFormatter writes this wrapper's type and field name into the file, so renaming
        /// either stops existing files from deserializing.
        /// </summary>
        [Serializable]
        public class MoreGoodsUseTable
        {
            public DataTable GoodsTable = new DataTable("GoodsTable");
        }

        private static readonly string _className = ClassesNameEnum.MoreUseGoodsClass.ToString();


        private const string _sectionName = "انتخاب سریع کالا";
        private static readonly string FilePath = Application.StartupPath + "\\GoodsTable.dll";
        private static DataTable _moreGoodsTable;

        public static DataTable GetTable()
        {
            // In design mode there is no table, and every caller below checks for null.
            if (ValvoToUtilityClass.DesighnMode)
                return null;

            if (_moreGoodsTable != null)
                return _moreGoodsTable;
            Stream stream = null;
            try
            {
                // A missing file is first written with an empty six-column table, and then Save
                // rewrites it; the file exists even if Save is refused.
                if (!File.Exists(FilePath))
                {
                    var bf = new BinaryFormatter();
                    var tables = new MoreGoodsUseTable();

                    _moreGoodsTable = new DataTable();
                    _moreGoodsTable.Columns.Add(Fields.GroupID.ToString(), typeof(Guid));
                    _moreGoodsTable.Columns.Add(Fields.GoodID.ToString(), typeof(Guid));
                    _moreGoodsTable.Columns.Add(Fields.GroupName.ToString(), typeof(string));
                    _moreGoodsTable.Columns.Add(Fields.GoodName.ToString(), typeof(string));
                    _moreGoodsTable.Columns.Add(Fields.Tree.ToString(), typeof(string));
                    _moreGoodsTable.Columns.Add(Fields.Image.ToString(), typeof(string));

                    tables.GoodsTable = _moreGoodsTable;
                    // Binary remoting format makes the DataTable serialize its contents in binary
                    // rather than as XML.
                    tables.GoodsTable.RemotingFormat = SerializationFormat.Binary;
                    stream = File.Open(FilePath, FileMode.OpenOrCreate);
                    bf.Serialize(stream, tables);
                    stream.Close();

                    Save();
                }


                // A failed read is ignored, leaving the freshly built empty table when the file
                // was just created, or null otherwise, in which case GetTable returns null.
                try
                {
                    var bf = new BinaryFormatter();
                    stream = File.Open(FilePath, FileMode.Open);
                    _moreGoodsTable = ((MoreGoodsUseTable)bf.Deserialize(stream)).GoodsTable;
                    stream.Close();
                }
                catch
                {
                    // ignored
                }

                if (_moreGoodsTable != null && _moreGoodsTable.Rows.Count > 0)
                {
                    // An empty filter with a GoodName sort returns every row in name order;
                    // copying them into a clone makes the cache itself ordered, so rows B then A
                    // become A then B.
                    var rows = _moreGoodsTable.Select("", "GoodName");
                    var table = _moreGoodsTable.Clone();
                    for (var i = 0; i < rows.Length; i++)
                    {
                        var row = table.NewRow();
                        for (var j = 0; j < _moreGoodsTable.Columns.Count; j++)
                        {
                            row[j] = rows[i][j];
                        }

                        table.Rows.Add(row);
                    }

                    _moreGoodsTable = table;
                }

                return _moreGoodsTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetTable", ex, true);
                return null;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Returns false only when the list is full; a null good, a missing table or a duplicate
        /// return true without any change.
        /// </summary>
        public static bool Add(Good good, bool save)
        {
            var table = GetTable();
            if (table != null && good != null)
            {
                // The limit is checked before the duplicate test, so at 100 rows even re-adding an
                // existing good returns false.
                if (table.Rows.Count >= 100)
                {
                    MyMessageBox.Show("حداکثر تعداد کالایی که در لیست انتخاب سریع کالا میتوانید انتخاب کنید 100 عدد میباشد",
                        "هشدار", MyMessageBoxIcon.Warning);
                    return false;
                }

                var findGood = table.Select(Fields.GoodID + " = '" + good.GoodID + "'");
                if (findGood.Length == 0)
                {
                    var row = table.NewRow();
                    row[Fields.GroupID.ToString()] = good.GroupID;
                    row[Fields.GoodID.ToString()] = good.GoodID;
                    row[Fields.GroupName.ToString()] = good.Group.GroupName;
                    row[Fields.GoodName.ToString()] = good.GoodName;
                    row[Fields.Image.ToString()] = good.ImageString;
                    row[Fields.Tree.ToString()] = Group.GetTree(good.Group, false);

                    table.Rows.Add(row);

                    if (save)
                        Save();
                }
            }

            return true;
        }

        /// <summary>
        /// Only the first row with the id is changed, and the file is saved right away.
        /// </summary>
        public static void EditGood(Guid goodID, string goodName, string image)
        {
            var table = GetTable();
            if (table != null)
            {
                var rows = table.Select(Fields.GoodID + " = '" + goodID + "'");
                if (rows.Length != 0)
                {
                    rows[0][Fields.GoodName.ToString()] = goodName;
                    rows[0][Fields.Image.ToString()] = image;

                    Save();
                }
            }
        }

        /// <summary>
        /// Every row in the group gets the new name and tree; Save runs even when Group.Load
        /// returns null.
        /// </summary>
        public static void EditGroup(Guid groupID)
        {
            var table = GetTable();
            if (table != null && groupID != Guid.Empty)
            {
                var rows = table.Select(Fields.GroupID + " = '" + groupID + "'");
                if (rows.Length != 0)
                {
                    var group = Group.Load(groupID);
                    if (group != null)
                    {
                        foreach (var r in rows)
                        {
                            r[Fields.GroupName.ToString()] = group.GroupName;

                            r[Fields.Tree.ToString()] = Group.GetTree(group, false);
                        }
                    }

                    Save();
                }
            }
        }

        /// <summary>
        /// Only the first row with the id is removed.
        /// </summary>
        public static void Delete(Guid goodID, bool save)
        {
            var table = GetTable();
            if (table != null)
            {
                var rows = table.Select(Fields.GoodID + " = '" + goodID + "'");
                if (rows.Length != 0)
                {
                    table.Rows.Remove(rows[0]);
                    if (save)
                        Save();
                }
            }
        }

        /// <summary>
        /// A refused permission returns false without touching the file. A null cache makes setting
        /// RemotingFormat throw, which is logged and returns false.
        /// </summary>
        public static bool Save()
        {
            Stream stream = null;
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.MoreUseGoodsClass,
                        UserAllowsEnum.AllowUpdate, _sectionName))
                    return false;

                var bf = new BinaryFormatter();
                stream = File.Open(FilePath, FileMode.OpenOrCreate);
                var tables = new MoreGoodsUseTable();
                tables.GoodsTable = _moreGoodsTable;
                tables.GoodsTable.RemotingFormat = SerializationFormat.Binary;
                bf.Serialize(stream, tables);
                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Save", ex, true);
                return false;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// The next GetTable call rereads the file.
        /// </summary>
        public static void RefreshTable()
        {
            if (_moreGoodsTable != null)
                _moreGoodsTable.Dispose();
            _moreGoodsTable = null;
        }

        /// <summary>
        /// Clearing the cache forces a fresh read from the file. The loop walks a copy because
        /// Delete and Add change the cached table. Each good is reloaded, deleted and re-added with
        /// current name, group and image, and goods that no longer load drop out. One Save runs at
        /// the end, and clearing the cache again restores name order on the next read. The finally
        /// block resets the flag even when an exception propagates.
        /// </summary>
        public static void SyncWithDB()
        {
            try
            {
                CheckUserPermission.FromApplication = true;
                _moreGoodsTable = null;
                var table = GetTable();
                if (table == null || table.Rows.Count == 0)
                    return;
                var clone = table.Copy();
                for (var i = 0; i < clone.Rows.Count; i++)
                {
                    if (clone.Rows[i][Fields.GoodID.ToString()] is Guid)
                    {
                        var goodID = (Guid)clone.Rows[i][Fields.GoodID.ToString()];
                        var good = Good.Load(goodID);
                        Delete(goodID, false);
                        if (good != null)
                            Add(good, false);
                    }
                }

                Save();
                clone.Dispose();
                _moreGoodsTable = null;
            }
            finally
            {
                CheckUserPermission.FromApplication = false;
            }
        }
    }
}
