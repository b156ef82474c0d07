/*
 * Reads every row of tblGoods marked IsGood and turns each into a GoodDto carrying its average
 * purchase price as of now. It writes the list as indented JSON to the chosen path, reports how
 * many goods were written and closes. Any exception is passed to LogExceptions and the form stays
 * open for another try.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using Newtonsoft.Json;
using ValvoTo.Classes.EnterGood;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Writes the goods (ID, name, code and average purchase price, as GoodDto) to a JSON file for
    /// import into Nomic.
    /// </summary>
    public partial class ExportJsonForm : ForInheritForm
    {
        public ExportJsonForm()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Browse only fills the box. A typed path works the same way, and export uses it
            // trimmed.
            using (var dlg = new SaveFileDialog { Filter = "JSON (*.json)|*.json", FileName = "Goods.json" })
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtFile.Text = dlg.FileName;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (txtFile.Text.Trim() == string.Empty)
            {
                MyMessageBox.Show("محل ذخیره فایل را انتخاب نمایید", "خطا", MyMessageBoxIcon.Error);
                return;
            }
            try
            {
                // Column names come from Good.Fields. The select order, ID then name then code, is
                // what row[0], row[1] and row[2] below rely on.
                var da = new SqlDataAdapter("SELECT [" + Good.Fields.GoodID + "], [" + Good.Fields.GoodName + "], [" + Good.Fields.GoodCode +
                    "] FROM tblGoods WHERE [" + Good.Fields.IsGood + "] = @IsGood", DataBaseClass.ConnectionString);
                da.SelectCommand.Parameters.AddWithValue("@IsGood", true);
                var dt = new DataTable();
                da.Fill(dt);
                var goods = new List<GoodDto>();
                // Each value goes through ToString, so a null code becomes an empty string and the
                // price is written as text. The (Guid) cast needs GoodID to come back as a
                // uniqueidentifier. The price lookup runs once per good, each with the current
                // time.
                foreach (DataRow row in dt.Rows)
                    goods.Add(new GoodDto
                    {
                        ID = row[0].ToString(),
                        Name = row[1].ToString(),
                        Code = row[2].ToString(),
                        PurchasePrice = EnterGoodClass.GetAvrageBuyPriceOfGood((Guid)row[0], false, DateTime.Now).ToString()
                    });
                // File.WriteAllText replaces any file already at that path.
                File.WriteAllText(txtFile.Text.Trim(), JsonConvert.SerializeObject(goods, Formatting.Indented));
                MyMessageBox.Show(goods.Count + " کالا در فایل نوشته شد", "", MyMessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                // Errors from the query, the price lookup or the file write all end here, and
                // Close is skipped.
                LogExceptions.LogThis("ExportJsonForm", "btnExport_Click", ex, true);
            }
        }
    }
}
