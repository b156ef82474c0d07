/*
 * Collects tag-printing options for a collection of goods, stores them in the application
 * settings, and prints or previews price tags through one of seven Crystal report types. DoPrint
 * validates and saves the settings, then creates the report for the chosen layout, wires its
 * InitReport event and calls Load. The handler that runs rebuilds the DTForA4Print table. The A4
 * handler binds that table to the report once, while the two 8 cm handlers copy it into the
 * report's text objects one good at a time. The good collection, the preview flag and the chosen
 * font are shared as fields. Settings must be saved before Load because the table and the handlers
 * read the mode, second price, font and colour from there rather than from the controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ValvoTo.Classes.Sale;
using System.IO;
using System.Drawing.Imaging;
using BarcodeLib.Barcode;
using ValvoTo.Classes.Labeling;
using MyMessageBoxNamespace;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using PropertyCollection = ValvoTo.Classes.Goods.PropertyCollection;

namespace ValvoTo.Forms.GoodTag
{
    /// <summary>
    /// Modal options dialog that does its work itself: DoPrint saves settings and prints before
    /// closing, so a caller only constructs it with the goods and shows it. SelectedPrice and
    /// GetlblText are public read-only views of the current selections.
    /// </summary>
    public class AskPriceWithDiscountForPrintTagForm : Global.ForInheritForm
    {
        /// <summary>
        /// Font picked in this session. It is null until btnFont_Click runs, then holds either the
        /// saved font or the new pick. DoPrint writes it to the settings only when it is non-null.
        /// </summary>
        Font _font;
        /// <summary>
        /// Set by DoPrint before a report is loaded and read by the InitReport handlers to choose
        /// between a preview window and the printer. It is kept in a field because the event
        /// handlers receive only sender and EventArgs.
        /// </summary>
        bool _isPreview=false;
        private System.ComponentModel.IContainer components = null;
        private MyJanusButtonUserControl btnCancel;
        private MyJanusButtonUserControl btnOk;
        /// <summary>
        /// Holds the price after discount for a single good. It is read by DTForA4Print only when
        /// one good is printed in discount mode, and it is refilled by CalculatePriceWithDiscount
        /// when its justReturn argument is false.
        /// </summary>
        private MyNumberEditBoxUserControl nebPriceWithDiscount;
        /// <summary>
        /// Bound in Load to the price properties. Its selected PropertyID picks which property of
        /// each good is treated as the sale price, both for the printed price and as the base of
        /// the discount calculation.
        /// </summary>
        private MyComboBoxUserControl cmbSalePrices;
        private Label label8;
        private MyJanusButtonUserControl btnSelectColor2;
        /// <summary>
        /// The seven layout radios sit together in panel1, so checking one unchecks the others.
        /// rdo8CM starts checked in the designer, so a layout is chosen unless the user picks
        /// another.
        /// </summary>
        private MyRadioButtonUserControl rdo8CM;
        private MyRadioButtonUserControl rdoA421In1;
        private Label label2;
        private Label lblGoodCount;
        private TextBox txtDiscountText;
        private MyRadioButtonUserControl rdoA44In1;
        private MyRadioButtonUserControl rdoA42In1;
        private MyRadioButtonUserControl rdoA41In1;
        private Janus.Windows.EditControls.UIGroupBox grpPrintDiscount;
        private Janus.Windows.EditControls.UIGroupBox grpPrintSecondPrice;
        /// <summary>
        /// Chooses the second-price property. At print time the table reads the saved setting that
        /// DoPrint copies from this combo, and only GetlblText reads the combo directly.
        /// </summary>
        private MyComboBoxUserControl cmbSecoundPrice;
        private Label label1;
        private Panel panel1;
        /// <summary>
        /// This radio and rdoPrintDiscount are both direct children of the form, apart from the
        /// panel1 layout radios, so they form their own exclusive pair. Only this one has a
        /// CheckedChanged handler.
        /// </summary>
        private MyRadioButtonUserControl rdoPrintSecondPrice;
        private MyRadioButtonUserControl rdoPrintDiscount;
        private Label label3;
        private Label label4;
        private MyJanusButtonUserControl btnFont;
        private MyCheckedBoxUserControl chkDefaultFont;
        private MyJanusButtonUserControl btnShowPreview;
        private MyRadioButtonUserControl rdoA412In1;
        private MyRadioButtonUserControl rdo8CMWithoutPercent;

        /// <summary>
        /// gc may be null, and _gc then becomes null, which every later use checks for. The
        /// typed-price box is disabled for more than one good because one value cannot apply to
        /// all.
        /// </summary>
        public AskPriceWithDiscountForPrintTagForm(GoodCollection gc)
        {
            // Must run before the goods are examined, because lblGoodCount and
            // nebPriceWithDiscount are created there.
            InitializeComponent();
            // The field initializer runs before this constructor body, so this assignment replaces
            // the empty default collection with the caller's collection, including a null one.
            _gc = gc;
            if (gc != null)
            {
                lblGoodCount.Text=gc.Count.ToString();
                if (gc.Count > 1)
                {
                    nebPriceWithDiscount.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Guid.Empty when nothing is selected.
        /// </summary>
        public Guid SelectedPrice
        {
            get
            {
                // SelectedValue is a Guid only when the combo is bound with PropertyID as its
                // ValueMember and an item is selected. When Load leaves the combo unbound, it is
                // null and this returns Guid.Empty.
                if (cmbSalePrices.SelectedValue is Guid)
                {
                    return (Guid)cmbSalePrices.SelectedValue;
                }
                else
                {
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Caption for the second-price or discount field: the second price's name plus ':' when
        /// that mode has a selection, otherwise the editable discount caption.
        /// </summary>
        public string GetlblText
        {
            get
            {
                if (rdoPrintSecondPrice.Checked && cmbSecoundPrice.SelectedValue is Guid)
                {
                    // Text is the displayed PropertyName, because Load sets DisplayMember to
                    // PropertyName. A property shown as "Wholesale" gives the caption
                    // "Wholesale:".
                    return cmbSecoundPrice.Text + ":";
                }
                else
                {
                    return txtDiscountText.Text;
                }
            }
        }

        /// <summary>
        /// Builds the report data. Each table row has up to four slots, and each slot holds a name,
        /// a price, the second or discounted price, a percent, a code and a barcode image. The
        /// table is rebuilt on every read, barcodes included, so each handler reads it once. With
        /// no goods or no layout chosen, the table has its columns but no rows.
        /// </summary>
        public DataTable DTForA4Print
        {
            get
            {
                // Column names end in a slot number 1–4. SetDataSource binds the A4 reports to
                // these names, and the 8 cm handlers read them back by the same names, so renaming
                // a column breaks both.
                DataTable dt = new DataTable();
                dt.Columns.Add("GoodName1");
                dt.Columns.Add("Price1");
                dt.Columns.Add("Discount1");
                dt.Columns.Add("Percent1");
                dt.Columns.Add("Code1");
                // Only the barcode columns get a type. The others default to string, so prices and
                // percents are stored as formatted text, and the 8 cm handlers must parse them
                // back if they need numbers.
                dt.Columns.Add("BarCode1", typeof(byte[]));
                dt.Columns.Add("GoodName2");
                dt.Columns.Add("Price2");
                dt.Columns.Add("Discount2");
                dt.Columns.Add("Percent2");
                dt.Columns.Add("Code2");
                dt.Columns.Add("BarCode2", typeof(byte[]));
                dt.Columns.Add("GoodName3");
                dt.Columns.Add("Price3");
                dt.Columns.Add("Discount3");
                dt.Columns.Add("Percent3");
                dt.Columns.Add("Code3");
                dt.Columns.Add("BarCode3", typeof(byte[]));
                dt.Columns.Add("GoodName4");
                dt.Columns.Add("Price4");
                dt.Columns.Add("Discount4");
                dt.Columns.Add("Percent4");
                dt.Columns.Add("Code4");
                dt.Columns.Add("BarCode4", typeof(byte[]));
                if (_gc != null && _gc.Count > 0)
                {
                    int num = 0;
                    // Slots per row are 4, 2 or 1 for the A4 sheets, and 3 for A4 21*1 and both 8
                    // cm layouts.
                    if (rdoA44In1.Checked)
                    {
                        num = 4;
                    }
                    // The layout checks are independent ifs rather than else-ifs. This works
                    // because the panel1 radios allow at most one to be checked, so at most one
                    // branch assigns num.
                    if (rdoA421In1.Checked || rdo8CM.Checked || rdo8CMWithoutPercent.Checked)
                    {
                        num = 3;
                    }
                    if (rdoA42In1.Checked || rdoA412In1.Checked)
                    {
                        num = 2;
                    }
                    if (rdoA41In1.Checked)
                    {
                        num = 1;
                    }
                    // Besides producing an empty table for no layout, this guard keeps i % num
                    // below from dividing by zero.
                    if (num > 0)
                    {
                        // This first row is never added to the table. It only gives dr a value
                        // before the loop, and the i = 0 pass replaces it because 0 % num is 0.
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < _gc.Count; i++)
                        {
                            Good good = _gc[i];
                            long priceValue = 0;
                            // The indexer result is null-checked with ?. so a good that lacks the
                            // selected price property leaves priceValue at 0 instead of throwing.
                            if (cmbSalePrices.SelectedValue is Guid && good.Properties[(Guid)cmbSalePrices.SelectedValue]?.Value != null)
                            {
                                // A value that is not a whole number leaves priceValue at 0.
                                long.TryParse(good.Properties[(Guid)cmbSalePrices.SelectedValue].Value.ToString(), out priceValue);
                            }
                            long priceWithDiscount = 0;
                            // In second-price mode the value comes from the good's stored
                            // second-price property. It stays 0 when that property is unset or is
                            // not a whole number.
                            if (!Settings.Default.PrintSecontPriceForTag)
                            {
                                // A typed price is used only for a single good. For several goods,
                                // or when the box holds 0, each good gets its own computed price.
                                if (nebPriceWithDiscount.Value != 0 && _gc.Count == 1)
                                {
                                    // The box's Value is a decimal, and the cast to long drops any
                                    // fraction. A typed 87,500 goes in as 87,500.
                                    priceWithDiscount = (long)nebPriceWithDiscount.Value;
                                }
                                else
                                {
                                    // Passes true so building the table never overwrites what is
                                    // shown in the discount box.
                                    priceWithDiscount = CalculatePriceWithDiscount(_gc[i], true);
                                }
                            }
                            else if (Settings.Default.SelectedSecondPriceForPrintTag != Guid.Empty && good.Properties[Settings.Default.SelectedSecondPriceForPrintTag].Value != null)
                            {
                                long.TryParse(good.Properties[Settings.Default.SelectedSecondPriceForPrintTag].Value.ToString(), out priceWithDiscount);
                            }
                            // Goods fill a row's slots left to right, num per row, and a new row
                            // starts whenever the slot index wraps to 0. With num = 3 and 7 goods,
                            // the rows hold 3, 3 and 1 goods, and slots 2 and 3 of the last row
                            // stay DBNull.
                            int columnindex = i % num;
                            // Adding the row to the table right away is safe because DataRow is a
                            // reference type: the slot values written below land in the row that
                            // is already in the table.
                            if (columnindex == 0)
                            {
                                dr = dt.NewRow();
                                dt.Rows.Add(dr);
                            }
                            dr["GoodName" + (columnindex + 1).ToString()] = good.GoodName;
                            // The custom format "#,#" renders 0 as an empty string, so a missing
                            // or zero price leaves the tag field blank rather than printing 0.
                            dr["Price" + (columnindex + 1).ToString()] = string.Format("{0:#,#}", priceValue);
                            // In second-price mode this holds the stored second price, and in
                            // discount mode the computed or typed price. The same "#,#" blanking
                            // applies, so an unset second price prints empty.
                            dr["Discount" + (columnindex + 1).ToString()] = string.Format("{0:#,#}", priceWithDiscount);
                            // The same good code is also encoded as the barcode below, so the
                            // printed code and the barcode match.
                            dr["Code" + (columnindex + 1).ToString()] = good.GoodCode;
                            double diss = 0.0;
                            // Guards the division, so a zero or unparsed sale price leaves the
                            // percent at "0 %".
                            if (priceValue > 0 && priceWithDiscount > 0)
                            {
                                // When the second price is higher than the sale price, the result
                                // is negative. 120,000 against 130,000 gives −8.33…, which prints
                                // as "-8.3 %".
                                diss = (double)(priceValue - priceWithDiscount) * 100.0 / (double)priceValue;
                            }
                            // The percent shows no decimals when it is whole and one decimal
                            // otherwise, and Replace drops a ".0" left by rounding. 120,000 down
                            // to 90,000 gives 25, shown as "25 %". 30,000 down to 20,000 gives
                            // 33.33…, shown as "33.3 %". 12.04 rounds to "12.0" and prints "12 %".
                            string percent = ((diss % 1.0 == 0.0) ? (diss.ToString("F0") + " %") : (diss.ToString("F1") + " %")).Replace(".0", "");
                            // The percent is filled even for the layout without percent. That
                            // report has no percent text object, so its handler never reads this
                            // column.
                            dr["Percent" + (columnindex + 1).ToString()] = percent;
                            // If a barcode cannot be generated or encoded, its cell stays null and
                            // that tag prints without a barcode. The rest of the table is
                            // unaffected.
                            try
                            {
                                // CODE128 of the good code, 30 high, stored as BMP bytes because
                                // the report reads the image from a byte[] column.
                                Bitmap bmp = LabelDesignClass.GenerateBarcode(BarcodeType.CODE128, good.GoodCode, false, 30);
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    ImageCodecInfo info = PrintLabelClass.GetEncoder(ImageFormat.Bmp);
                                    Encoder encoder = Encoder.Quality;
                                    EncoderParameters parameters = new EncoderParameters(1);
                                    EncoderParameter ep = new EncoderParameter(encoder, 10000000L);
                                    parameters.Param[0] = ep;
                                    bmp.Save(ms, info, parameters);
                                    // ToArray copies the stream's bytes into a new array, so the
                                    // cell keeps the image after the using block disposes the
                                    // stream.
                                    dr["BarCode" + (columnindex + 1).ToString()] = ms.ToArray();
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // A new table on each read, so callers own it and nothing from an earlier print
                // carries over.
                return dt;
            }
        }

        /// <summary>
        /// Declared after the members that use it. Its initializer runs before every constructor
        /// body, and the constructor then replaces it.
        /// </summary>
        private GoodCollection _gc = new GoodCollection();

        private void AskPriceWithDiscountForPrintTagForm_Load(object sender, EventArgs e)
        {
            // The caption and font choice are restored before the combos are bound. They do not
            // depend on the price properties, so they are set even when there are none.
            txtDiscountText.Text = Settings.Default.lblDiscountTextForPrintTag;
            chkDefaultFont.Checked = Settings.Default.UseDefaultTagFont;
            // The same collection serves the sale-price combo directly, while the second-price
            // combo receives a copy built below.
            PropertyCollection pc = PricePropertiesClass.GetAllPriceProperties();
            if (pc != null && pc.Count > 0)
            {
                // The second-price combo gets its own collection of the same items. Two ComboBoxes
                // bound to one list share a CurrencyManager in the form's BindingContext, so a
                // pick in one would move the other.
                PropertyCollection spc = new PropertyCollection();
                foreach (Property item in pc)
                {
                    spc.Add(item);
                }
                // DisplayMember and ValueMember name the Property fields through the
                // PropertyFields enum's names, so they must match the property names on Property.
                cmbSalePrices.DataSource = pc;
                cmbSalePrices.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbSalePrices.ValueMember = Property.PropertyFields.PropertyID.ToString();
                cmbSecoundPrice.DataSource = spc;
                cmbSecoundPrice.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbSecoundPrice.ValueMember = Property.PropertyFields.PropertyID.ToString();
                // The assignment sits inside the expression: the radio takes the stored mode, the
                // matching group is enabled and the other is disabled.
                grpPrintSecondPrice.Enabled = (rdoPrintSecondPrice.Checked = Settings.Default.PrintSecontPriceForTag);
                grpPrintDiscount.Enabled = (rdoPrintDiscount.Checked = !Settings.Default.PrintSecontPriceForTag);
                // A stored Guid that is no longer among the price properties is swallowed by the
                // catch. The sale price is selected before the discount is computed so the
                // calculation uses it.
                try
                {
                    cmbSalePrices.SelectedValue = Settings.Default.SelectedLastPriceForPrintTag;
                    if (_gc != null && _gc.Count == 1)
                    {
                        // Called explicitly because the SelectedIndexChanged handler recomputes
                        // only in discount mode. Here a single good's box is filled regardless of
                        // mode.
                        CalculatePriceWithDiscount(_gc[0], false);
                    }
                    // Set last, so a stored second price that fails to select does not keep the
                    // sale price or the single-good refill above from applying.
                    cmbSecoundPrice.SelectedValue = Settings.Default.SelectedSecondPriceForPrintTag;
                }
                catch
                {
                }
                // Skips the unbinding below, which is only for the case with no price properties.
                return;
            }
            // With no price properties neither combo yields a Guid. Every price then prints blank,
            // and second-price printing stops at the validation message.
            cmbSalePrices.DataSource = null;
        }

        private void btnShowPreview_Click(object sender, EventArgs e)
        {
            DoPrint(true);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DoPrint(false);
        }

        /// <summary>
        /// Persists the options, then loads the report for the chosen layout. The InitReport
        /// handler wired just before Load fills the data and prints or previews.
        /// </summary>
        private void DoPrint(bool preview)
        {
            // Set before any report is loaded, because Load runs the InitReport handler
            // synchronously and that handler reads this flag.
            _isPreview = preview;
            // Validation runs before any setting is written, so an aborted print leaves the stored
            // choices as they were.
            if (rdoPrintSecondPrice.Checked && !(cmbSecoundPrice.SelectedValue is Guid))
            {
                // Shows an exclamation box that asks for the second price, and nothing is saved or
                // printed.
                MyMessageBox.Show("لطفا قیمت دوم را مشخص نمایید", "قیمت دوم", MyMessageBoxIcon.Exclamation);
                return;
            }
            Settings.Default.lblDiscountTextForPrintTag = txtDiscountText.Text;
            Settings.Default.PrintSecontPriceForTag = rdoPrintSecondPrice.Checked;
            // When the combo has no Guid, the previously stored sale price is kept rather than
            // cleared.
            if (cmbSalePrices.SelectedValue is Guid)
            {
                Settings.Default.SelectedLastPriceForPrintTag = (Guid)cmbSalePrices.SelectedValue;
            }
            if (cmbSecoundPrice.SelectedValue is Guid)
            {
                Settings.Default.SelectedSecondPriceForPrintTag = (Guid)cmbSecoundPrice.SelectedValue;
            }
            Settings.Default.UseDefaultTagFont = chkDefaultFont.Checked;
            // _font is set only after the font button has been used, so an untouched font keeps
            // its stored value.
            if (_font != null)
            {
                // Stores the Font object itself in the settings, so the next session restores it
                // and the handlers read it.
                Settings.Default.GoodNameTagFontStyle = _font;
            }
            // Settings are saved before any report is loaded because DTForA4Print and the
            // InitReport handlers read the stored mode, second price, font and colour rather than
            // the controls.
            Settings.Default.Save();
            // The two 8 cm reports each have their own handler, which fills text objects per good.
            // All A4 layouts share one handler, which binds the whole table.
            if (rdo8CM.Checked)
            {
                CrystalReports.GoodTag.GoodTag2 goodTag = new CrystalReports.GoodTag.GoodTag2();
                goodTag.InitReport += goodTag2_InitReport;
                goodTag.Load();
            }
            else if (rdo8CMWithoutPercent.Checked)
            {
                CrystalReports.GoodTag.GoodTag2WithoutPercent goodTag = new CrystalReports.GoodTag.GoodTag2WithoutPercent();
                goodTag.InitReport += GoodTag2WithoutPercent_InitReport;
                goodTag.Load();
            }
            else
            {
                // Independent ifs. Since the layout radios are exclusive, exactly one report is
                // loaded when one of them is checked.
                if (rdoA421In1.Checked)
                {
                    CrystalReports.GoodTag.GoodTag2A424In1 goodTag = new CrystalReports.GoodTag.GoodTag2A424In1();
                    goodTag.InitReport += goodTag2A4_InitReport;
                    goodTag.Load();
                }
                if (rdoA412In1.Checked)
                {
                    CrystalReports.GoodTag.GoodTag2A412In1 goodTag = new CrystalReports.GoodTag.GoodTag2A412In1();
                    goodTag.InitReport += goodTag2A4_InitReport;
                    goodTag.Load();
                }
                if (rdoA44In1.Checked)
                {
                    CrystalReports.GoodTag.GoodTag2A44In1 goodTag = new CrystalReports.GoodTag.GoodTag2A44In1();
                    goodTag.InitReport += goodTag2A4_InitReport;
                    goodTag.Load();
                }
                if (rdoA42In1.Checked)
                {
                    CrystalReports.GoodTag.GoodTag2A42In1 goodTag = new CrystalReports.GoodTag.GoodTag2A42In1();
                    goodTag.InitReport += goodTag2A4_InitReport;
                    goodTag.Load();
                }
                if (rdoA41In1.Checked)
                {
                    CrystalReports.GoodTag.GoodTag2A41In1 goodTag = new CrystalReports.GoodTag.GoodTag2A41In1();
                    goodTag.InitReport += goodTag2A4_InitReport;
                    goodTag.Load();
                }
            }
            // A preview keeps the dialog open so options can be changed and printed afterwards. A
            // real print closes it.
            if (!_isPreview)
            {
                // Close runs after Load has returned, so printing is finished, or the preview
                // window has been closed, before the dialog goes away.
                Close();
            }
        }

        private void goodTag2_InitReport(object sender, EventArgs e)
        {
            try
            {
                // Any other sender type gives null, and the handler then does nothing.
                CrystalReports.GoodTag.GoodTag2 goodTag = sender as CrystalReports.GoodTag.GoodTag2;
                if (goodTag != null)
                {
                    // A custom font applies to the good name only, and only when the default is
                    // off and a font has been saved.
                    if (!Settings.Default.UseDefaultTagFont && Settings.Default.GoodNameTagFontStyle != null)
                    {
                        ((TextObject)goodTag.ReportDefinition.ReportObjects["txtGoodName"]).ApplyFont(Settings.Default.GoodNameTagFontStyle);
                    }
                    // Read once into a local because each read of the property rebuilds the table
                    // and regenerates every barcode.
                    DataTable dt = DTForA4Print;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // Slots are read in order 1 to 3 within each row, so goods print in their
                        // collection order.
                        for (int i = 1; i <= 3; i++)
                        {
                            // Reading a DBNull cell gives an empty string through ToString, so no
                            // null check is needed here.
                            string goodName = dt.Rows[j]["GoodName" + i.ToString()].ToString();
                            // Unfilled slots in the last row are DBNull, whose ToString is empty,
                            // so the loop stops at the first empty name. The upper bound 3 has to
                            // match the slot count DTForA4Print uses for the 8 cm layouts.
                            if (!(goodName != string.Empty))
                            {
                                break;
                            }
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtGoodName"]).Text = goodName;
                            string priceValueText = dt.Rows[j]["Price" + i.ToString()].ToString();
                            long priceValue = 0;
                            // The text carries group separators. Both ',' and '.' are stripped so
                            // the digits parse whichever separator the culture uses. An empty text
                            // from a zero price fails to parse and leaves 0.
                            long.TryParse(priceValueText.Replace(",", "").Replace(".", ""), out priceValue);
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtPrice"]).Text = priceValueText;
                            string priceValueWithDiscountText = dt.Rows[j]["Discount" + i.ToString()].ToString();
                            long priceValueWithDiscount = 0;
                            long.TryParse(priceValueWithDiscountText.Replace(",", "").Replace(".", ""), out priceValueWithDiscount);
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtPriceWithDiscount"]).Text = priceValueWithDiscountText;
                            // Copied as already formatted, for example "25 %", into the report's
                            // percent text object.
                            string discountPercent = dt.Rows[j]["Percent" + i.ToString()].ToString();
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtDiscountPercent"]).Text = discountPercent;
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtPriceWithDiscount"]).Color = Settings.Default.SelectedColorForGoodTag;
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["lblDiscount"]).Text = GetlblText;
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtPrice1"]).Text = SaleSettingsClass.GetPriceTypeText;
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtPrice2"]).Text = SaleSettingsClass.GetPriceTypeText;
                            // 8 cm tags go to the sale printer with zero margins.
                            goodTag.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                            goodTag.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));
                            // Preview shows only the first good's tag. This break leaves the slot
                            // loop and the check below leaves the row loop. Printing sends one job
                            // per good, overwriting the text objects each time.
                            if (_isPreview)
                            {
                                // ShowDialog blocks until the preview is closed. Only then does
                                // the break below run and the handler return.
                                Sale.PrintPreviewForm printPreviewForm = new Sale.PrintPreviewForm(goodTag);
                                printPreviewForm.WindowState = FormWindowState.Maximized;
                                printPreviewForm.ShowDialog();
                                break;
                            }
                            // One copy of the current good's tag. The text objects are overwritten
                            // for the next good before its own call.
                            goodTag.PrintToPrinter(1, true, 0, 10000);
                        }
                        // Leaves the row loop after a preview, so later rows are never shown.
                        if (_isPreview)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged rather than rethrown, so DoPrint carries on, and the
                // goods after the failing one are not printed.
                LogExceptions.LogThis("ManageGoods", "goodTag2_InitReport", ex, true);
            }
        }
        
        private void GoodTag2WithoutPercent_InitReport(object sender, EventArgs e)
        {
            try
            {
                // Follows goodTag2_InitReport step for step, except that no percent text object is
                // filled.
                CrystalReports.GoodTag.GoodTag2WithoutPercent goodTag = sender as CrystalReports.GoodTag.GoodTag2WithoutPercent;
                if (goodTag != null)
                {
                    if (!Settings.Default.UseDefaultTagFont && Settings.Default.GoodNameTagFontStyle != null)
                    {
                        ((TextObject)goodTag.ReportDefinition.ReportObjects["txtGoodName"]).ApplyFont(Settings.Default.GoodNameTagFontStyle);
                    }
                    // One read of the table, for the same reason as in goodTag2_InitReport.
                    DataTable dt = DTForA4Print;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // The bound 3 matches the slot count DTForA4Print uses for this layout.
                        for (int i = 1; i <= 3; i++)
                        {
                            string goodName = dt.Rows[j]["GoodName" + i.ToString()].ToString();
                            // A blank name marks the first unfilled slot of the last row.
                            if (!(goodName != string.Empty))
                            {
                                break;
                            }
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtGoodName"]).Text = goodName;
                            string priceValueText = dt.Rows[j]["Price" + i.ToString()].ToString();
                            long priceValue = 0;
                            long.TryParse(priceValueText.Replace(",", "").Replace(".", ""), out priceValue);
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtPrice"]).Text = priceValueText;
                            string priceValueWithDiscountText = dt.Rows[j]["Discount" + i.ToString()].ToString();
                            long priceValueWithDiscount = 0;
                            long.TryParse(priceValueWithDiscountText.Replace(",", "").Replace(".", ""), out priceValueWithDiscount);
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtPriceWithDiscount"]).Text = priceValueWithDiscountText;
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtPriceWithDiscount"]).Color = Settings.Default.SelectedColorForGoodTag;
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["lblDiscount"]).Text = GetlblText;
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtPrice1"]).Text = SaleSettingsClass.GetPriceTypeText;
                            ((TextObject)goodTag.ReportDefinition.ReportObjects["txtPrice2"]).Text = SaleSettingsClass.GetPriceTypeText;
                            // Same sale printer and zero margins as the 8 cm tag with percent.
                            goodTag.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                            goodTag.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));
                            // Preview shows only the first good's tag, as in goodTag2_InitReport.
                            if (_isPreview)
                            {
                                Sale.PrintPreviewForm printPreviewForm = new Sale.PrintPreviewForm(goodTag);
                                printPreviewForm.WindowState = FormWindowState.Maximized;
                                printPreviewForm.ShowDialog();
                                break;
                            }
                            // One print job per good.
                            goodTag.PrintToPrinter(1, true, 0, 10000);
                        }
                        if (_isPreview)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under its own method name so the two 8 cm paths can be told apart in the
                // log.
                LogExceptions.LogThis("ManageGoods", "GoodTag2WithoutPercent_InitReport", ex, true);
            }
        }

        private void goodTag2A4_InitReport(object sender, EventArgs e)
        {
            try
            {
                // The five A4 report types share this handler, and whichever one raised the event
                // is handled through its ReportClass base.
                ReportClass goodTag = sender as CrystalReports.GoodTag.GoodTag2A424In1;
                if (goodTag == null)
                {
                    goodTag = (sender as CrystalReports.GoodTag.GoodTag2A424In1);
                }
                if (goodTag == null)
                {
                    goodTag = (sender as CrystalReports.GoodTag.GoodTag2A412In1);
                }
                if (goodTag == null)
                {
                    goodTag = (sender as CrystalReports.GoodTag.GoodTag2A44In1);
                }
                if (goodTag == null)
                {
                    goodTag = (sender as CrystalReports.GoodTag.GoodTag2A42In1);
                }
                if (goodTag == null)
                {
                    goodTag = (sender as CrystalReports.GoodTag.GoodTag2A41In1);
                }
                if (goodTag != null)
                {
                    // Binding the whole table lets the report itself place up to four goods per
                    // row from the numbered columns, instead of one print per good.
                    goodTag.SetDataSource(DTForA4Print);
                    // The discount and name field objects are looked up in this named section,
                    // while the label text objects are looked up in the report's full object list.
                    Section section = goodTag.ReportDefinition.Sections["Section3"];
                    // Each block has its own try. A lookup that throws skips the rest of its block
                    // but not the later blocks, so a report lacking some of these objects still
                    // gets the others.
                    try
                    {
                        // The as-cast plus null check skips an object that is not a FieldObject. A
                        // missing name throws instead and is caught below.
                        FieldObject fo = section.ReportObjects["Discount11"] as FieldObject;
                        if (fo != null)
                        {
                            fo.Color = Settings.Default.SelectedColorForGoodTag;
                        }
                        fo = (section.ReportObjects["Discount21"] as FieldObject);
                        if (fo != null)
                        {
                            fo.Color = Settings.Default.SelectedColorForGoodTag;
                        }
                        fo = (section.ReportObjects["Discount31"] as FieldObject);
                        if (fo != null)
                        {
                            fo.Color = Settings.Default.SelectedColorForGoodTag;
                        }
                        fo = (section.ReportObjects["Discount41"] as FieldObject);
                        if (fo != null)
                        {
                            fo.Color = Settings.Default.SelectedColorForGoodTag;
                        }
                    }
                    catch
                    {
                    }
                    // Each label reads the caption and then the price type in parentheses. A
                    // caption of "Second:" gives "Second: (" followed by the price-type text and
                    // ")".
                    try
                    {
                        ((TextObject)goodTag.ReportDefinition.ReportObjects["lblDiscount1"]).Text = GetlblText + " (" + SaleSettingsClass.GetPriceTypeText + ")";
                        ((TextObject)goodTag.ReportDefinition.ReportObjects["lblDiscount2"]).Text = GetlblText + " (" + SaleSettingsClass.GetPriceTypeText + ")";
                        ((TextObject)goodTag.ReportDefinition.ReportObjects["lblDiscount3"]).Text = GetlblText + " (" + SaleSettingsClass.GetPriceTypeText + ")";
                        ((TextObject)goodTag.ReportDefinition.ReportObjects["lblDiscount4"]).Text = GetlblText + " (" + SaleSettingsClass.GetPriceTypeText + ")";
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Same rule as the 8 cm tags: the saved font is applied only when the
                        // default is turned off and a font exists.
                        if (!Settings.Default.UseDefaultTagFont && Settings.Default.GoodNameTagFontStyle != null)
                        {
                            FieldObject fo = section.ReportObjects["GoodName11"] as FieldObject;
                            if (fo != null)
                            {
                                fo.ApplyFont(Settings.Default.GoodNameTagFontStyle);
                            }
                            fo = (section.ReportObjects["GoodName21"] as FieldObject);
                            if (fo != null)
                            {
                                fo.ApplyFont(Settings.Default.GoodNameTagFontStyle);
                            }
                            fo = (section.ReportObjects["GoodName31"] as FieldObject);
                            if (fo != null)
                            {
                                fo.ApplyFont(Settings.Default.GoodNameTagFontStyle);
                            }
                            fo = (section.ReportObjects["GoodName41"] as FieldObject);
                            if (fo != null)
                            {
                                fo.ApplyFont(Settings.Default.GoodNameTagFontStyle);
                            }
                        }
                    }
                    catch
                    {
                    }
                    // A fixed Persian caption for the consumer price, followed by the price type
                    // in parentheses.
                    try
                    {
                        ((TextObject)goodTag.ReportDefinition.ReportObjects["lblPrice1"]).Text = "قیمت مصرف کننده: (" + SaleSettingsClass.GetPriceTypeText + ")";
                        ((TextObject)goodTag.ReportDefinition.ReportObjects["lblPrice2"]).Text = "قیمت مصرف کننده: (" + SaleSettingsClass.GetPriceTypeText + ")";
                        ((TextObject)goodTag.ReportDefinition.ReportObjects["lblPrice3"]).Text = "قیمت مصرف کننده: (" + SaleSettingsClass.GetPriceTypeText + ")";
                        ((TextObject)goodTag.ReportDefinition.ReportObjects["lblPrice4"]).Text = "قیمت مصرف کننده: (" + SaleSettingsClass.GetPriceTypeText + ")";
                    }
                    catch
                    {
                    }
                    // A4 sheets go to the global selected printer with zero margins, while the 8
                    // cm tags use the sale printer.
                    goodTag.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                    goodTag.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));
                    // A single preview or print covers all goods, because the whole table is
                    // already bound to the sheet.
                    if (_isPreview)
                    {
                        Sale.PrintPreviewForm printPreviewForm = new Sale.PrintPreviewForm(goodTag);
                        printPreviewForm.WindowState = FormWindowState.Maximized;
                        printPreviewForm.ShowDialog();
                    }
                    else
                    {
                        // One copy of the bound report, with every page sent in a single job.
                        goodTag.PrintToPrinter(1, true, 0, 10000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged rather than rethrown, so DoPrint still closes the dialog after a failed
                // real print.
                LogExceptions.LogThis("ManageGoods", "goodTag2A4_InitReport", ex, true);
            }
        }

        /// <summary>
        /// The button also has DialogResult Cancel and is the form's CancelButton, so Esc ends up
        /// here as well.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cmbSalePrices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single good can take a typed price, so only then is the box refilled. A
            // refill replaces anything typed there.
            if (rdoPrintDiscount.Checked && _gc != null && _gc.Count == 1)
            {
                CalculatePriceWithDiscount(_gc[0], false);
            }
        }

        /// <summary>
        /// Puts the cursor in the discount box each time the form is activated. When that box is
        /// disabled for several goods, the focus request has no effect.
        /// </summary>
        private void AskPriceWithDiscountForPrintTagForm_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, including the return from the preview window.
            nebPriceWithDiscount.Focus();
        }

        /// <summary>
        /// Returns the good's price after its own discount property. It returns 0 when the good or
        /// the sale price selection is missing, when the price or discount is not positive, or when
        /// anything throws. When justReturn is false, the result is also written into the discount
        /// box.
        /// </summary>
        private long CalculatePriceWithDiscount(Good good, bool justReturn)
        {
            try
            {
                // A good without a selected sale price, or a combo with no Guid, skips the
                // calculation and returns 0.
                if (good != null && cmbSalePrices.SelectedValue is Guid)
                {
                    long minPriceValue = 0;
                    if (good.Properties[(Guid)cmbSalePrices.SelectedValue]?.Value != null)
                    {
                        long.TryParse(good.Properties[(Guid)cmbSalePrices.SelectedValue].Value.ToString(), out minPriceValue);
                    }
                    decimal maxDiscount = new decimal(0);
                    // The discount comes from the good's own discount property. It is parsed as a
                    // decimal so that fractional percents such as 12.5 are accepted.
                    if (good.Properties[BaseObjects.GoodDiscountPropertyID]?.Value != null)
                    {
                        decimal.TryParse(good.Properties[BaseObjects.GoodDiscountPropertyID].Value.ToString(), out maxDiscount);
                    }
                    // A zero or negative discount returns 0, not the undiscounted price, and
                    // DTForA4Print then prints a blank discount field.
                    if (minPriceValue > 0 && maxDiscount > 0)
                    {
                        long retVal = 0;
                        if (SaleSettingsClass.PropDiscountModel == SaleSettingsClass.PropDiscountModelEnum.Percent)
                        {
                            // Percent model: the discount amount is truncated to whole units
                            // before subtracting. 125,000 at 15 % gives 18,750 off and returns
                            // 106,250. 99,999 at 12.5 % gives 12,499.875, truncated to 12,499, and
                            // returns 87,500.
                            retVal = (long)((decimal)minPriceValue * maxDiscount / new decimal(100));
                            retVal = minPriceValue - retVal;
                        }
                        // Two separate ifs on the model. Only one can match, so retVal is set at
                        // most once.
                        if (SaleSettingsClass.PropDiscountModel == SaleSettingsClass.PropDiscountModelEnum.Rial)
                        {
                            // Rial model: the discount is a fixed amount, e.g. 125,000 − 5,000 =
                            // 120,000. Any other model value leaves retVal at 0.
                            retVal = (long)((decimal)minPriceValue - maxDiscount);
                        }
                        // DTForA4Print passes true so that building the table leaves the box
                        // untouched. Load and the combo handler pass false to refill it.
                        if (!justReturn)
                        {
                            nebPriceWithDiscount.Value = retVal;
                        }
                        return retVal;
                    }
                }
                return 0L;
            }
            catch
            {
                // Any exception, for example from a property lookup, gives 0, the same as "no
                // discount".
                return 0L;
            }
        }

        private void btnSelectColor2_Click(object sender, EventArgs e)
        {
            // The dialog opens on the saved colour, so the user starts from the current choice.
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = Settings.Default.SelectedColorForGoodTag;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // The colour is saved at once, so Cancel does not undo it. The other options are
                // saved only on print or preview.
                Settings.Default.SelectedColorForGoodTag = colorDialog.Color;
                // Saving here makes the colour available to the report handlers on the next print,
                // since they read it from the settings.
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Fires when this radio is checked or unchecked. Clicking rdoPrintDiscount unchecks this
        /// one, so this single handler keeps both groups in step.
        /// </summary>
        private void rdoPrintSecondPrice_CheckedChanged(object sender, EventArgs e)
        {
            grpPrintSecondPrice.Enabled = rdoPrintSecondPrice.Checked;
            grpPrintDiscount.Enabled = !rdoPrintSecondPrice.Checked;
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            // A new dialog each time, so nothing is carried over except through _font and the
            // saved setting.
            FontDialog fontDialog = new FontDialog();
            if (Settings.Default.GoodNameTagFontStyle != null)
            {
                // The picker starts from the saved font each time. The choice is kept in _font and
                // saved by DoPrint, so closing the form without printing discards it.
                _font = Settings.Default.GoodNameTagFontStyle;
            }
            if (_font != null)
            {
                // Only set when a font exists. Otherwise the dialog opens on its own default.
                fontDialog.Font = _font;
            }
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // Cancel leaves _font as the saved font, so DoPrint would write back that same
                // font.
                _font = fontDialog.Font;
            }
        }

        private void chkDefaultFont_CheckedChanged(object sender, EventArgs e)
        {
            // Loading the saved setting also raises this, so the button's enabled state follows
            // the stored choice.
            btnFont.Enabled = !chkDefaultFont.Checked;
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the event handlers: Click for the four buttons,
        /// SelectedIndexChanged on the sale-price combo, CheckedChanged on the second-price radio
        /// and the default-font box, and the form's Load and Activated. It also sets the starting
        /// state: the 8 cm layout checked, the default font checked and the font button disabled.
        /// btnOk is the AcceptButton and btnCancel the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            btnCancel = new MyJanusButtonUserControl();
            btnOk = new MyJanusButtonUserControl();
            nebPriceWithDiscount = new MyNumberEditBoxUserControl();
            cmbSalePrices = new MyComboBoxUserControl();
            label8 = new Label();
            btnSelectColor2 = new MyJanusButtonUserControl();
            rdo8CM = new MyRadioButtonUserControl();
            rdoA421In1 = new MyRadioButtonUserControl();
            label2 = new Label();
            lblGoodCount = new Label();
            txtDiscountText = new TextBox();
            rdoA44In1 = new MyRadioButtonUserControl();
            rdoA42In1 = new MyRadioButtonUserControl();
            rdoA41In1 = new MyRadioButtonUserControl();
            grpPrintDiscount = new Janus.Windows.EditControls.UIGroupBox();
            grpPrintSecondPrice = new Janus.Windows.EditControls.UIGroupBox();
            cmbSecoundPrice = new MyComboBoxUserControl();
            label1 = new Label();
            panel1 = new Panel();
            rdoA412In1 = new MyRadioButtonUserControl();
            rdoPrintSecondPrice = new MyRadioButtonUserControl();
            rdoPrintDiscount = new MyRadioButtonUserControl();
            label3 = new Label();
            label4 = new Label();
            btnFont = new MyJanusButtonUserControl();
            chkDefaultFont = new MyCheckedBoxUserControl();
            btnShowPreview = new MyJanusButtonUserControl();
            rdo8CMWithoutPercent = new MyRadioButtonUserControl();
            ((System.ComponentModel.ISupportInitialize)grpPrintDiscount).BeginInit();
            grpPrintDiscount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grpPrintSecondPrice).BeginInit();
            grpPrintSecondPrice.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Image = Resources.Exit;
            btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnCancel.ImageSize = new Size(24, 24);
            btnCancel.Location = new Point(109, 434);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(95, 30);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "انصراف";
            btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom;
            btnOk.Image = Resources.OK;
            btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnOk.ImageSize = new Size(24, 24);
            btnOk.Location = new Point(210, 434);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(95, 30);
            btnOk.TabIndex = 8;
            btnOk.Text = "تایید";
            btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnOk.Click += btnOk_Click;
            // 
            // nebPriceWithDiscount
            // 
            nebPriceWithDiscount.AllowDot = false;
            nebPriceWithDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nebPriceWithDiscount.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
            nebPriceWithDiscount.IsForce = false;
            nebPriceWithDiscount.IsNumber = false;
            nebPriceWithDiscount.IsPhone = false;
            nebPriceWithDiscount.Location = new Point(50, 29);
            nebPriceWithDiscount.MaxLength = 30;
            nebPriceWithDiscount.Name = "nebPriceWithDiscount";
            nebPriceWithDiscount.Property = null;
            nebPriceWithDiscount.RaiseEvent = true;
            nebPriceWithDiscount.RightToLeft = RightToLeft.Yes;
            nebPriceWithDiscount.Size = new Size(196, 24);
            nebPriceWithDiscount.TabIndex = 1;
            nebPriceWithDiscount.Text = "0";
            nebPriceWithDiscount.TextAlign = HorizontalAlignment.Center;
            nebPriceWithDiscount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // cmbSalePrices
            // 
            cmbSalePrices.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbSalePrices.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbSalePrices.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbSalePrices.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSalePrices.FormattingEnabled = true;
            cmbSalePrices.IsForce = true;
            cmbSalePrices.Location = new Point(208, 130);
            cmbSalePrices.Name = "cmbSalePrices";
            cmbSalePrices.Property = null;
            cmbSalePrices.Size = new Size(196, 21);
            cmbSalePrices.TabIndex = 1;
            cmbSalePrices.SelectedIndexChanged += cmbSalePrices_SelectedIndexChanged;
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new Point(410, 134);
            label8.Name = "label8";
            label8.Size = new Size(68, 13);
            label8.TabIndex = 10;
            label8.Text = "قیمت فروش:";
            // 
            // btnSelectColor2
            // 
            btnSelectColor2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSelectColor2.Image = Resources.SelectColor;
            btnSelectColor2.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            btnSelectColor2.ImageSize = new Size(28, 28);
            btnSelectColor2.Location = new Point(334, 380);
            btnSelectColor2.Name = "btnSelectColor2";
            btnSelectColor2.Size = new Size(37, 35);
            btnSelectColor2.TabIndex = 6;
            btnSelectColor2.ToolTipText = "انتخاب رنگ";
            btnSelectColor2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnSelectColor2.Click += btnSelectColor2_Click;
            // 
            // rdo8CM
            // 
            rdo8CM.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdo8CM.AutoSize = true;
            rdo8CM.Checked = true;
            rdo8CM.Location = new Point(405, 3);
            rdo8CM.Name = "rdo8CM";
            rdo8CM.Size = new Size(75, 17);
            rdo8CM.TabIndex = 0;
            rdo8CM.Text = "8 سانتیمتر";
            rdo8CM.UseVisualStyleBackColor = true;
            // 
            // rdoA421In1
            // 
            rdoA421In1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoA421In1.AutoSize = true;
            rdoA421In1.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
            rdoA421In1.Location = new Point(391, 37);
            rdoA421In1.Name = "rdoA421In1";
            rdoA421In1.Size = new Size(87, 21);
            rdoA421In1.TabIndex = 5;
            rdoA421In1.Text = "A4 - 21*1";
            rdoA421In1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(365, 17);
            label2.Name = "label2";
            label2.Size = new Size(130, 13);
            label2.TabIndex = 14;
            label2.Text = "تعداد کالاهای انتخاب شده:";
            // 
            // lblGoodCount
            // 
            lblGoodCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblGoodCount.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
            lblGoodCount.Location = new Point(163, 14);
            lblGoodCount.Name = "lblGoodCount";
            lblGoodCount.Size = new Size(197, 21);
            lblGoodCount.TabIndex = 15;
            lblGoodCount.Text = "0";
            // 
            // txtDiscountText
            // 
            txtDiscountText.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtDiscountText.Location = new Point(248, 30);
            txtDiscountText.Name = "txtDiscountText";
            txtDiscountText.Size = new Size(85, 21);
            txtDiscountText.TabIndex = 0;
            txtDiscountText.Text = "قیمت با تخفیف:";
            // 
            // rdoA44In1
            // 
            rdoA44In1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoA44In1.AutoSize = true;
            rdoA44In1.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
            rdoA44In1.Location = new Point(193, 37);
            rdoA44In1.Name = "rdoA44In1";
            rdoA44In1.Size = new Size(79, 21);
            rdoA44In1.TabIndex = 3;
            rdoA44In1.Text = "A4 - 4*1";
            rdoA44In1.UseVisualStyleBackColor = true;
            // 
            // rdoA42In1
            // 
            rdoA42In1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoA42In1.AutoSize = true;
            rdoA42In1.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
            rdoA42In1.Location = new Point(98, 37);
            rdoA42In1.Name = "rdoA42In1";
            rdoA42In1.Size = new Size(79, 21);
            rdoA42In1.TabIndex = 2;
            rdoA42In1.Text = "A4 - 2*1";
            rdoA42In1.UseVisualStyleBackColor = true;
            // 
            // rdoA41In1
            // 
            rdoA41In1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoA41In1.AutoSize = true;
            rdoA41In1.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
            rdoA41In1.Location = new Point(3, 37);
            rdoA41In1.Name = "rdoA41In1";
            rdoA41In1.Size = new Size(79, 21);
            rdoA41In1.TabIndex = 1;
            rdoA41In1.Text = "A4 - 1*1";
            rdoA41In1.UseVisualStyleBackColor = true;
            // 
            // grpPrintDiscount
            // 
            grpPrintDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            grpPrintDiscount.Controls.Add(txtDiscountText);
            grpPrintDiscount.Controls.Add(nebPriceWithDiscount);
            grpPrintDiscount.Location = new Point(158, 251);
            grpPrintDiscount.Name = "grpPrintDiscount";
            grpPrintDiscount.Size = new Size(346, 77);
            grpPrintDiscount.TabIndex = 3;
            grpPrintDiscount.Text = "     تخفیف محاسبه و چاپ شود";
            grpPrintDiscount.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // grpPrintSecondPrice
            // 
            grpPrintSecondPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            grpPrintSecondPrice.Controls.Add(cmbSecoundPrice);
            grpPrintSecondPrice.Controls.Add(label1);
            grpPrintSecondPrice.Location = new Point(158, 165);
            grpPrintSecondPrice.Name = "grpPrintSecondPrice";
            grpPrintSecondPrice.Size = new Size(346, 77);
            grpPrintSecondPrice.TabIndex = 2;
            grpPrintSecondPrice.Text = "      قیمت دوم چاپ شود";
            grpPrintSecondPrice.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // cmbSecoundPrice
            // 
            cmbSecoundPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbSecoundPrice.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbSecoundPrice.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbSecoundPrice.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSecoundPrice.FormattingEnabled = true;
            cmbSecoundPrice.IsForce = true;
            cmbSecoundPrice.Location = new Point(50, 32);
            cmbSecoundPrice.Name = "cmbSecoundPrice";
            cmbSecoundPrice.Property = null;
            cmbSecoundPrice.Size = new Size(196, 21);
            cmbSecoundPrice.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(252, 36);
            label1.Name = "label1";
            label1.Size = new Size(57, 13);
            label1.TabIndex = 12;
            label1.Text = "قیمت دوم:";
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel1.Controls.Add(rdo8CMWithoutPercent);
            panel1.Controls.Add(rdoA412In1);
            panel1.Controls.Add(rdoA41In1);
            panel1.Controls.Add(rdoA42In1);
            panel1.Controls.Add(rdoA44In1);
            panel1.Controls.Add(rdoA421In1);
            panel1.Controls.Add(rdo8CM);
            panel1.Location = new Point(12, 41);
            panel1.Name = "panel1";
            panel1.Size = new Size(502, 76);
            panel1.TabIndex = 0;
            // 
            // rdoA412In1
            // 
            rdoA412In1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoA412In1.AutoSize = true;
            rdoA412In1.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
            rdoA412In1.Location = new Point(288, 37);
            rdoA412In1.Name = "rdoA412In1";
            rdoA412In1.Size = new Size(87, 21);
            rdoA412In1.TabIndex = 6;
            rdoA412In1.Text = "A4 - 12*1";
            rdoA412In1.UseVisualStyleBackColor = true;
            // 
            // rdoPrintSecondPrice
            // 
            rdoPrintSecondPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoPrintSecondPrice.AutoSize = true;
            rdoPrintSecondPrice.Location = new Point(482, 165);
            rdoPrintSecondPrice.Name = "rdoPrintSecondPrice";
            rdoPrintSecondPrice.Size = new Size(14, 13);
            rdoPrintSecondPrice.TabIndex = 24;
            rdoPrintSecondPrice.UseVisualStyleBackColor = true;
            rdoPrintSecondPrice.CheckedChanged += rdoPrintSecondPrice_CheckedChanged;
            // 
            // rdoPrintDiscount
            // 
            rdoPrintDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoPrintDiscount.AutoSize = true;
            rdoPrintDiscount.Location = new Point(482, 252);
            rdoPrintDiscount.Name = "rdoPrintDiscount";
            rdoPrintDiscount.Size = new Size(14, 13);
            rdoPrintDiscount.TabIndex = 25;
            rdoPrintDiscount.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(374, 390);
            label3.Name = "label3";
            label3.Size = new Size(120, 13);
            label3.TabIndex = 26;
            label3.Text = "رنگ قیمت دوم یا تخفیف:";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new Point(414, 347);
            label4.Name = "label4";
            label4.Size = new Size(80, 13);
            label4.TabIndex = 27;
            label4.Text = "نوع قلم نام کالا:";
            // 
            // btnFont
            // 
            btnFont.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFont.Enabled = false;
            btnFont.Image = Resources.Font;
            btnFont.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            btnFont.ImageSize = new Size(28, 28);
            btnFont.Location = new Point(334, 336);
            btnFont.Name = "btnFont";
            btnFont.Size = new Size(37, 35);
            btnFont.TabIndex = 4;
            btnFont.ToolTipText = "نوع قلم نام کالا";
            btnFont.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnFont.Click += btnFont_Click;
            // 
            // chkDefaultFont
            // 
            chkDefaultFont.AutoSize = true;
            chkDefaultFont.Checked = true;
            chkDefaultFont.CheckState = CheckState.Checked;
            chkDefaultFont.Location = new Point(255, 354);
            chkDefaultFont.Name = "chkDefaultFont";
            chkDefaultFont.Property = null;
            chkDefaultFont.Size = new Size(73, 17);
            chkDefaultFont.TabIndex = 5;
            chkDefaultFont.Text = "پیش فرض";
            chkDefaultFont.UseVisualStyleBackColor = true;
            chkDefaultFont.CheckedChanged += chkDefaultFont_CheckedChanged;
            // 
            // btnShowPreview
            // 
            btnShowPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnShowPreview.Image = Resources.Eye;
            btnShowPreview.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnShowPreview.ImageSize = new Size(23, 13);
            btnShowPreview.Location = new Point(311, 434);
            btnShowPreview.Name = "btnShowPreview";
            btnShowPreview.Size = new Size(95, 30);
            btnShowPreview.TabIndex = 7;
            btnShowPreview.Text = "پیش نمایش";
            btnShowPreview.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnShowPreview.Click += btnShowPreview_Click;
            // 
            // rdo8CMWithoutPercent
            // 
            rdo8CMWithoutPercent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdo8CMWithoutPercent.AutoSize = true;
            rdo8CMWithoutPercent.Location = new Point(273, 3);
            rdo8CMWithoutPercent.Name = "rdo8CMWithoutPercent";
            rdo8CMWithoutPercent.Size = new Size(126, 17);
            rdo8CMWithoutPercent.TabIndex = 7;
            rdo8CMWithoutPercent.Text = "8 سانتیمتر بدون درصد";
            rdo8CMWithoutPercent.UseVisualStyleBackColor = true;
            // 
            // AskPriceWithDiscountForPrintTagForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(514, 482);
            Controls.Add(btnShowPreview);
            Controls.Add(chkDefaultFont);
            Controls.Add(btnFont);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(rdoPrintDiscount);
            Controls.Add(btnSelectColor2);
            Controls.Add(rdoPrintSecondPrice);
            Controls.Add(panel1);
            Controls.Add(grpPrintSecondPrice);
            Controls.Add(grpPrintDiscount);
            Controls.Add(lblGoodCount);
            Controls.Add(label2);
            Controls.Add(cmbSalePrices);
            Controls.Add(label8);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "AskPriceWithDiscountForPrintTagForm";
            Text = "    قیمت با تخفیف";
            Activated += AskPriceWithDiscountForPrintTagForm_Activated;
            Load += AskPriceWithDiscountForPrintTagForm_Load;
            ((System.ComponentModel.ISupportInitialize)grpPrintDiscount).EndInit();
            grpPrintDiscount.ResumeLayout(false);
            grpPrintDiscount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grpPrintSecondPrice).EndInit();
            grpPrintSecondPrice.ResumeLayout(false);
            grpPrintSecondPrice.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
