/*
 * Shows past purchase prices for goods in one grid, found either by part of a good's name or by
 * one good chosen in a picker. Both button handlers follow the same path: they check select
 * permission on buy documents, validate their input, fill a DataTable, turn decimal columns into
 * double, apply the global date and printer settings, bind the table and call SetGrid. The name
 * search runs the CompareBuyPrices procedure, while the single-good search runs an inline query.
 * Pressing Enter in the name box or picking a good fires the matching button through PerformClick.
 * SetGrid gives both result shapes one column layout.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin;
using ExtendedGridEX;
using ComboBox = System.Windows.Forms.ComboBox;
using System.Data.SqlClient;
using ValvoTo.Classes.Goods;

namespace ValvoTo.Forms.Buy
{
    public partial class CompareBuyPriceForm : ValvoTo.Forms.Global.ForInheritForm
    {
        public CompareBuyPriceForm()
        {
            InitializeComponent();
        }

        private void CompareBuyPriceForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Searches by name fragment: the procedure decides which rows and columns come back, and
        /// SetGrid then shows whichever known columns it finds.
        /// </summary>
        private void btnShowPartOfName_Click(object sender, EventArgs e)
        {
            try
            {
                // If the permission check fails, the handler stops before any database work, so
                // the grid keeps the previous result.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyHeaderDoc, UserAllowsEnum.AllowSelect, "سند خرید")) return;

                // Because of Trim, whitespace-only input counts as empty, but the untrimmed text
                // is what goes to the procedure.
                if (txtGoodName.Text.Trim() == string.Empty)
                {
                    MyMessageBox.Show("لطفا نام کالا یا قسمتی از آن را وارد نمایید", "هشدار",
                        MyMessageBoxIcon.Warning);
                    return;
                }
                // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection
                // itself and closes it again when done.
                var sqlConn = new SqlConnection(DataBaseClass.ConnectionString);

                var ds = new DataTable();

                // The text reaches the procedure as a typed NVarChar parameter rather than being
                // pasted into the SQL string.
                var da = new SqlDataAdapter("EXEC CompareBuyPrices @PartOfName = @PartOfName", sqlConn);
                da.SelectCommand.Parameters.Add("@PartOfName", SqlDbType.NVarChar).Value = txtGoodName.Text;
                // CommandTimeout is in seconds, so this value lets the procedure run for as long
                // as it needs.
                da.SelectCommand.CommandTimeout = 999999999;
                da.Fill(ds);

                // Decimal columns become double before binding, so SetGrid's thousands format,
                // which only targets long and int columns plus Discount, does not apply to
                // converted price columns.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref ds);
                // The settings are read again on every search, so a changed global setting shows
                // up on the next click.
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                this.extendedGridEXView1.SetDataSource(ds, true);
                // SetGrid must run after SetDataSource, because it works on the RootTable columns
                // that binding creates.
                this.SetGrid();

            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("CompareBuyPriceForm", "ShowPartOfName", exception, true);
            }
        }

        /// <summary>
        /// Lists every purchase line of the picked good, one row per buy detail line, ordered by
        /// document number.
        /// </summary>
        private void btnShowGood_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyHeaderDoc, UserAllowsEnum.AllowSelect, "سند خرید")) return;

                // SelectedGood starts as null from the designer and stays null until a good is
                // picked.
                if (goodTextBoxUserControl1.SelectedGood == null)
                {
                    MyMessageBox.Show("لطفا کالای مورد نظر را انتخاب نمایید", "هشدار",
                        MyMessageBoxIcon.Warning);
                    return;
                }

                var sqlConn = new SqlConnection(DataBaseClass.ConnectionString);

                var ds = new DataTable();

                // Discount is divided by Count to give a per-unit discount: a line discount of
                // 5000 on a count of 4 shows 1250, and a count of zero raises a SQL error that is
                // logged below. ISNULL keeps the supplier name from turning null when one part is
                // missing, so Name null and Lname "X" give " X". The inner joins drop lines whose
                // header, good or supplier row does not match.
                var da = new SqlDataAdapter("SELECT  dbo.tblBuyHeaderDocs.SequenceDocNumber, dbo.tblBuyHeaderDocs.ManualDate, dbo.tblBuyHeaderDocs.AutoDate, dbo.tblBuyDetailDocs.UnitPrice, dbo.tblBuyDetailDocs.Count, dbo.tblBuyDetailDocs.Discount/dbo.tblBuyDetailDocs.Count AS Discount, dbo.tblBuyDetailDocs.IsGift,          ISNULL([Name], '') + ' ' + ISNULL([Lname], '') AS SupplierName, dbo.tblGoods.GoodCode, dbo.tblGoods.GoodName  FROM    dbo.tblBuyDetailDocs INNER JOIN          dbo.tblBuyHeaderDocs ON dbo.tblBuyDetailDocs.HeaderDocID = dbo.tblBuyHeaderDocs.HeaderID INNER JOIN          dbo.tblGoods ON dbo.tblBuyDetailDocs.GoodID = dbo.tblGoods.GoodID INNER JOIN          dbo.tblCS ON dbo.tblBuyHeaderDocs.SupplierID = dbo.tblCS.CSID  WHERE   dbo.tblBuyDetailDocs.GoodID = @GoodID ORDER BY dbo.tblBuyHeaderDocs.SequenceDocNumber", sqlConn);
                // AddWithValue takes the SQL type from the .NET type of GoodID.
                da.SelectCommand.Parameters.AddWithValue("@GoodID", goodTextBoxUserControl1.SelectedGood.GoodID);
                da.Fill(ds);

                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref ds);
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                this.extendedGridEXView1.SetDataSource(ds, true);
                this.SetGrid();

            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("CompareBuyPriceForm", "ShowGood", exception, true);
            }
        }

        /// <summary>
        /// Only Enter ('\r') starts the name search; other keys are left to the text box.
        /// </summary>
        private void txtGoodName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') btnShowPartOfName.PerformClick();

        }

        /// <summary>
        /// Picking a good runs the single-good search at once; btnShowGood_Click reads the
        /// control's SelectedGood rather than this argument.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            btnShowGood.PerformClick();
        }

        /// <summary>
        /// Applies captions, order, formats and sizing to the bound columns; with no root table,
        /// such as before any data is bound, it does nothing.
        /// </summary>
        private void SetGrid()
        {
            if (extendedGridEXView1.MainGridEX.RootTable != null)
            {
                // Every column is hidden inside this loop, so only the columns named in the list
                // below are shown, whichever query filled the grid.
                foreach (var gridExColumn in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    // Integer columns and Discount are right-aligned, and all of them except
                    // SequenceDocNumber get "#,#" grouping: 1234567 shows as "1,234,567", and zero
                    // shows as empty text.
                    if (((GridEXColumn)gridExColumn).Type == typeof(long) || ((GridEXColumn)gridExColumn).Type == typeof(int) || ((GridEXColumn)gridExColumn).Key == "Discount")
                    {
                        ((GridEXColumn)gridExColumn).TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        // The document number keeps plain formatting, so it reads as an identifier
                        // without separators.
                        if (((GridEXColumn)gridExColumn).Key != "SequenceDocNumber")
                        {
                            ((GridEXColumn)gridExColumn).FormatMode = FormatMode.UseStringFormat;
                            ((GridEXColumn)gridExColumn).FormatString = "{0:#,#}";
                        }
                    }
                    ((GridEXColumn)gridExColumn).Visible = false;
                }

                // i advances only for columns that exist, so positions stay contiguous: if
                // GoodCode is absent, GoodName takes position 0.
                int i = 0;
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Visible = true; i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true; i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Caption = "شماره سند خودکار";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Visible = true; i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["ManualDate"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ManualDate"].Caption = "تاریخ دستی";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ManualDate"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ManualDate"].Visible = true; i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["AutoDate"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["AutoDate"].Caption = "تاریخ خودکار";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["AutoDate"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["AutoDate"].Visible = true; i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["SupplierName"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["SupplierName"].Caption = "تامین کننده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["SupplierName"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["SupplierName"].Visible = true; i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Count"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Caption = "تعداد";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Visible = true; i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Caption = "قیمت واحد";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Visible = true; i++;
                }
                // The inline single-good query does not select LastUnitPrice or AvrageBuyPrice, so
                // these appear only when the procedure's result includes them.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["LastUnitPrice"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LastUnitPrice"].Caption = "آخرین قیمت خرید";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LastUnitPrice"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LastUnitPrice"].Visible = true; i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"].Caption = "تخفیف سطری (هر واحد)";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"].Visible = true; i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["AvrageBuyPrice"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["AvrageBuyPrice"].Caption = "میانگین قیمت خرید";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["AvrageBuyPrice"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["AvrageBuyPrice"].Visible = true; i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["IsGift"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["IsGift"].Caption = "هدیه";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["IsGift"].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["IsGift"].Visible = true; i++;
                }
                // Auto-resize is turned off and the columns are sized once to their displayed
                // cells, so they fit the current content but do not stretch to the form's width.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCells;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
            }
        }
    }
}
