/*
 * Fills Crystal Reports label templates with a good's data and prints them. The full PrintLabel
 * overload reads the current label design row and its property rows, and picks a template from the
 * design's width and height. For each property, and for each label across a row, it fills the next
 * numbered Image or Text object and sets its position. Image bytes go into a one-row data set,
 * unused objects are blanked, and the template is printed. The shorter overloads only supply
 * defaults, and PrintLabelA4 hands each subreport cell of an A4 sheet to PrintLabel as the target
 * document.
 */
using System;
using System.Text;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace ValvoTo.Classes.Labeling
{
    /// <summary>
    /// Has no fields, so every call builds its own report documents and data set and nothing
    /// carries over between calls.
    /// </summary>
    public class PrintLabelClass
    {
        /// <summary>
        /// Prints count copies with no customer name or document number. A count of 0 makes the
        /// full overload ask the user how many copies to print.
        /// </summary>
        public bool PrintLabel(Goods.Good good, System.Drawing.Graphics graphic, bool forChattel, bool forSale, int count)
        {
            return PrintLabel(good, true, graphic, forChattel, forSale, count, string.Empty, string.Empty);
        }

        /// <summary>
        /// Same as the first overload, but the customer and sale document number properties show
        /// csName and docNumber instead of empty text.
        /// </summary>
        public bool PrintLabel(Goods.Good good, System.Drawing.Graphics graphic, bool forChattel, bool forSale, int count, string csName, string docNumber)
        {
            return PrintLabel(good, true, graphic, forChattel, forSale, count, csName, docNumber);
        }

        /// <summary>
        /// Passes a null report document, so the full overload creates its own template, prints it
        /// and disposes it.
        /// </summary>
        public bool PrintLabel(Goods.Good good, bool sendprint, System.Drawing.Graphics graphic, bool forChattel, bool forSale, int count, string csName, string docNumber)
        {
            return PrintLabel(good, sendprint, graphic, forChattel, forSale, count, csName, docNumber, null);
        }

        /// <summary>
        /// Returns false after a message box when the good, the design, a known label size or the
        /// property rows are missing. Returns false after logging any exception, and true
        /// otherwise, including when the user cancels the count dialog. A non-null reportDocument
        /// becomes the target instead of a new template: its margins are left alone, nothing is
        /// printed and it is not disposed. PrintLabelA4 relies on this to fill sheet cells. A
        /// non-null graphic measures text widths; otherwise widths are estimated from the font
        /// size.
        /// </summary>
        public bool PrintLabel(Goods.Good good, bool sendprint, System.Drawing.Graphics graphic, bool forChattel, bool forSale, int count, string csName, string docNumber, ReportDocument reportDocument)
        {
            try
            {
                // Checked first because the loop below reads good.GoodName and good.Properties for
                // most property rows.
                if (good == null)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("مقدار کالا خالی است", "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return false;
                }
                // Stays 0 unless realWidth matches a case below. It then acts as the horizontal
                // span of one label: it offsets each label across a row, and right and centre
                // alignment subtract object widths from it.
                int ReportType = 0;

                int width = 0;
                int PrintCount = 0;
                int Space = 0;
                ReportDocument crystallRep = null;
                // Only the first row of the design table is used. Its ID must be a Guid because it
                // keys the property lookup further down.
                DataTable dtDesign = LabelDesignClass.GetCurrentDesign(forChattel, forSale);
                if (dtDesign == null || dtDesign.Rows.Count == 0 || (!(dtDesign.Rows[0][LabelDesignClass.Fields.ID.ToString()] is Guid)))
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("طرح لیبل یافت نشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    return false;
                }

                // Unparseable design values leave these at 0. A PrintCount of 0 means the inner
                // label loop never runs, so every slot is hidden and blank labels are printed.
                int.TryParse(dtDesign.Rows[0][LabelDesignClass.Fields.Width.ToString()].ToString(), out width);
                int.TryParse(dtDesign.Rows[0][LabelDesignClass.Fields.PrintCount.ToString()].ToString(), out PrintCount);
                int.TryParse(dtDesign.Rows[0][LabelDesignClass.Fields.Space.ToString()].ToString(), out Space);
                int realWidth;
                int realHeight;
                // realWidth and realHeight pick the template. Example: width 50 with height 20
                // selects LabelCR5020 with span 2845, while width 50 with any height other than 25
                // or 20 falls through to LabelCR5030.
                int.TryParse(dtDesign.Rows[0][LabelDesignClass.Fields.Width.ToString()].ToString(), out realWidth);
                int.TryParse(dtDesign.Rows[0][LabelDesignClass.Fields.Height.ToString()].ToString(), out realHeight);
                switch (realWidth)
                {
                    case 45:
                        ReportType = 2800;
                        if (realHeight == 15)
                        {
                            crystallRep = new Crystalls.LabelCR4515();
                        }
                        else
                        {
                            crystallRep = new Crystalls.LabelCR4530();
                        }

                        break;
                    // Widths 29 and 31 share the three-row template and the span 1740.
                    case 29:
                    case 31:
                        ReportType = 1740;
                        crystallRep = new Crystalls.LabelCR3Row();
                        break;
                    case 35:
                        ReportType = 1990;
                        crystallRep = new Crystalls.LabelCR3525();
                        break;
                    case 40:
                        ReportType = 2850;
                        crystallRep = new Crystalls.LabelCR4025();
                        break;
                    case 50:
                        ReportType = 2845;
                        if (realHeight == 25)
                        {
                            crystallRep = new Crystalls.LabelCR5025();
                        }
                        else if (realHeight == 20)
                        {
                            crystallRep = new Crystalls.LabelCR5020();
                        }
                        else
                        {
                            crystallRep = new Crystalls.LabelCR5030();
                        }
                        break;
                    case 55:
                        ReportType = 3130;
                        if (realHeight == 45)
                        {
                            crystallRep = new Crystalls.LabelCR5545();
                        }
                        else
                        {
                            crystallRep = new Crystalls.LabelCR5055();
                        }
                        break;
                    // Width 70 is the only case that gives span 4000. The barcode sizing and the
                    // side alignment below use fixed offsets for that span.
                    case 70:
                        ReportType = 4000;
                        crystallRep = new Crystalls.JewelLabelCR();
                        break;
                }
                // A design with three or two labels per row replaces the size-based template but
                // keeps ReportType from the switch. An unknown width therefore still ends in the
                // size warning below.
                if (PrintCount == 3)
                {
                    crystallRep = new Crystalls.LabelCR3Row();
                }
                if (PrintCount == 2)
                {
                    crystallRep = new Crystalls.LabelCR2Row();
                }
                // A caller-supplied document takes precedence over every template chosen above.
                if(reportDocument!=null)
                    crystallRep = reportDocument;

                // Checked after the template choice, so a width outside the switch fails here even
                // when PrintCount chose a template.
                if (ReportType == 0)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("اندازه لیبل نامشخص است", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    return false;
                }
                // The design's property rows decide what goes on the label. Without them there is
                // nothing to place.
                DataTable dtProps = LabelingPropsClass.GetProps((Guid)dtDesign.Rows[0][LabelDesignClass.Fields.ID.ToString()]);
                if (dtProps == null || dtProps.Rows.Count == 0)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("طراحی لیبل یافت نشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    return false;
                }
                // printCount is the number of copies sent to the printer, unlike PrintCount, which
                // is the number of labels across a row. When the user cancels the dialog the
                // method returns true, so callers do not treat it as a failure.
                int printCount = count;
                if (count == 0)
                {
                    ValvoTo.Forms.Labeling.AskCountLabelPrintForm askCnt = new ValvoTo.Forms.Labeling.AskCountLabelPrintForm();
                    if (askCnt.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                        return true;
                    printCount = askCnt.Count;
                    askCnt.Dispose();
                }

                // rightToLeft only changes the fixed offsets applied to the 4000 span in the side
                // alignment below.
                string printerName = dtDesign.Rows[0][LabelDesignClass.Fields.PrinterName.ToString()].ToString();
                bool rightToLeft;
                bool.TryParse(dtDesign.Rows[0][LabelDesignClass.Fields.RightToLeft.ToString()].ToString(), out rightToLeft);
                // One data row holds the bytes for every ImageN column. It is added now, filled
                // while slots are assigned, and bound with SetDataSource at the end.
                LabelImageDataSet lds = new LabelImageDataSet();

                DataRow newRow = lds.Tables["dtLabelImage"].NewRow();
                lds.Tables["dtLabelImage"].Rows.Add(newRow);
                

                // Margins are zeroed only on a template this method created; a caller's cell
                // document keeps its own.
                if(reportDocument==null)
                    crystallRep.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                string Seprator = Classes.Global.ValvoToUtilityClass.FontSeprator;
                // These counters are shared by all properties and labels. Pictures and barcodes
                // use Image1..Image10, right-to-left text uses Text1..Text50, and left-to-right
                // text and barcode captions use Text51..Text100. Each placed item takes the next
                // number, and the final counter values are where the hide step starts.
                int ImageCount = 1;
                
                int TextCount = 1;
                int TextCount2 = 51;
                // Outer loop over the design's property rows. Each row resolves its value once and
                // is then placed once for every label across the row.
                for (int i = 0; i < dtProps.Rows.Count; i++)
                {
                    Guid prID = (Guid)dtProps.Rows[i][LabelingPropsClass.Fields.PropID.ToString()];
                    string value = string.Empty;
                    // Special property IDs take their value from the arguments or a dialog instead
                    // of the good. Any other ID reads the good's own property and stays empty when
                    // the good lacks it or its value is null.
                    if (prID == Global.BaseObjects.GoodNameIDForLabeling)
                    {
                        value = good.GoodName;
                    }
                    else
                        if (prID == Global.BaseObjects.SupplierIDForLabeling)
                        {
                            // The supplier dialog opens once for every supplier property row, and
                            // the result is read back from application settings rather than from
                            // the form.
                            ValvoTo.Forms.Labeling.AskSupplierNameForm form = new ValvoTo.Forms.Labeling.AskSupplierNameForm();
                            form.ShowDialog();
                            value = Properties.Settings.Default.SupplierNameForLabeling;
                        }
                        else
                            if (prID == Global.BaseObjects.CustomerIDForLabeling)
                            {
                                value = csName;
                            }
                            else
                                if (prID == Global.BaseObjects.SaleDocNumberIDForLabeling)
                                {
                                    value = docNumber;
                                }
                                else
                                    if (good.Properties[prID] != null && good.Properties[prID].Value!=null)
                                    {
                                        // A group-reference property shows the referenced object's
                                        // GoodName instead of the raw value.
                                        if (good.Properties[prID].PropertyType != PropertyTypeEnum.RefrenceToGroup)
                                        {
                                            value = good.Properties[prID].Value.ToString();
                                        }
                                        else
                                        {
                                            // When the referenced object is null, the value stays
                                            // empty.
                                            if (good.Properties[prID].ObjectValue != null)
                                                value = good.Properties[prID].ObjectValue.GoodName;
                                        }
                                    }
                    // Negative positions are clamped to 0, and unparseable ones also end as 0.
                    float px;
                    float.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.PX.ToString()].ToString(), out px);
                    if (px < 0)
                        px = 0;
                    float py;
                    float.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.PY.ToString()].ToString(), out py);
                    if (py < 0)
                        py = 0;

                    bool ltr;
                    // ltr, twoLine and calculateDiscount become false when their column is empty
                    // or not a bool string.
                    bool.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.LTR.ToString()].ToString(), out ltr);
                    bool twoLine;
                    bool.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.TwoLine.ToString()].ToString(), out twoLine);
                    bool calculateDiscount;
                    bool.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.CalculateDiscount.ToString()].ToString(), out calculateDiscount);
                    // The before and after texts wrap the value only for text items; pictures and
                    // barcodes ignore them.
                    string beforText = dtProps.Rows[i][LabelingPropsClass.Fields.BeforText.ToString()].ToString();
                    string afterText = dtProps.Rows[i][LabelingPropsClass.Fields.AfterText.ToString()].ToString();
                    string image = dtProps.Rows[i][LabelingPropsClass.Fields.Image.ToString()].ToString();
                    System.Drawing.Image imgLabel = null;
                    int imageSizeWith = 0;
                    int imageSizeHeight = 0;
                    // A non-empty image string makes this row a picture item, which takes
                    // precedence over the barcode and text branches in the label loop. The size
                    // columns are read only in this case, because barcodes size themselves from
                    // the generated bitmap.
                    if (image.Length > 0)
                    {
                        imgLabel = Classes.Global.ValvoToUtilityClass.GetImage(image);
                        int.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.ImageSizeWith.ToString()].ToString(), out imageSizeWith);
                        int.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.ImageSizeHeight.ToString()].ToString(), out imageSizeHeight);
                    }
                    // Tahoma 12 is used when the row has no font string. The font size also drives
                    // the width estimate when no Graphics is given.
                    System.Drawing.Font font = new System.Drawing.Font("Tahoma", 12);
                    string fontStr = dtProps.Rows[i][LabelingPropsClass.Fields.Font.ToString()].ToString();
                    if (fontStr != string.Empty)
                    {
                        System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
                        font = (System.Drawing.Font)fc.ConvertFromString(fontStr);
                        char[] sep = { ';' };
                        string[] ss = fontStr.Split(sep);
                        if (ss != null && ss.Length > 0)
                        {
                            // When the converted font's text starts with the first ';'-separated
                            // part of the stored string, the string is rewritten with FontSeprator
                            // in place of ';' and ',' and converted again.
                            if ((font.ToString().IndexOf(ss[0])) == 0)
                            {
                                fontStr = fontStr.Replace(";", Seprator).Replace(",", Seprator);
                                font = (System.Drawing.Font)fc.ConvertFromString(fontStr);
                            }
                        }
                    }
                    // Barcode settings are read for every row but only matter when no image is
                    // set.
                    bool isBarcode = false;
                    bool.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.IsBarcode.ToString()].ToString(), out isBarcode);
                    int barHeight = 0;
                    int.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.BarcodeHeight.ToString()].ToString(), out barHeight);
                    bool showText = false;
                    bool.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.ShowText.ToString()].ToString(), out showText);
                    int barType = 0;
                    int.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.Symbology.ToString()].ToString(), out barType);
                    // The stored integer is cast directly to the barcode library's type enum.
                    BarcodeLib.Barcode.BarcodeType barBarcodeType = (BarcodeLib.Barcode.BarcodeType)barType;
                    int side = 0;
                    // A side of 1, 2 or 3 moves the item to right, centre or left alignment in the
                    // label loop. Any other value keeps the px position.
                    int.TryParse(dtProps.Rows[i][LabelingPropsClass.Fields.Side.ToString()].ToString(), out side);
                    // Inner loop over the labels across one row. addleft shifts each object by one
                    // span plus Space*60 per label. Example: span 2800 and Space 2 give 0 for
                    // label 0 and 2800 + 120 = 2920 for label 1.
                    for (int label = 0; label < PrintCount; label++)
                    {
                        int addleft = (label * ReportType) + ((Space * 60) * label);
                        // name is the slot just filled and textName is a barcode caption slot, if
                        // any. The side alignment below reads both.
                        string name;
                        string textName = string.Empty;
                        int widthBarcode = 0;
                        #region Image
                        // Picture items are stored as BMP bytes in the matching data column and
                        // then placed. px and py are truncated before scaling, so px 3.7 gives
                        // Left = addleft + 45 and py 2 gives Top = 32.
                        if (imgLabel != null)
                        {
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                            {
                                imgLabel.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                                newRow["Image" + ImageCount.ToString()] = ms.ToArray();
                                crystallRep.ReportDefinition.ReportObjects["Image" + ImageCount.ToString()].Left = addleft + ((int)px * 15);
                                crystallRep.ReportDefinition.ReportObjects["Image" + ImageCount.ToString()].Top = (int)py * 16;
                                crystallRep.ReportDefinition.ReportObjects["Image" + ImageCount.ToString()].Width = imageSizeWith * 15;
                                crystallRep.ReportDefinition.ReportObjects["Image" + ImageCount.ToString()].Height = imageSizeHeight * 16;
                                name = "Image" + ImageCount.ToString();
                                ImageCount = ImageCount + 1;
                            }
                        }
                        #endregion
                        #region BarCode
                        else if (isBarcode)
                        {
                            // The barcode is generated from the resolved value on every label pass
                            // and stored in an Image slot, like a picture.
                            System.Drawing.Bitmap bittmap = LabelDesignClass.GenerateBarcode(barBarcodeType, value, false, barHeight);
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                            {
                                // GetEncoder looks up the BMP codec, which is given a quality
                                // parameter before the bitmap is saved to the stream.
                                System.Drawing.Imaging.ImageCodecInfo jgpEncoder = GetEncoder(System.Drawing.Imaging.ImageFormat.Bmp);
                                System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                                System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                                System.Drawing.Imaging.EncoderParameter myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, 10000000L);
                                myEncoderParameters.Param[0] = myEncoderParameter;
                                bittmap.Save(ms, jgpEncoder, myEncoderParameters);
                                newRow["Image" + ImageCount.ToString()] = ms.ToArray();
                                crystallRep.ReportDefinition.ReportObjects["Image" + ImageCount.ToString()].Left = addleft + ((int)px * 15);
                                crystallRep.ReportDefinition.ReportObjects["Image" + ImageCount.ToString()].Top = (int)py * 16;
                                // The bitmap width is converted to millimetres and scaled by
                                // 96/1.694. Example: 20 mm gives (20*96)/1.694, about 1133. The
                                // 4000 span uses a fixed 1200 instead. widthBarcode is kept so the
                                // caption can be centred under the barcode.
                                float w = LabelDesignClass.ConvertPixelToMM(bittmap.Width, LabelDesignClass.Side.X);
                                float h = LabelDesignClass.ConvertPixelToMM(bittmap.Height, LabelDesignClass.Side.Y);
                                if (ReportType == 4000)
                                {
                                    widthBarcode = 1200;
                                }
                                else
                                {
                                    widthBarcode = (int)((w * 96.0f) / 1.694);
                                }
                                crystallRep.ReportDefinition.ReportObjects["Image" + ImageCount.ToString()].Width = widthBarcode;
                                // Height uses the same scaling from the bitmap's millimetre
                                // height, with no special case for the 4000 span.
                                crystallRep.ReportDefinition.ReportObjects["Image" + ImageCount.ToString()].Height = (int)((h * 96.0f) / 1.694);
                                name = "Image" + ImageCount.ToString();
                                ImageCount = ImageCount + 1;
                                // The caption takes the next Text51..Text100 slot and sits 200
                                // below the scaled py. barHeight 30 scales py by 16; any other
                                // height scales it by 21.
                                if (showText)
                                {
                                    ((TextObject)crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()]).Text = value;
                                    crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Left = addleft + ((int)px * 15);
                                    if (barHeight == 30)
                                        crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Top = 200 + ((int)py * 16);
                                    else
                                        crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Top = 200 + ((int)py * 21);
                                    if (font != null)
                                    {
                                        int wd = 0;
                                        // The caption width comes from Graphics when one is given.
                                        // Otherwise it is font size*13 per character: size 12 and
                                        // 8 characters give 156*8 = 1248 before the *15 scaling,
                                        // and size 12 gives a height of 300.
                                        if (graphic != null)
                                        {
                                            System.Drawing.SizeF ss = graphic.MeasureString(value, font);
                                            wd = (int)ss.Width;
                                        }
                                        else
                                        {
                                            wd = ((int)(font.Size * 13)) * value.Length;
                                        }
                                        ((TextObject)crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()]).ApplyFont(font);
                                        crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Width = wd * 15;
                                        crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Height = ((int)font.Size) * 25;
                                    }
                                    textName = "Text" + TextCount2.ToString();
                                    TextCount2 = TextCount2 + 1;
                                }

                            }

                        }
                        #endregion
                        else
                        {
                            #region Text
                            // Only non-code integer properties are reformatted. Commas are
                            // stripped first so that an already formatted value parses.
                            if (good.Properties[prID] != null && !good.Properties[prID].IsCode &&
                        good.Properties[prID].PropertyType == PropertyTypeEnum.Integer)
                            {
                                long intVal;
                                long.TryParse(value.Replace(",", ""), out intVal);
                                // A discount applies only when the row asks for it, the property
                                // is a price and the sale settings use per-good discounts. Percent
                                // example: 150000 with discount 10 loses 15000 and becomes 135000.
                                // The rial model subtracts the discount amount directly.
                                if (calculateDiscount && Classes.Goods.PricePropertiesClass.PropIsPrice(prID)
                                    && Classes.Sale.SaleSettingsClass.DiscountModel == Classes.Sale.SaleSettingsClass.DiscountModelEnum.GoodProperty)
                                {
                                    decimal disc=0;
                                    if(good.Properties[Global.BaseObjects.GoodDiscountPropertyID]!=null && good.Properties[Global.BaseObjects.GoodDiscountPropertyID].Value!=null)
                                        decimal.TryParse(good.Properties[Global.BaseObjects.GoodDiscountPropertyID].Value.ToString(), out disc);
                                    long canDis = 0;
                                    if (Classes.Sale.SaleSettingsClass.PropDiscountModel == Classes.Sale.SaleSettingsClass.PropDiscountModelEnum.Percent)
                                    {
                                        canDis = (long)(((decimal)intVal * disc) / 100);
                                        intVal -= canDis;
                                    }
                                    if (Classes.Sale.SaleSettingsClass.PropDiscountModel == Classes.Sale.SaleSettingsClass.PropDiscountModelEnum.Rial)
                                    {
                                        intVal = (long)((decimal)intVal - disc);
                                    }

                                }
                                // The "#,#" pattern adds thousands separators and formats 0 as an
                                // empty string. A value that failed to parse is 0, so it also
                                // prints as nothing.
                                value = string.Format("{0:#,#}", intVal);
                            }

                            // Separating spaces are added even when beforText or afterText are
                            // empty.
                            string wholeText = beforText + " " + value + " " + afterText;
                            int textWidth = 0;
                            // Same width rule as the barcode caption, measured on the whole text.
                            // Example without Graphics: size 12 and 10 characters give 1560,
                            // scaled to 23400.
                            if (graphic != null)
                            {
                                System.Drawing.SizeF s = graphic.MeasureString(wholeText, font);
                                textWidth = (int)s.Width;
                            }
                            else
                            {
                                textWidth = ((int)(font.Size*13)) * wholeText.Length;
                            }
                            // Right-to-left text uses Text1..Text50. ltr text uses
                            // Text51..Text100, the range shared with barcode captions.
                            if (!ltr)
                            {
                                // Left and Top use the same truncate-then-scale rule as pictures.
                                crystallRep.ReportDefinition.ReportObjects["Text" + TextCount.ToString()].Left = addleft + ((int)px * 15);
                                crystallRep.ReportDefinition.ReportObjects["Text" + TextCount.ToString()].Top = (int)py * 16;
                                crystallRep.ReportDefinition.ReportObjects["Text" + TextCount.ToString()].Top = (int)py * 16;
                                if (font != null)
                                {
                                    ((TextObject)crystallRep.ReportDefinition.ReportObjects["Text" + TextCount.ToString()]).ApplyFont(font);
                                    crystallRep.ReportDefinition.ReportObjects["Text" + TextCount.ToString()].Width = textWidth * 15;
                                    // Two-line text halves the scaled width and doubles the
                                    // one-line height of font size*25.
                                    if (!twoLine)
                                    {
                                        crystallRep.ReportDefinition.ReportObjects["Text" + TextCount.ToString()].Height = ((int)font.Size) * 25;
                                    }
                                    else
                                    {
                                        crystallRep.ReportDefinition.ReportObjects["Text" + TextCount.ToString()].Width =
                                            crystallRep.ReportDefinition.ReportObjects["Text" + TextCount.ToString()].Width / 2;
                                        crystallRep.ReportDefinition.ReportObjects["Text" + TextCount.ToString()].Height = ((int)font.Size) * 25 * 2;
                                    }
                                }
                                ((TextObject)crystallRep.ReportDefinition.ReportObjects["Text" + TextCount.ToString()]).Text = wholeText;
                                name = "Text" + TextCount.ToString();
                                TextCount = TextCount + 1;
                            }
                            else
                            {
                                // Mirrors the branch above but draws from the counter that barcode
                                // captions also use, so captions and ltr text share one numbering.
                                crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Left = addleft + ((int)px * 15);
                                crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Top = (int)py * 16;
                                if (font != null)
                                {
                                    ((TextObject)crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()]).ApplyFont(font);
                                    crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Width = textWidth * 15;
                                    if (!twoLine)
                                    {
                                        crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Height = ((int)font.Size) * 25;
                                    }
                                    else
                                    {
                                        crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Width = crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Width / 2;
                                        crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()].Height = ((int)font.Size) * 25 * 2;
                                    }
                                }
                                ((TextObject)crystallRep.ReportDefinition.ReportObjects["Text" + TextCount2.ToString()]).Text = wholeText;
                                name = "Text" + TextCount2.ToString();
                                TextCount2 = TextCount2 + 1;

                            }
                            #endregion
                        }

                        // Moves the item just placed across the label span, replacing the Left set
                        // from px.
                        switch (side)
                        {
                            // Right alignment sets Left to addleft + span - width, clamped at 0.
                            // Example: span 2800 and width 1133 at label 0 give 1667. The 4000
                            // span adds 160, or subtracts 1500 when the design is right-to-left.
                            case 1:
                                int realLeftPx = ReportType - crystallRep.ReportDefinition.ReportObjects[name].Width;
                                if (ReportType == 4000)
                                {
                                    if (!rightToLeft)
                                    {
                                        realLeftPx = realLeftPx + 160;
                                    }
                                    else
                                    {
                                        realLeftPx = realLeftPx - 1500;
                                    }
                                }
                                if (realLeftPx < 0)
                                {
                                    realLeftPx = 0;
                                }
                                crystallRep.ReportDefinition.ReportObjects[name].Left = addleft + realLeftPx;
                                crystallRep.ReportDefinition.ReportObjects[name].ObjectFormat.HorizontalAlignment = Alignment.RightAlign;

                                // The caption is centred under the right-aligned barcode: span -
                                // barcode width + half the barcode width - half the caption width.
                                if (textName != string.Empty)
                                {
                                    int realLeftPx2 = ReportType - crystallRep.ReportDefinition.ReportObjects[name].Width + widthBarcode / 2 - crystallRep.ReportDefinition.ReportObjects[textName].Width / 2;
                                    if (ReportType == 4000)
                                    {
                                        if (!rightToLeft)
                                        {
                                            realLeftPx2 = realLeftPx2 + 200;
                                        }
                                        else
                                        {
                                            realLeftPx2 = realLeftPx2 - 1500;
                                        }
                                    }
                                    if (realLeftPx2 < 0)
                                    {
                                        realLeftPx2 = 0;
                                    }
                                    crystallRep.ReportDefinition.ReportObjects[textName].Left = addleft + realLeftPx2;
                                    crystallRep.ReportDefinition.ReportObjects[textName].ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
                                }
                                break;
                            // Centre alignment uses half of (span - width), clamped at 0. Example:
                            // span 2800 and width 1000 give 900. For the 4000 span, 1900 is added,
                            // or 500 subtracted when right-to-left, before halving.
                            case 2:
                                int realLeftPx3 = ReportType - crystallRep.ReportDefinition.ReportObjects[name].Width;
                                if (ReportType == 4000)
                                {
                                    if (!rightToLeft)
                                    {
                                        realLeftPx3 = realLeftPx3 + 1900;
                                    }
                                    else
                                    {
                                        realLeftPx3 = realLeftPx3 - 500;
                                    }

                                }
                                if (realLeftPx3 < 0)
                                {
                                    realLeftPx3 = 0;
                                }
                                crystallRep.ReportDefinition.ReportObjects[name].Left = addleft + Math.Abs(realLeftPx3) / 2;
                                crystallRep.ReportDefinition.ReportObjects[name].ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;

                                // The caption is centred on its own width across the span, so it
                                // and the barcode are centred independently.
                                if (textName != string.Empty)
                                {
                                    int realLeftPx4 = ReportType - crystallRep.ReportDefinition.ReportObjects[textName].Width;
                                    if (ReportType == 4000)
                                    {
                                        if (!rightToLeft)
                                        {
                                            realLeftPx4 = realLeftPx4 + 1900;
                                        }
                                        else
                                        {
                                            realLeftPx4 = realLeftPx4 - 500;
                                        }

                                    }
                                    if (realLeftPx4 < 0)
                                    {
                                        realLeftPx4 = 0;
                                    }
                                    crystallRep.ReportDefinition.ReportObjects[textName].Left = addleft + Math.Abs(realLeftPx4) / 2;
                                    crystallRep.ReportDefinition.ReportObjects[textName].ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                }
                                break;
                            // Left alignment puts the item 1 past addleft, or at 1700
                            // (left-to-right) or 0 (right-to-left) for the 4000 span.
                            case 3:
                                int realLeftPx5 = 1;
                                if (ReportType == 4000)
                                {
                                    if (!rightToLeft)
                                    {
                                        realLeftPx5 = 1700;
                                    }
                                    else
                                    {
                                        realLeftPx5 = 0;
                                    }
                                }
                                crystallRep.ReportDefinition.ReportObjects[name].Left = addleft + realLeftPx5;
                                crystallRep.ReportDefinition.ReportObjects[name].ObjectFormat.HorizontalAlignment = Alignment.LeftAlign;

                                if (textName != string.Empty)
                                {
                                    // The caption is centred under the barcode's width. This case
                                    // has no clamp, so a caption wider than the barcode starts
                                    // left of addleft.
                                    int realLeftPx6 = widthBarcode / 2 - crystallRep.ReportDefinition.ReportObjects[textName].Width / 2;
                                    if (ReportType == 4000)
                                    {
                                        if (!rightToLeft)
                                        {
                                            realLeftPx6 = 1700 + widthBarcode / 2 - crystallRep.ReportDefinition.ReportObjects[textName].Width / 2;
                                        }
                                        else
                                        {
                                            realLeftPx6 = 0;
                                        }
                                    }
                                    crystallRep.ReportDefinition.ReportObjects[textName].Left = addleft + realLeftPx6;
                                    crystallRep.ReportDefinition.ReportObjects[textName].ObjectFormat.HorizontalAlignment = Alignment.LeftAlign;
                                }
                                break;

                        }
                        // Cleared so that this pass's caption is not realigned on the next label.
                        textName = string.Empty;
                    }


                }

                #region This is for hide unused setcion
                // Every unused slot is zero-sized, moved to the origin and disposed. The bounds
                // come from the counters, so the template is expected to contain Image1..Image10
                // and Text1..Text100.
                for (int i = ImageCount; i <= 10; i++)
                {
                    crystallRep.ReportDefinition.ReportObjects["Image" + i.ToString()].Width = 0;
                    crystallRep.ReportDefinition.ReportObjects["Image" + i.ToString()].Height = 0;
                    crystallRep.ReportDefinition.ReportObjects["Image" + i.ToString()].Top = 0;
                    crystallRep.ReportDefinition.ReportObjects["Image" + i.ToString()].Left = 0;
                    crystallRep.ReportDefinition.ReportObjects["Image" + i.ToString()].Dispose();
                }
                for (int i = TextCount; i <= 50; i++)
                {
                    crystallRep.ReportDefinition.ReportObjects["Text" + i.ToString()].Width = 0;
                    crystallRep.ReportDefinition.ReportObjects["Text" + i.ToString()].Height = 0;
                    crystallRep.ReportDefinition.ReportObjects["Text" + i.ToString()].Top = 0;
                    crystallRep.ReportDefinition.ReportObjects["Text" + i.ToString()].Left = 0;
                    crystallRep.ReportDefinition.ReportObjects["Text" + i.ToString()].Dispose();
                }
                // Blanks the ltr and caption range from the next unused number up to 100, just as
                // the loop above does for Text1..Text50.
                for (int i = TextCount2; i <= 100; i++)
                {
                    crystallRep.ReportDefinition.ReportObjects["Text" + i.ToString()].Width = 0;
                    crystallRep.ReportDefinition.ReportObjects["Text" + i.ToString()].Height = 0;
                    crystallRep.ReportDefinition.ReportObjects["Text" + i.ToString()].Top = 0;
                    crystallRep.ReportDefinition.ReportObjects["Text" + i.ToString()].Left = 0;
                    crystallRep.ReportDefinition.ReportObjects["Text" + i.ToString()].Dispose();
                }

                #endregion

                // Binds the single row of image bytes once all slots are positioned.
                crystallRep.SetDataSource(lds);
                if (reportDocument == null)
                {
                    // The printer name comes from the design, and the paper source is set to
                    // manual.
                    crystallRep.PrintOptions.PrinterName = printerName;
                    crystallRep.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                    crystallRep.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Manual;
                    crystallRep.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                }

                // Only a document this method created is printed and disposed. A caller's document
                // is left for the caller to print.
                if (reportDocument == null)
                {
                    bool withSleep;
                    bool.TryParse(dtDesign.Rows[0][LabelDesignClass.Fields.WithSleep.ToString()].ToString(), out withSleep);
                    // With WithSleep set, copies are sent one at a time with a one-second pause
                    // before each. Otherwise a single call prints all printCount copies.
                    if (withSleep)
                    {
                        for (int i = 0; i < printCount; i++)
                        {
                            System.Threading.Thread.Sleep(1000);
                            crystallRep.PrintToPrinter(1, false, 0, 0);
                        }
                    }
                    else
                    {
                        crystallRep.PrintToPrinter(printCount, false, 0, 0);
                    }
                    crystallRep.Dispose();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while building or printing is logged and reported as false.
                Classes.Global.LogExceptions.LogThis("PrintLabelClass", "PrintLabel", ex, true);
                return false;
            }
        }



        /// <summary>
        /// Prints goods onto A4 sheets whose subreports are label cells. dt supplies each good's
        /// copy count in its _PrintCount column, matched by GoodID, and unparseable or non-positive
        /// counts become 1. Each copy is rendered by PrintLabel into the next cell, so PrintLabel's
        /// checks and messages still apply per cell.
        /// </summary>
        public bool PrintLabelA4(Goods.GoodCollection gc, DataTable dt, System.Drawing.Graphics graphic)
        {
            try
            {
                // The design is read here only for its printer name. PrintLabel reads the same
                // default design again for each cell.
                DataTable dtDesign = LabelDesignClass.GetCurrentDesign(false, false);
                if (dtDesign == null || dtDesign.Rows.Count == 0 || (!(dtDesign.Rows[0][LabelDesignClass.Fields.ID.ToString()] is Guid)))
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("طرح لیبل یافت نشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    return false;
                }
                string printerName = dtDesign.Rows[0][LabelDesignClass.Fields.PrinterName.ToString()].ToString();
                Crystalls.LabelCR2921A4 LabelCR2921A4 = new Crystalls.LabelCR2921A4();
                // cellIndex is the next free subreport cell on the current sheet.
                bool sheetHasLabels = true;
                int cellIndex = 0;
                int copyCount = 1;
                foreach (Goods.Good good in gc)
                {
                    // The copy count is taken from the first row whose GoodID matches.
                    DataRow[] goodRows = dt.Select("GoodID = '" + good.GoodID.ToString() + "'");
                    if (goodRows.Length > 0)
                    {
                        int.TryParse(goodRows[0]["_PrintCount"].ToString(), out copyCount);
                    }
                    if (copyCount <= 0)
                        copyCount = 1;

                    for (int i = 0; i < copyCount; i++)
                    {
                        

                        // While cells remain, the copy goes into the next one. The index advances
                        // whenever the cell opened, whatever PrintLabel returns.
                        if (LabelCR2921A4.Subreports.Count > cellIndex)
                        {

                            // The cell subreport is opened by name and handed to PrintLabel, which
                            // fills its slots and binds its data without printing.
                            ReportDocument cellReport = LabelCR2921A4.OpenSubreport(LabelCR2921A4.Subreports[cellIndex].Name);

                            if (cellReport != null)
                            {
                                PrintLabel(good, false, graphic, false, false, 1, string.Empty, string.Empty, cellReport);
                                cellIndex++;
                            }
                            sheetHasLabels = true;
                        }
                        else
                        {
                            // A full sheet is printed with margins 10,10,0,0 and replaced by a
                            // fresh template. i is stepped back so the same copy lands in cell 0
                            // of the new sheet.
                            LabelCR2921A4.PrintOptions.PrinterName = printerName;
                            LabelCR2921A4.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Manual;
                            LabelCR2921A4.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(10, 10, 0, 0));
                            LabelCR2921A4.PrintToPrinter(1, false, 0, 0);

                            LabelCR2921A4.Dispose();
                            LabelCR2921A4 = new Crystalls.LabelCR2921A4();
                            i = i - 1;
                            cellIndex = 0;
                            sheetHasLabels = false;
                        }

                    }
                }
                // sheetHasLabels is false only when the final copy exactly filled a sheet that was just
                // printed. Otherwise the remaining cells are bound to an empty row so they print
                // blank, and the last sheet is printed with zero margins.
                if (sheetHasLabels)
                {

                    // With an empty goods collection no cell was filled, so every cell is bound to
                    // an empty row and one sheet still prints.
                    for (int i = cellIndex; i < LabelCR2921A4.Subreports.Count; i++)
                    {
                        ReportDocument cellReport = LabelCR2921A4.OpenSubreport(LabelCR2921A4.Subreports[i].Name);
                        LabelImageDataSet lds1 = new LabelImageDataSet();
                        DataRow newRow = lds1.Tables["dtLabelImage"].NewRow();
                        lds1.Tables["dtLabelImage"].Rows.Add(newRow);
                        cellReport.SetDataSource(lds1);
                    }
                    LabelCR2921A4.PrintOptions.PrinterName = printerName;
                    LabelCR2921A4.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Manual;
                    LabelCR2921A4.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                    LabelCR2921A4.PrintToPrinter(1, false, 0, 0);
                }
                // The last template is disposed whether or not it was printed.
                LabelCR2921A4.Dispose();
                return true;
            }
            catch (Exception)
            {
                // Errors here are neither logged nor shown; the caller only sees false.
                return false;
            }
        }

        /// <summary>
        /// Searches the decoder list for the first codec whose FormatID equals the format's Guid
        /// and returns null when none matches. The barcode path passes the result to Bitmap.Save.
        /// </summary>
        public static System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
    }
}
