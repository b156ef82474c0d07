/*
 * Collects tag-printing choices for a set of goods: the sale price property, the paper format (8
 * cm or A4), the price colour and the goods-name font. Doprint stores these choices in
 * Settings.Default and then loads one of two Crystal reports. That report's InitReport handler
 * reads the choices back from the settings, not from the controls, and fills the report from
 * DTForA4Print. It then shows a preview or sends the report to the printer.
 */
using System;
using System.Data;
using System.Drawing;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Sale;
using ValvoTo.Properties;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalReports.GoodTag;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.GoodTag
{
    public partial class PrintTag1SettingsForm : ForInheritForm
    {
        /// <summary>
        /// Replaced by the constructor's argument, so it can be null afterwards. DTForA4Print
        /// checks for that.
        /// </summary>
        GoodCollection _gc = new GoodCollection();
        /// <summary>
        /// Holds a font picked in the font dialog but not yet saved; Doprint writes it into the
        /// settings.
        /// </summary>
        Font _font;
        /// <summary>
        /// Returns Guid.Empty when nothing is selected or when the selected value is not a Guid.
        /// </summary>
        public Guid SelectedPrice
        {
            get
            {
                if (cmbSalePrices.SelectedValue is Guid)
                    return (Guid) cmbSalePrices.SelectedValue;
                else
                    return Guid.Empty;
            }
        }
        /// <summary>
        /// Set by Doprint before the report loads, because the InitReport handlers read it to
        /// choose between preview and print.
        /// </summary>
        bool _isPreview;
        /// <summary>
        /// Packs the goods three per row into GoodName/Price columns 1 to 3; the Discount columns
        /// stay unfilled. For example, 5 goods give two rows: [g0,g1,g2] and [g3,g4,empty]. Empty
        /// cells are DBNull, which ToString turns into an empty string.
        /// </summary>
        public DataTable DTForA4Print
        {
            get
            {
                var dt = new DataTable();
                dt.Columns.Add("GoodName1");
                dt.Columns.Add("Price1");
                dt.Columns.Add("Discount1");
                dt.Columns.Add("GoodName2");
                dt.Columns.Add("Price2");
                dt.Columns.Add("Discount2");
                dt.Columns.Add("GoodName3");
                dt.Columns.Add("Price3");
                dt.Columns.Add("Discount3");
                if (_gc != null && _gc.Count > 0)
                {
                    // This row is only a placeholder; at i = 0 the column is 0, so a new row is
                    // created and added before any cell is written.
                    DataRow row = dt.NewRow();
                    for (int i = 0; i < _gc.Count; i++)
                    {
                        Good good = _gc[i];
                        // A missing property value or one that does not parse as a long leaves the
                        // price at 0.
                        long price = 0;
                        if (good.Properties[(Guid) cmbSalePrices.SelectedValue]?.Value != null)
                            long.TryParse(good.Properties[(Guid) cmbSalePrices.SelectedValue].Value.ToString(), out price);
                        int column = i % 3;
                        if (column == 0)
                        {
                            row = dt.NewRow();
                            dt.Rows.Add(row);
                        }
                        row["GoodName" + (column + 1)] = good.GoodName;
                        // The "#,#" format turns 1234567 into "1,234,567", but a price of 0
                        // becomes an empty string.
                        row["Price" + (column + 1)] = string.Format("{0:#,#}", price);
                    }
                }
                return dt;
            }
        }
        public PrintTag1SettingsForm(GoodCollection gc)
        {
            InitializeComponent();
            _gc = gc;
            // The count label keeps its designer text "0" when no collection is passed.
            if (gc != null) lblGoodCount.Text = gc.Count.ToString();
        }
        private void AskPriceWithDiscountForPrintTagForm_Load(object sender, EventArgs e)
        {
            ValvoTo.Classes.Goods.PropertyCollection prCol = PricePropertiesClass.GetAllPriceProperties();
            if (prCol != null && prCol.Count > 0)
            {
                // Binding the combo to the price properties makes its SelectedValue the property
                // ID, which is the key that DTForA4Print uses to look up each good's price.
                cmbSalePrices.DataSource = prCol;
                cmbSalePrices.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbSalePrices.ValueMember = Property.PropertyFields.PropertyID.ToString();
                try
                {
                    // Restores the last price used; any failure to select it is swallowed, leaving
                    // the combo's default selection in place.
                    cmbSalePrices.SelectedValue = Settings.Default.SelectedLastPriceForPrintTag1;
                }
                catch
                {
                }
            }
            else
                cmbSalePrices.DataSource = null;
            // Setting this fires CheckedChanged, which enables or disables the font button to
            // match.
            chkDefaultFont.Checked = Settings.Default.UseDefaultTagFont;
        }
        private void btnShowPreview_Click(object sender, EventArgs e)
        {
            Doprint(true);
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            Doprint(false);
        }
        void Doprint(bool preview)
        {
            try
            {
                _isPreview = preview;
                // The combo is a drop-down list, so this is null only when the combo has no items
                // or no selection.
                if (cmbSalePrices.SelectedValue == null)
                {
                    MyMessageBox.Show("لطفا قیمت فروش را مشخص کنید", "قیمت فروش", MyMessageBoxIcon.Warning);
                    return;
                }
                // The font is saved only when one was picked in this session or seeded from the
                // settings by btnFont_Click.
                if (_font != null)
                {
                    Settings.Default.GoodNameTagFontStyle = _font;
                }
                if (cmbSalePrices.SelectedValue is Guid) Settings.Default.SelectedLastPriceForPrintTag1 = (Guid) cmbSalePrices.SelectedValue;
                Settings.Default.UseDefaultTagFont = chkDefaultFont.Checked;
                // Saving happens before the report loads, because both InitReport handlers read
                // the colour, font and default-font flag from Settings.Default.
                Settings.Default.Save();
                if (!rdoA4.Checked)
                {
                    var doc = new GoodTag1();
                    // The handler is attached before Load so that it is in place when the report
                    // initialises. The handler, not this method, fills the report and prints it.
                    doc.InitReport += goodTag1_InitReport;
                    doc.Load();
                }
                else
                {
                    var doc = new GoodTag1A4();
                    doc.InitReport += goodTag1A4_InitReport;
                    doc.Load();
                }
                // After a preview the form stays open, so the user can change settings and preview
                // or print again.
                if (!preview) Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ManageGoods", "btnOk_Click", ex, true);
            }
        }
        /// <summary>
        /// Fills and outputs the 8 cm report one good at a time, reusing the same document for each
        /// good.
        /// </summary>
        void goodTag1_InitReport(object sender, EventArgs e)
        {
            try
            {
                if (sender is GoodTag1)
                {
                    var cRptDoc = sender as GoodTag1;
                    DataTable dt = DTForA4Print;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int index = 1; index <= 3; index++)
                        {
                            string goodName = dt.Rows[i]["GoodName" + index].ToString();
                            // An empty name marks the unused cells at the end of the last row, so
                            // the loop stops there.
                            if (goodName == string.Empty) break;
                            if (!Settings.Default.UseDefaultTagFont && Settings.Default.GoodNameTagFontStyle != null)
                                ((TextObject) cRptDoc.ReportDefinition.ReportObjects["txtGoodName"]).ApplyFont(Settings.Default.GoodNameTagFontStyle);
                            ((TextObject) cRptDoc.ReportDefinition.ReportObjects["lblPrice1"]).Text = "قیمت مصرف کننده: (" + SaleSettingsClass.GetPriceTypeText +
                                                                                       ")";
                            ((TextObject) cRptDoc.ReportDefinition.ReportObjects["txtGoodName"]).Text = goodName;
                            ((TextObject) cRptDoc.ReportDefinition.ReportObjects["txtPrice"]).Text = dt.Rows[i]["Price" + index].ToString();
                            ((TextObject) cRptDoc.ReportDefinition.ReportObjects["txtPrice"]).Color = Settings.Default.SelectedColorForGoodTag1;
                            // The 8 cm tag prints on the sale printer, while the A4 sheet uses the
                            // global selected printer.
                            cRptDoc.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                            cRptDoc.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));
                            // A preview shows only the first good. The break here and the one
                            // after the inner loop leave both loops.
                            if (_isPreview)
                            {
                                var preview = new PrintPreviewForm(cRptDoc) {WindowState = System.Windows.Forms.FormWindowState.Maximized};
                                preview.ShowDialog();
                                break;
                            }

                            // Outside preview, this sends one copy of each good as its own print
                            // job.
                            cRptDoc.PrintToPrinter(1, true, 0, 1000);
                        }
                        if (_isPreview) break;
                    }
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("ManageGoods", "goodTag1_InitReport", exception, true);
            }
        }
        /// <summary>
        /// Fills the A4 report by data binding, so one document holds every good, three per row.
        /// </summary>
        void goodTag1A4_InitReport(object sender, EventArgs e)
        {
            try
            {
                if (sender is GoodTag1A4)
                {
                    var rptDoc = sender as GoodTag1A4;
                    rptDoc.SetDataSource(DTForA4Print);
                    // The colour and font changes apply only to the price and name fields in
                    // Section3. A field missing from the report is skipped by the null checks.
                    Section section = rptDoc.ReportDefinition.Sections["Section3"];
                    var fObj0 = section.ReportObjects["Price11"] as FieldObject;
                    if (fObj0 != null)
                        fObj0.Color = Settings.Default.SelectedColorForGoodTag1;
                    fObj0 = section.ReportObjects["Price21"] as FieldObject;
                    if (fObj0 != null)
                        fObj0.Color = Settings.Default.SelectedColorForGoodTag1;
                    fObj0 = section.ReportObjects["Price31"] as FieldObject;
                    if (fObj0 != null)
                        fObj0.Color = Settings.Default.SelectedColorForGoodTag1;
                    // Any error while applying the font is ignored, so the sheet still prints with
                    // the report's own fonts.
                    try
                    {
                        if (!Settings.Default.UseDefaultTagFont && Settings.Default.GoodNameTagFontStyle != null)
                        {
                            fObj0 = section.ReportObjects["GoodName11"] as FieldObject;
                            if (fObj0 != null)
                                fObj0.ApplyFont(Settings.Default.GoodNameTagFontStyle);
                            fObj0 = section.ReportObjects["GoodName21"] as FieldObject;
                            if (fObj0 != null)
                                fObj0.ApplyFont(Settings.Default.GoodNameTagFontStyle);
                            fObj0 = section.ReportObjects["GoodName31"] as FieldObject;
                            if (fObj0 != null)
                                fObj0.ApplyFont(Settings.Default.GoodNameTagFontStyle);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // The price-type captions are optional; if any of these text objects is
                    // absent, the rest of the block is skipped silently.
                    try
                    {
                        ((TextObject) rptDoc.ReportDefinition.ReportObjects["txtPrice1"]).Text = SaleSettingsClass.GetPriceTypeText;
                        ((TextObject) rptDoc.ReportDefinition.ReportObjects["txtPrice2"]).Text = SaleSettingsClass.GetPriceTypeText;
                        ((TextObject) rptDoc.ReportDefinition.ReportObjects["txtPrice3"]).Text = SaleSettingsClass.GetPriceTypeText;
                    }
                    catch
                    {
                    }
                    try
                    {
                        ((TextObject) rptDoc.ReportDefinition.ReportObjects["lblPrice1"]).Text = "قیمت مصرف کننده: (" +
                                                                                      SaleSettingsClass.GetPriceTypeText +
                                                                                      ")";
                        ((TextObject) rptDoc.ReportDefinition.ReportObjects["lblPrice2"]).Text = "قیمت مصرف کننده: (" +
                                                                                      SaleSettingsClass.GetPriceTypeText +
                                                                                      ")";
                        ((TextObject) rptDoc.ReportDefinition.ReportObjects["lblPrice3"]).Text = "قیمت مصرف کننده: (" +
                                                                                      SaleSettingsClass.GetPriceTypeText +
                                                                                      ")";
                        
                    }
                    catch
                    {
                    }
                    // Unlike the 8 cm handler, this prints the whole sheet in one job, with no
                    // per-good loop.
                    rptDoc.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                    rptDoc.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));
                    if (_isPreview)
                    {
                        var preview = new PrintPreviewForm(rptDoc) { WindowState = System.Windows.Forms.FormWindowState.Maximized };
                        preview.ShowDialog();
                    }
                    else
                        rptDoc.PrintToPrinter(1, true, 0, 10000);
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("ManageGoods", "goodTag1A4_InitReport", exception, true);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Sets the dialog result explicitly, since closing through this handler would
            // otherwise skip the designer-set button result.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
        private void btnSelectColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the stored colour.
            var selectColor = new System.Windows.Forms.ColorDialog {Color = Settings.Default.SelectedColorForGoodTag1};
            if (selectColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Unlike the font, a chosen colour is saved at once, even if the form is later
                // cancelled.
                Settings.Default.SelectedColorForGoodTag1 = selectColor.Color;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// A saved font, when present, replaces _font as the dialog's starting font. Cancelling the
        /// dialog leaves _font as that starting font.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            var fD = new System.Windows.Forms.FontDialog();
            if(Settings.Default.GoodNameTagFontStyle != null)
                _font = Settings.Default.GoodNameTagFontStyle;
            if(_font != null) 
                fD.Font = _font;
            if(fD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _font = fD.Font;
            }
        }
        private void chkDefaultFont_CheckedChanged(object sender, EventArgs e)
        {
            // The font button is usable only while the default font is turned off, which matches
            // the check the report handlers make before applying the saved font.
            btnFont.Enabled = !chkDefaultFont.Checked;
        }
    }
}
