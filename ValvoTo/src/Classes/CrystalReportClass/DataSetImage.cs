using System;
using System.Data;

namespace ValvoTo.Classes.CrystalReportClass
{
    /// <summary>
    /// The invoice reports' source: LogoTable, whose single row holds the salesroom logo as image
    /// bytes, and SaleInvoiceFields, one row per printed good, its figures as ready text.
    /// </summary>
    public class DataSetImage : DataSet
    {
        public DataSetImage()
        {
            DataSetName = "DataSetImage";
            Tables.Add("LogoTable").Columns.Add("Logo", typeof(byte[]));
            DataTable fields = Tables.Add("SaleInvoiceFields");
            fields.Columns.Add("GoodID", typeof(Guid));
            foreach (string name in new[] { "Row", "GoodCode", "GoodName", "Count", "UnitPrice", "TotalPrice" })
                fields.Columns.Add(name);
        }
    }
}
