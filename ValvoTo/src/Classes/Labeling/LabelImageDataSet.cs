using System.Data;

namespace ValvoTo.Classes.Labeling
{
    /// <summary>
    /// The label reports' image source: dtLabelImage, one row whose Image1 to Image10 hold the
    /// pictures and barcodes placed on the label, as image bytes.
    /// </summary>
    public class LabelImageDataSet : DataSet
    {
        public LabelImageDataSet()
        {
            DataSetName = "LabelImageDataSet";
            DataTable table = Tables.Add("dtLabelImage");
            for (int i = 1; i <= 10; i++)
                table.Columns.Add("Image" + i, typeof(byte[]));
        }
    }
}
