/*
 * Keeps a list of default goods (id, name, code, price) in an XML file beside the executable,
 * loaded lazily into a cached DataTable. AddThisDBtoFile asks which price property to use and
 * pulls goods from the current database through a stored procedure. It merges them into the cached
 * list by code, rewrites the file, and clears the cache so the next read reloads it.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

#endregion

// ReSharper disable once CheckNamespace
namespace ValvoTo.Classes.OtherTables;

public class DefaultGoodsForSuperMarketsClass
{
    private static string _dgFileAddress = Application.StartupPath + "\\DGS.dll";
    private static DataTable _getDefaultGoods;

    /// <summary>
    /// Reads the file only while the cache is empty and keeps its first table. A missing file or
    /// one with no tables yields an empty table with the four columns. The cached table itself is
    /// returned, so callers' edits change the cache.
    /// </summary>
    public static DataTable GetDefaultGoods
    {
        get
        {
            if (_getDefaultGoods == null && File.Exists(_dgFileAddress))
            {
                var ds = new DataSet("dataset");
                ds.ReadXml(_dgFileAddress);
                if (ds.Tables.Count > 0)
                    _getDefaultGoods = ds.Tables[0];
            }

            if (_getDefaultGoods == null)
            {
                _getDefaultGoods = new DataTable();
                _getDefaultGoods.Columns.Add("GoodID", typeof(Guid));
                _getDefaultGoods.Columns.Add("GoodName", typeof(string));
                _getDefaultGoods.Columns.Add("GoodCode", typeof(string));
                _getDefaultGoods.Columns.Add("GoodPrice", typeof(long));
            }

            return _getDefaultGoods;
        }
    }


    public static void AddThisDBtoFile()
    {
        try
        {
            var prop = BaseObjects.GoodUnitPricePropertyID;


            var choosePrice = new ChoosePropPriceForm();
            if (choosePrice.ShowDialog() == DialogResult.OK)
                prop = choosePrice.SelectedProp;
            else
                return;

            var cnn = new SqlConnection(DataBaseClass.ConnectionString);
            var cmd = new SqlCommand("EXEC GetGoodsForDG @PriceProp = @PriceProp", cnn);
            cmd.Parameters.AddWithValue("@PriceProp", prop.ToString());
            var dr = new SqlDataAdapter(cmd);
            var dt = new DataTable();
            dr.Fill(dt);
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                var noticeRow = GetDefaultGoods.NewRow();

                Guid.TryParse(dt.Rows[i]["GoodID"].ToString(), out var id);
                // A missing or unparseable id gets a fresh Guid, so every added row has an id.
                if (id == Guid.Empty)
                    id = Guid.NewGuid();

                var name = dt.Rows[i]["GoodName"].ToString();
                var code = dt.Rows[i]["GoodCode"].ToString();
                // A price that does not parse as a long is stored as 0.
                long.TryParse(dt.Rows[i]["GoodPrice"].ToString(), out var ChangedPrice);
                // Goods are matched by code: an existing code only has its price updated, keeping
                // the stored id and name, while a new code adds a row.
                var rows = GetDefaultGoods.Select("GoodCode = '" + code + "'");
                if (rows.Length == 0)
                {
                    noticeRow["GoodID"] = id;
                    noticeRow["GoodName"] = name;
                    noticeRow["GoodCode"] = code;
                    noticeRow["GoodPrice"] = ChangedPrice;
                    GetDefaultGoods.Rows.Add(noticeRow);
                }
                else
                {
                    rows[0]["GoodPrice"] = ChangedPrice;
                }
            }

            var ds = new DataSet();
            // The table name becomes the element name in the XML; a copy is added because a
            // DataTable can belong to only one DataSet.
            GetDefaultGoods.TableName = nameof(GetDefaultGoods);
            ds.Tables.Add(GetDefaultGoods.Copy());


            if (File.Exists(_dgFileAddress))
                File.Delete(_dgFileAddress);
            ds.WriteXml(_dgFileAddress);

            // Clearing the cache makes the next GetDefaultGoods read reload the rewritten file.
            _getDefaultGoods = null;
        }
        catch (Exception ex)
        {
            // Errors are shown to the user and not logged.
            MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Error);
        }
    }
}
