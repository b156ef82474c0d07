/*
 * Lets the user pick a text file holding a JSON list of purchase lines and turns it into one buy
 * document. The click handler deserializes the file into ShoppingList entries. It then resolves
 * each entry's code to a Good: the user chooses when several goods match, and a placeholder good
 * is created when none does. Next it inserts one header carrying the summed buy total and one
 * detail row for each resolved entry. Each entry's good field carries the resolved Good from the
 * first loop into the second. After a successful import OrderBuyHeaderID holds the header's
 * inserted id and the form closes, and the hidden bottom progress panel is shown only while a
 * chosen file is processed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using ValvoTo.Forms.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Engin;
using MyMessageBoxNamespace;
using File = System.IO.File;

namespace ValvoTo.Forms.Buy
{
    public partial class buyWithAndroidForm : ForInheritForm
    {
        /// <summary>
        /// Keeps its default Guid.Empty unless at least one detail row is inserted, so a caller can
        /// read it after the form closes to find the new header.
        /// </summary>
        public Guid OrderBuyHeaderID { get; set; }

        public buyWithAndroidForm()
        {
            InitializeComponent();
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "Text File (*.txt)|*.txt;";

            var result = openFileDialog1.ShowDialog();
            // Cancelling the dialog or getting an empty file name does nothing, and the progress
            // panel stays hidden.
            if (result == DialogResult.OK && openFileDialog1.FileName != string.Empty)
            {
                // Show and Update force the marquee panel to paint now, because the reading and
                // database work below run on the UI thread and block repaints until the handler
                // returns.
                panel1.Visible = true;
                Show();
                Update();
                var json = File.ReadAllText(openFileDialog1.FileName);

                try
                {
                    // Expects a JSON array. Any exception thrown inside this try, parse errors
                    // included, ends in the generic invalid-file message, and the finally hides
                    // the panel on every path out of the try.
                    var deserializedProduct =
                        Newtonsoft.Json.JsonConvert.DeserializeObject<List<ShoppingList>>(json);

                    if (deserializedProduct.Count > 0)
                    {
                        // Every header and detail row uses the unknown supplier and marketer ids
                        // and an empty order Guid.
                        var supplierGuid = BaseObjects.UnKnownSupplierID;
                        var marketerGuid = BaseObjects.UnKnownMarketerID;
                        var orderGuid = Guid.Empty;
                        // Sums Count × BuyPrice over the resolved entries, e.g. 3 × 2500 adds
                        // 7500. isDone records whether at least one entry resolved.
                        var totalBuy = 0L;
                        var isDone = false;
                        var undefinedGoodCodes = "";
                        var countOfUndefinedGoods = 0;

                        //تعداد اجناس تعریف نشده را می شمارد و قیمت جنس را درون خود کالا ذخیره می کند
                        for (var i = 0; i < deserializedProduct.Count; i++)
                        {
                            var good = new Good(true, false, false);
                            // Returns candidate rows and sets good through ref. When good comes
                            // back null but rows exist, the code matched more than one good and
                            // the user picks one below.
                            var goods = Good.GetGoodsByCode(deserializedProduct[i].Code, false, ref good);

                            if (good == null && goods.Rows.Count > 0)
                            {
                                var f = new ShowFoundGoodsForm(goods);

                                // Cancelling or closing the chooser, or a chooser already
                                // disposed, leaves good null, so the entry falls through to
                                // creating a new good.
                                if (!f.IsDisposed &&
                                    f.ShowDialog() == DialogResult.OK &&
                                    f.SelectedGood != null)
                                    good = f.SelectedGood;
                            }

                            if (good == null)
                            {
                                // Builds a placeholder good that uses the number unit and every
                                // default property value except code properties. Its code, sale
                                // price and buy price then come from the file entry.
                                var good2 = BaseObjects.GoodsGroup.NewGood(true, false, false);
                                good2.GoodName = "کالای تعریف نشده";
                                good2.Properties[BaseObjects.GoodMainUnitPropertyID].Value =
                                    Good.Load(BaseObjects.NumberClassID);

                                var defualtPropertyValues = Property.GetDefaultValues();
                                if (defualtPropertyValues != null && defualtPropertyValues.Count > 0)
                                {
                                    var codesProperty = Property.GetCodesProperty();
                                    foreach (Property gp in good2.Properties)
                                        if (codesProperty.FindProperty(gp.PropertyID) == null &&
                                            defualtPropertyValues[gp.PropertyID] != null)
                                            gp.Value = defualtPropertyValues[gp.PropertyID].Value;
                                }

                                good2.GoodCode = deserializedProduct[i].Code;
                                good2.Properties[BaseObjects.GoodCodePropertyID].Value =
                                    deserializedProduct[i].Code;
                                good2.Properties[BaseObjects.GoodUnitPricePropertyID].Value =
                                    deserializedProduct[i].SalePrice;
                                good2.Properties[BaseObjects.GoodBuyUnitPricePropertyID].Value =
                                    deserializedProduct[i].BuyPrice;
                                good2.Properties[BaseObjects.GoodNegativeCountPropertyID].Value =
                                    true; //اگر موجودی کمتر از مقدار فاکتوری شود منفی شدن مجاز باشد

                                // If the save fails, good stays null, so the entry also gets the
                                // not-found message below and is left out of the document.
                                var mr = good2.Save();

                                if (mr.WorkProperly)
                                {
                                    countOfUndefinedGoods++;

                                    undefinedGoodCodes += "\n" + deserializedProduct[i].Code;
                                    // Reloaded by id so the entry carries the good as stored.
                                    good = Good.Load(good2.GoodID);
                                }
                                else
                                {
                                    MyMessageBox.Show("ثبت کالای تعریف نشده با خطا متوقف شد\n\n" + mr.Message,
                                        "تعریف کالا", MyMessageBoxIcon.Error);
                                }
                            }

                            if (good != null)
                            {
                                // The second loop skips entries whose good is still null.
                                deserializedProduct[i].good = good;

                                totalBuy += (long)(deserializedProduct[i].Count * deserializedProduct[i].BuyPrice);
                                isDone = true;
                            }
                            else
                            {
                                MyMessageBox.Show("کالا با کد (" + deserializedProduct[i].Code + ") پیدا نشد!",
                                    "انتخاب کالا", MyMessageBoxIcon.Error);
                            }
                        }

                        // With no resolved entry, no header is created and the form stays open.
                        if (!isDone)
                            return;
                        if (undefinedGoodCodes != string.Empty)
                            MyMessageBox.Show(
                                countOfUndefinedGoods + "  عدد کالای تعریف نشده ثبت شد  \n" + undefinedGoodCodes,
                                "تعریف کالا", MyMessageBoxButton.AutoClose, MyMessageBoxIcon.Information);
                        //تعریف سند خرید
                        var orderBuyHeaderGuid = Guid.Empty;
                        long orderBuyHeaderInsertedRowID = 0;
                        // The header goes in before any detail because each detail row needs
                        // mrOrderInsert.InsertedRowID. totalBuy was summed from the raw file
                        // values, before the zero adjustments made in the next loop.
                        var mrOrderInsert = BuyHeaderDocClass.Insert(1,
                            supplierGuid,
                            marketerGuid,
                            totalBuy,
                            0,
                            0,
                            0,
                            DateTime.Now,
                            Guid.Empty,
                            Guid.Empty,
                            0,
                            0,
                            0,
                            0,
                            0,
                            string.Empty,
                            orderGuid,
                            true,
                            ref orderBuyHeaderGuid,
                            null,
                            null, null, ref orderBuyHeaderInsertedRowID);

                        if (mrOrderInsert.WorkProperly)
                        {
                            var dirty = false;
                            var priceProperties = PricePropertiesClass.GetAllPriceProperties();
                            //reset tha good list
                            Good.ResetCashGoods();

                            for (var j = 0; j < deserializedProduct.Count; j++)
                                if (deserializedProduct[j].good != null)
                                {
                                    // A positive sale price is written to each price property from
                                    // GetAllPriceProperties on this good and saved at once, so
                                    // these updates stay even if a later detail insert stops the
                                    // import.
                                    if (deserializedProduct[j].SalePrice > 0)
                                        for (var p = 0; p < priceProperties.Count; p++)
                                        {
                                            var priceProperty =
                                                deserializedProduct[j].good.Properties.FindProperty(priceProperties[p]
                                                    .PropertyID);
                                            priceProperty.Value = deserializedProduct[j].SalePrice;
                                            priceProperty.SaveValue(false);
                                        }

                                    // A zero count or zero buy price becomes 1. Because tax and
                                    // toll are added only when BuyPrice is greater than 1, a line
                                    // that had price 0 ends up with price 1 and no toll.
                                    if (deserializedProduct[j].Count == 0)
                                        deserializedProduct[j].Count = 1;
                                    if (deserializedProduct[j].BuyPrice == 0) deserializedProduct[j].BuyPrice = 1;
                                    var PurchaseToll = 0; // محاسبه عوارض3
                                    if (deserializedProduct[j].BuyPrice > 1)
                                    {
                                        var fullTaxPercent = GlobalSettingsClass.Tax; //مالیات ارزشافزوده
                                        var tollPercent = GlobalSettingsClass.Toll; //عوارض کل شرکت مالیاتی
                                        var fTax = 0m;
                                        var fullTaxRight = false;
                                        // The tax and toll flags parse the stored property text as
                                        // bool and stay false when the value is missing or
                                        // unparseable.
                                        if (deserializedProduct[j].good
                                                .Properties[BaseObjects.GoodTaxPropertyID].Value != null)
                                            bool.TryParse(
                                                deserializedProduct[j].good
                                                    .Properties[BaseObjects.GoodTaxPropertyID]
                                                    .Value.ToString(),
                                                out fullTaxRight);

                                        var tollRight = false;
                                        if (deserializedProduct[j].good
                                                .Properties[BaseObjects.GoodTollPropertyID].Value != null)
                                            bool.TryParse(
                                                deserializedProduct[j].good
                                                    .Properties[BaseObjects.GoodTollPropertyID]
                                                    .Value.ToString(),
                                                out tollRight);

                                        // fTax adds up the VAT and toll percentages the good is
                                        // flagged for, e.g. 6 plus 3 gives 9.
                                        if (fullTaxRight && fullTaxPercent != 0) fTax += fullTaxPercent;
                                        if (tollRight && tollPercent != 0) fTax += tollPercent;

                                        // The product is cast to int before the division by 100,
                                        // so the result truncates. With BuyPrice 1050, Count 1 and
                                        // fTax 9, this gives 9450 / 100 = 94. With BuyPrice 1000,
                                        // Count 2 and fTax 9, it gives 180.
                                        if (fTax > 0)
                                            PurchaseToll =
                                                (int)(deserializedProduct[j].BuyPrice *
                                                      deserializedProduct[j].Count *
                                                      fTax) / 100;
                                    }

                                    // The line total is price × count plus the toll, e.g. 1000 × 2
                                    // + 180 = 2180.
                                    var totalUnitBuyPrice =
                                        (long)(deserializedProduct[j].BuyPrice * deserializedProduct[j].Count +
                                        PurchaseToll);
                                    // The loop index j is passed as the first argument, and every
                                    // detail points at the header through InsertedRowID.
                                    var mrBuyDetailInsert = BuyDetailDocClass.Insert(j,
                                        Guid.Empty,
                                        mrOrderInsert.InsertedRowID,
                                        deserializedProduct[j].good.GroupID,
                                        deserializedProduct[j].good.GoodID,
                                        deserializedProduct[j].BuyPrice,
                                        deserializedProduct[j].Count,
                                        0,
                                        PurchaseToll,
                                        totalUnitBuyPrice,
                                        BaseObjects.UnKnownSupplierID,
                                        true,
                                        false,
                                        orderGuid,
                                        deserializedProduct[j].good.GoodName,
                                        0,
                                        0, true, Guid.Empty);

                                    // A failed detail stops the import. The header and any detail
                                    // rows already inserted stay stored, and the form stays open.
                                    if (!mrBuyDetailInsert.WorkProperly)
                                    {
                                        MyMessageBox.Show(mrBuyDetailInsert.Message, "خطا", MyMessageBoxIcon.Error);
                                        return;
                                    }

                                    OrderBuyHeaderID = mrOrderInsert.InsertedRowID;
                                    dirty = true;
                                }

                            // Closes only after at least one detail row was written.
                            if (dirty)
                                Close();
                        }
                        else
                        {
                            // If the header insert fails, nothing is written for the details, and
                            // the form stays open showing the insert's message.
                            MyMessageBox.Show(mrOrderInsert.Message, "خطا", MyMessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        // Reached by an empty JSON array.
                        MyMessageBox.Show("فایل خالی است!", "بررسی فایل", MyMessageBoxButton.OK, MyMessageBoxIcon.Warning);
                    }
                }
                catch (Exception)
                {
                    MyMessageBox.Show("فایل نادرست است!", "بررسی فایل", MyMessageBoxButton.OK, MyMessageBoxIcon.Error);
                }
                finally
                {
                    panel1.Visible = false;
                }
            }
        }
    }
}
