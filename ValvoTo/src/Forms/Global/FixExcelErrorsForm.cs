/*
 * Lets the user correct rows of an Excel import that failed, then turns every grid row into a new
 * good of the given group. On load, the error table is bound to the grid, and each recognised
 * column gets a readable caption and a Tag. The Tag is either "GoodName", a Property of a template
 * good, or one of the two special Excel column IDs. The OK handler reads those Tags back to decide
 * how each cell is validated and stored. It collects one TempGoodCount per row in List and closes
 * with DialogResult.OK, or stops at the first invalid cell.
 */
using System.Data;
using System.Collections;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;

using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Global
{
    public partial class FixExcelErrorsForm : ForInheritForm
    {
        #region ===Constructor===

        /// <summary>
        /// Only stores its inputs; the grid is filled later, in the Load handler.
        /// </summary>
        public FixExcelErrorsForm(DataTable maindt, DataTable errordt, Group group)
        {
            InitializeComponent();

            _maindt = maindt;
            _errordt = errordt;
            _group = group;
        }

        #endregion

        #region ===Events===

        /// <summary>
        /// Column captions from the error table are the raw Excel headers. Each one is either
        /// "ErrorMessage", the group's ID, or a property/special Guid.
        /// </summary>
        private void FixExcelErrorsForm_Load(object sender, System.EventArgs e)
        {
            extendedGridEXView1.SetDataSource(_errordt, true);
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            // Captions and Tags are assigned only when the grid has no saved layout and has
            // columns. With a saved layout, the Tags come from that layout instead.
            if (extendedGridEXView1.LayoutIsSet == false && extendedGridEXView1.MainGridEX.RootTable != null)
            {
                //Create a temp good for find properties
                Good tempGood = _group.NewGood(true, false, false);

                //Set column captions, tags and sizes
                foreach (Janus.Windows.GridEX.GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    // Every column starts hidden, so unrecognised headers never show and, having
                    // no Tag, are skipped by the OK handler.
                    column.Visible = false;

                    // The error column is only renamed and shown. It gets no Tag, so its text is
                    // never copied into a good.
                    if (column.Caption == "ErrorMessage")
                    {
                        column.Caption = "خطا";
                        column.Visible = true;
                    }
                    // This test comes before the Guid parse because the group's ID is itself a
                    // Guid. Without this order, the name column would be treated as a property.
                    if (column.Caption.ToLower() == _group.GroupID.ToString().ToLower())
                    {
                        column.Tag = "GoodName";
                        column.Caption = "نام کالا";
                        column.Visible = true;
                    }
                    else
                    {
                        // The property lookup uses the template good built above. Its Property
                        // objects become the Tags, and the OK handler later writes values into
                        // them.
                        if (System.Guid.TryParse(column.Caption, out System.Guid id))
                        {
                            //find property of guid
                            if (tempGood.Properties[id] != null)
                            {
                                column.Tag = tempGood.Properties[id];
                                column.Caption = tempGood.Properties[id].PropertyName;
                                column.Visible = true;
                            }
                            else if (id == BaseObjects.ExcelCountColumnID)
                            {
                                // The Guid itself is the Tag. The OK handler recovers it by
                                // parsing Tag.ToString().
                                column.Tag = BaseObjects.ExcelCountColumnID;
                                column.Caption = "تعداد (اول دوره)";
                                column.Visible = true;
                            }
                            else if (id == BaseObjects.ExcelBuyUnitPriceColumnID)
                            {
                                // Same Tag scheme as the count column, for the purchase price.
                                column.Tag = BaseObjects.ExcelBuyUnitPriceColumnID;
                                column.Caption = "قیمت خرید (اول دوره)";
                                column.Visible = true;
                            }
                        }
                    }
                }

                //set columns size
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                // Auto-resize is turned off first, so AutoSizeColumns widens each column to fit
                // both its data and its translated header.
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataAndHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
            }
        }

        /// <summary>
        /// Builds the import result from the grid's current rows, including any edits and
        /// deletions. The first invalid cell shows a warning and returns. In that case DialogResult
        /// is not set, and List holds the goods built before the failing row.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Rebuilt on every click, so a retry after a correction does not append to an
                // earlier attempt.
                _list = new ArrayList();

                // Each row gets its own fresh good from the group. Count and buy price start at 0,
                // so a row without those columns or with unparsable text imports zeros.
                foreach (var dr in extendedGridEXView1.MainGridEX.GetRows())
                {
                    Good good = _group.NewGood(true, false, false);
                    long buyPrice = 0;
                    decimal count = 0;
                    foreach (Janus.Windows.GridEX.GridEXCell item in dr.Cells)
                    {
                        // A null cell is read as empty text. This is what makes the
                        // forced-property and numeric checks below treat it as missing.
                        var value = string.Empty;
                        if (item.Value != null)
                            value = item.Value.ToString();

                        // Untagged columns, such as the error message and unrecognised headers,
                        // contribute nothing.
                        if (item.Column.Tag != null)
                        {
                            // The warnings below show the good's name only if the name cell came
                            // earlier in the row's cell order; otherwise that part is empty.
                            if (item.Column.Tag.ToString() == "GoodName")
                            {
                                good.GoodName = value;
                            }
                            else
                            {
                                // The Property is the template good's object shared across all
                                // rows. Its Value is overwritten per cell and then copied into
                                // this row's good.
                                if (item.Column.Tag is Property property)
                                {
                                    // A forced property with empty text aborts the whole import,
                                    // whatever its type.
                                    if (property.IsForce && value == string.Empty)
                                    {
                                        MyMessageBox.Show("برخی از ویژگی های اجباری مقدار ندارند" + System.Environment.NewLine
                                            + good.GoodName + System.Environment.NewLine
                                            + property.PropertyName,
                                            "اکسل", MyMessageBoxIcon.Warning);
                                        return;
                                    }
                                    else if (property.PropertyType == PropertyTypeEnum.Decimal || property.PropertyType == PropertyTypeEnum.Integer)
                                    {
                                        // Empty text stores 0, for example "" → 0 and "12.5" →
                                        // 12.5. Text such as "abc" aborts the import. Integer
                                        // properties are also stored as decimal.
                                        decimal value2 = 0;
                                        if (value != string.Empty && !decimal.TryParse(value, out value2))
                                        {
                                            MyMessageBox.Show("مقدار ویژگی معتبر نیست، ویژگی از نوع عدد میباشد" + System.Environment.NewLine
                                            + good.GoodName + System.Environment.NewLine
                                            + property.PropertyName,
                                            "اکسل", MyMessageBoxIcon.Warning);
                                            return;
                                        }

                                        property.Value = value2;
                                    }
                                    else if (property.PropertyType == PropertyTypeEnum.Boolean)
                                    {
                                        bool value2;
                                        var temp = value;

                                        // Only "1" or "true" in any case gives true. Everything
                                        // else, including "", "yes" or "0", gives false.
                                        if (temp == "1" || temp.ToLower() == "true")
                                            temp = "True";
                                        else
                                            temp = "False";

                                        if (!bool.TryParse(temp, out value2))
                                        {
                                            MyMessageBox.Show("مقدار ویژگی معتبر نیست، ویژگی از نوع بولین میباشد" + System.Environment.NewLine
                                            + good.GoodName + System.Environment.NewLine
                                            + property.PropertyName,
                                            "اکسل", MyMessageBoxIcon.Warning);
                                            return;
                                        }

                                        property.Value = value2;
                                    }
                                    else if (property.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                                    {
                                        var value2 = value;
                                        // Text that is not a Guid is looked up with
                                        // Good.Load(text, false). It is accepted only if the first
                                        // match belongs to the property's referenced group.
                                        if (!System.Guid.TryParse(value2, out System.Guid goodID))
                                        {
                                            var isSaved = false;
                                            // The value is reset from the row's good first, so an
                                            // unmatched value does not carry over from the
                                            // previous row through the shared Property.
                                            property.Value = good.Properties[property.PropertyID].Value;
                                            var refGoods = Good.Load(value2, false);
                                            if (refGoods != null && refGoods.Count > 0 && property.RefrenceToGroupID == refGoods[0].GroupID)
                                            {
                                                property.Value = refGoods[0].GoodID;
                                                isSaved = true;
                                            }

                                            // A warning is raised only when the property is
                                            // optional and the text is not empty. Otherwise the
                                            // property keeps this row's new good's default Value.
                                            if (!isSaved && !property.IsForce && value != string.Empty)
                                            {
                                                MyMessageBox.Show("شناسه مقدار این ویژگی نادرست است" + System.Environment.NewLine
                                                    + good.GoodName + System.Environment.NewLine
                                                    + property.PropertyName,
                                                "خطا", MyMessageBoxButton.OK, MyMessageBoxIcon.Warning);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // A Guid is accepted only if a good with that ID
                                            // loads. The original text, not the parsed Guid, is
                                            // then stored.
                                            var refGood = Good.Load(goodID);
                                            if (refGood != null)
                                            {
                                                property.Value = value;
                                            }
                                            else
                                            {
                                                MyMessageBox.Show("مقدار این ویژگی نادرست است" + System.Environment.NewLine
                                                    + good.GoodName + System.Environment.NewLine
                                                    + property.PropertyName,
                                                "خطا", MyMessageBoxButton.OK, MyMessageBoxIcon.Warning);
                                                return;
                                            }
                                        }
                                    }
                                    else
                                        property.Value = value;

                                    // Copies the checked value from the shared template Property
                                    // into this row's good, looked up by PropertyID.
                                    good.Properties[property.PropertyID].Value = property.Value;
                                }
                                else
                                {
                                    // The Tag here is one of the two special Guids. Other IDs
                                    // leave count and price unchanged. A failed TryParse writes 0,
                                    // and "1500.5" does not parse as long, so the price becomes 0.
                                    System.Guid.TryParse(item.Column.Tag.ToString(), out System.Guid id);

                                    if (id == BaseObjects.ExcelCountColumnID)
                                        decimal.TryParse(value, out count);

                                    if (id == BaseObjects.ExcelBuyUnitPriceColumnID)
                                        long.TryParse(value, out buyPrice);
                                }
                            }
                        }
                    }
                    // Every row that reaches here adds exactly one entry, so List matches the
                    // grid's row count after a full pass.
                    TempGoodCount tempGoodCount = new TempGoodCount(good, count, buyPrice);
                    _list.Add(tempGoodCount);
                }

                // Set only after all rows pass. The caller should read List only when ShowDialog
                // returns OK.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                // Any exception shows its message and keeps the form open for another try.
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Warning);
            }
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Only data rows can be deleted, not group or total rows, and only after a Yes answer.
            // The No button is the default.
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record
                && MyMessageBox.Show("آیا از حذف سطر انتخاب شده اطمینان دارید؟","حذف کالا", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                extendedGridEXView1.CurrentRow.Delete();
            }
        }

        /// <summary>
        /// Leaves List as it was, which is empty unless an earlier OK attempt stopped partway.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region ===Properties===

        /// <summary>
        /// Holds TempGoodCount items built by the OK handler.
        /// </summary>
        public ArrayList List
        {
            get
            {
                return _list;
            }
        }

        #endregion

        #region ===Fields===

        DataTable
            _maindt,
            _errordt;

        /// <summary>
        /// Starts empty, so List is never null even if OK is never pressed.
        /// </summary>
        ArrayList _list = new ArrayList();
        /// <summary>
        /// Supplies both the template good for column lookup and every new good created per row.
        /// </summary>
        Group _group;

        #endregion
    }
}
