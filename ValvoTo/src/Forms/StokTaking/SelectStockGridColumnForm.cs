/*
 * Shows a dialog of checkboxes for choosing which stock-taking grid columns are visible, and keeps
 * the choice as one row of boolean columns in the first table of the DataSet held in
 * Settings.Default.StokeTakingGridColumns. The Load handler gets or creates that table, adds any
 * missing columns, and copies row 0 into the checkboxes. The OK handler writes the checkbox states
 * into a fresh single row, puts the table back into the settings DataSet and saves the settings.
 * Cancel closes without touching settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.StokTaking;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;

namespace ValvoTo.Forms.StokTaking
{
    public class SelectStockGridColumnForm : Global.ForInheritForm
    {
        /// <summary>
        /// Column-visibility table shared by Load and OK: fifteen bool columns named after
        /// StokTakingLevelClass.Fields values, holding at most one row after OK.
        /// </summary>
        private DataTable _dt;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each checkbox below stands for one Fields column, and the Load and OK handlers pair them
        /// by name; the designer starts every one checked.
        /// </summary>
        private MyCheckedBoxUserControl chkRow;
        private MyCheckedBoxUserControl chkCount;
        private MyCheckedBoxUserControl chkLevel1;
        private MyCheckedBoxUserControl chkLevel2;
        private MyCheckedBoxUserControl chkLevel3;
        private MyCheckedBoxUserControl chkLess;
        private MyCheckedBoxUserControl chkLessPrice;
        private MyCheckedBoxUserControl chkMore;
        private MyCheckedBoxUserControl chkMorePrice;
        private MyCheckedBoxUserControl chkGoodName;
        private MyCheckedBoxUserControl chkPrice;
        private MyJanusButtonUserControl btnCancel;
        private MyJanusButtonUserControl btnOk;
        private MyCheckedBoxUserControl chkCode1;
        /// <summary>
        /// Paired with the BuyAvrage column, not a column of its own name.
        /// </summary>
        private MyCheckedBoxUserControl chkEnterUnitPrice;
        /// <summary>
        /// Paired with the SaleAvrage column.
        /// </summary>
        private MyCheckedBoxUserControl chkExitUnitPrice;
        private MyCheckedBoxUserControl chkCode2;

        public SelectStockGridColumnForm()
        {
            // Must run before Load fires, because it creates the checkboxes and attaches
            // SelectColumnForm_Load.
            InitializeComponent();
        }

        //فرم بارگذاری اولیه
        private void SelectColumnForm_Load(object sender, EventArgs e)
        {
            // A null setting is replaced with an empty DataSet so the Tables accesses here and in
            // btnOk_Click can't hit null.
            if (Settings.Default.StokeTakingGridColumns == null)
                Settings.Default.StokeTakingGridColumns = new DataSet();

            if (Settings.Default.StokeTakingGridColumns.Tables.Count > 0)
                _dt = Settings.Default.StokeTakingGridColumns.Tables[0];

            // Reached with no saved table, or with a saved table that has zero columns. The new
            // table has no rows, so the checkboxes keep their designer state (all checked).
            if (_dt == null || _dt.Columns.Count == 0)
            {
                _dt = new DataTable();
                _dt.Columns.Add(StokTakingLevelClass.Fields.Row.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.GoodName.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.Code1.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.Code2.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.Count.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.Price.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.Level1.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.Level2.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.Level3.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.Less.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.LessPrice.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.More.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.MorePrice.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.BuyAvrage.ToString(), typeof(bool));
                _dt.Columns.Add(StokTakingLevelClass.Fields.SaleAvrage.ToString(), typeof(bool));
            }
            else
            {
                // Missing columns are added only when a saved row exists; a table with columns but
                // no rows is left as is, and the checkboxes stay checked.
                if (_dt.Rows.Count > 0)
                {
                    // Each check adds a column that a saved table may lack; on the existing row
                    // the added value is DBNull.
                    if (_dt.Columns[StokTakingLevelClass.Fields.Row.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.Row.ToString(), typeof(bool));

                    if (_dt.Columns[StokTakingLevelClass.Fields.GoodName.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.GoodName.ToString(), typeof(bool));

                    if (_dt.Columns[StokTakingLevelClass.Fields.Code1.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.Code1.ToString(), typeof(bool));
                    if (_dt.Columns[StokTakingLevelClass.Fields.Code2.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.Code2.ToString(), typeof(bool));

                    if (_dt.Columns[StokTakingLevelClass.Fields.Count.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.Count.ToString(), typeof(bool));
                    if (_dt.Columns[StokTakingLevelClass.Fields.Price.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.Price.ToString(), typeof(bool));

                    if (_dt.Columns[StokTakingLevelClass.Fields.Level1.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.Level1.ToString(), typeof(bool));
                    if (_dt.Columns[StokTakingLevelClass.Fields.Level2.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.Level2.ToString(), typeof(bool));
                    if (_dt.Columns[StokTakingLevelClass.Fields.Level3.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.Level3.ToString(), typeof(bool));

                    if (_dt.Columns[StokTakingLevelClass.Fields.Less.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.Less.ToString(), typeof(bool));
                    if (_dt.Columns[StokTakingLevelClass.Fields.LessPrice.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.LessPrice.ToString(), typeof(bool));

                    if (_dt.Columns[StokTakingLevelClass.Fields.More.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.More.ToString(), typeof(bool));
                    if (_dt.Columns[StokTakingLevelClass.Fields.MorePrice.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.MorePrice.ToString(), typeof(bool));

                    if (_dt.Columns[StokTakingLevelClass.Fields.SaleAvrage.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.SaleAvrage.ToString(), typeof(bool));
                    if (_dt.Columns[StokTakingLevelClass.Fields.BuyAvrage.ToString()] == null)
                        _dt.Columns.Add(StokTakingLevelClass.Fields.BuyAvrage.ToString(), typeof(bool));
                    
                    // Each value goes through ToString and bool.TryParse, so any value that fails
                    // to parse shows as unchecked. Example: a stored True gives "True" and a
                    // checked box, while a DBNull in a just-added column gives "" and an unchecked
                    // box.
                    bool result;
                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.Row.ToString()].ToString(), out result);
                    chkRow.Checked = result;

                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.GoodName.ToString()].ToString(), out result);
                    chkGoodName.Checked = result;

                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.Code1.ToString()].ToString(), out result);
                    chkCode1.Checked = result;
                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.Code2.ToString()].ToString(), out result);
                    chkCode2.Checked = result;

                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.Count.ToString()].ToString(), out result);
                    chkCount.Checked = result;
                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.Price.ToString()].ToString(), out result);
                    chkPrice.Checked = result;

                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.Level1.ToString()].ToString(), out result);
                    chkLevel1.Checked = result;
                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.Level2.ToString()].ToString(), out result);
                    chkLevel2.Checked = result;
                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.Level3.ToString()].ToString(), out result);
                    chkLevel3.Checked = result;

                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.Less.ToString()].ToString(), out result);
                    chkLess.Checked = result;
                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.LessPrice.ToString()].ToString(), out result);
                    chkLessPrice.Checked = result;

                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.More.ToString()].ToString(), out result);
                    chkMore.Checked = result;
                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.MorePrice.ToString()].ToString(), out result);
                    chkMorePrice.Checked = result;

                    // SaleAvrage drives chkExitUnitPrice and BuyAvrage drives chkEnterUnitPrice,
                    // matching the field pairing declared above.
                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.SaleAvrage.ToString()].ToString(), out result);
                    chkExitUnitPrice.Checked = result;
                    bool.TryParse(_dt.Rows[0][StokTakingLevelClass.Fields.BuyAvrage.ToString()].ToString(), out result);
                    chkEnterUnitPrice.Checked = result;
                }
            }
        }

        //تایید تنظیمات
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Load always leaves _dt set with columns, so this guard only matters if the handler
            // runs without Load.
            if (_dt != null && _dt.Columns.Count > 0)
            {
                // The row is built from _dt's schema before the old rows are cleared, so every
                // named column here must already exist on _dt.
                DataRow dr = _dt.NewRow();
                dr[StokTakingLevelClass.Fields.Row.ToString()] = chkRow.Checked;
                dr[StokTakingLevelClass.Fields.GoodName.ToString()] = chkGoodName.Checked;
                dr[StokTakingLevelClass.Fields.Code1.ToString()] = chkCode1.Checked;
                dr[StokTakingLevelClass.Fields.Code2.ToString()] = chkCode2.Checked;
                dr[StokTakingLevelClass.Fields.Count.ToString()] = chkCount.Checked;
                dr[StokTakingLevelClass.Fields.Price.ToString()] = chkPrice.Checked;
                dr[StokTakingLevelClass.Fields.Level1.ToString()] = chkLevel1.Checked;
                dr[StokTakingLevelClass.Fields.Level2.ToString()] = chkLevel2.Checked;
                dr[StokTakingLevelClass.Fields.Level3.ToString()] = chkLevel3.Checked;
                dr[StokTakingLevelClass.Fields.Less.ToString()] = chkLess.Checked;
                dr[StokTakingLevelClass.Fields.LessPrice.ToString()] = chkLessPrice.Checked;
                dr[StokTakingLevelClass.Fields.More.ToString()] = chkMore.Checked;
                dr[StokTakingLevelClass.Fields.MorePrice.ToString()] = chkMorePrice.Checked;
                dr[StokTakingLevelClass.Fields.SaleAvrage.ToString()] = chkExitUnitPrice.Checked;
                dr[StokTakingLevelClass.Fields.BuyAvrage.ToString()] = chkEnterUnitPrice.Checked;

                // Clearing before adding keeps the table at exactly one row, which is the only row
                // Load reads back.
                _dt.Rows.Clear();
                _dt.Rows.Add(dr);
                // A DataTable can belong to only one DataSet at a time, and adding a table already
                // in the collection throws. Removing the first table frees _dt for the Add below
                // when it came from the settings, and drops an old zero-column table when _dt was
                // newly built.
                if (Settings.Default.StokeTakingGridColumns.Tables.Count > 0)
                {
                    Settings.Default.StokeTakingGridColumns.Tables.RemoveAt(0);
                }
                Settings.Default.StokeTakingGridColumns.Tables.Add(_dt);
                // Persists the user-scoped settings so the choice outlives the process; without
                // this call the change lasts only until the application exits.
                Settings.Default.Save();
            }
            // OK is returned even when the save branch was skipped, so a caller can't tell from
            // the result whether anything was stored.
            DialogResult = DialogResult.OK;
            Close();
        }

        //انصراف
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; any checkbox changes are lost, and the next Load reads the
            // last saved row again.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Standard designer cleanup: disposes the component container if one exists, then lets the
        /// base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: creates the seventeen controls, sets every checkbox to Checked,
        /// gives btnCancel a Cancel DialogResult, and attaches the two button Click handlers and
        /// the form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkRow = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkCount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkLevel1 = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkLevel2 = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkLevel3 = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkLess = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkLessPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkMore = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkMorePrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkGoodName = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkCode1 = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkEnterUnitPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkExitUnitPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkCode2 = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.SuspendLayout();
            // 
            // chkRow
            // 
            this.chkRow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkRow.AutoSize = true;
            this.chkRow.Checked = true;
            this.chkRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRow.Location = new System.Drawing.Point(215, 26);
            this.chkRow.Name = "chkRow";
            this.chkRow.Property = null;
            this.chkRow.Size = new System.Drawing.Size(48, 17);
            this.chkRow.TabIndex = 0;
            this.chkRow.Text = "ردیف";
            this.chkRow.UseVisualStyleBackColor = true;
            // 
            // chkCount
            // 
            this.chkCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkCount.AutoSize = true;
            this.chkCount.Checked = true;
            this.chkCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCount.Location = new System.Drawing.Point(163, 118);
            this.chkCount.Name = "chkCount";
            this.chkCount.Property = null;
            this.chkCount.Size = new System.Drawing.Size(100, 17);
            this.chkCount.TabIndex = 3;
            this.chkCount.Text = "موجودی تعدادی";
            this.chkCount.UseVisualStyleBackColor = true;
            // 
            // chkLevel1
            // 
            this.chkLevel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkLevel1.AutoSize = true;
            this.chkLevel1.Checked = true;
            this.chkLevel1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLevel1.Location = new System.Drawing.Point(190, 164);
            this.chkLevel1.Name = "chkLevel1";
            this.chkLevel1.Property = null;
            this.chkLevel1.Size = new System.Drawing.Size(73, 17);
            this.chkLevel1.TabIndex = 5;
            this.chkLevel1.Text = "شمارش 1";
            this.chkLevel1.UseVisualStyleBackColor = true;
            // 
            // chkLevel2
            // 
            this.chkLevel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkLevel2.AutoSize = true;
            this.chkLevel2.Checked = true;
            this.chkLevel2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLevel2.Location = new System.Drawing.Point(190, 187);
            this.chkLevel2.Name = "chkLevel2";
            this.chkLevel2.Property = null;
            this.chkLevel2.Size = new System.Drawing.Size(73, 17);
            this.chkLevel2.TabIndex = 6;
            this.chkLevel2.Text = "شمارش 2";
            this.chkLevel2.UseVisualStyleBackColor = true;
            // 
            // chkLevel3
            // 
            this.chkLevel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkLevel3.AutoSize = true;
            this.chkLevel3.Checked = true;
            this.chkLevel3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLevel3.Location = new System.Drawing.Point(190, 210);
            this.chkLevel3.Name = "chkLevel3";
            this.chkLevel3.Property = null;
            this.chkLevel3.Size = new System.Drawing.Size(73, 17);
            this.chkLevel3.TabIndex = 7;
            this.chkLevel3.Text = "شمارش 3";
            this.chkLevel3.UseVisualStyleBackColor = true;
            // 
            // chkLess
            // 
            this.chkLess.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkLess.AutoSize = true;
            this.chkLess.Checked = true;
            this.chkLess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLess.Location = new System.Drawing.Point(188, 233);
            this.chkLess.Name = "chkLess";
            this.chkLess.Property = null;
            this.chkLess.Size = new System.Drawing.Size(75, 17);
            this.chkLess.TabIndex = 8;
            this.chkLess.Text = "کم تعدادی";
            this.chkLess.UseVisualStyleBackColor = true;
            // 
            // chkLessPrice
            // 
            this.chkLessPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkLessPrice.AutoSize = true;
            this.chkLessPrice.Checked = true;
            this.chkLessPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLessPrice.Location = new System.Drawing.Point(197, 256);
            this.chkLessPrice.Name = "chkLessPrice";
            this.chkLessPrice.Property = null;
            this.chkLessPrice.Size = new System.Drawing.Size(66, 17);
            this.chkLessPrice.TabIndex = 9;
            this.chkLessPrice.Text = "کم ریالی";
            this.chkLessPrice.UseVisualStyleBackColor = true;
            // 
            // chkMore
            // 
            this.chkMore.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkMore.AutoSize = true;
            this.chkMore.Checked = true;
            this.chkMore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMore.Location = new System.Drawing.Point(186, 279);
            this.chkMore.Name = "chkMore";
            this.chkMore.Property = null;
            this.chkMore.Size = new System.Drawing.Size(77, 17);
            this.chkMore.TabIndex = 10;
            this.chkMore.Text = "زیاد تعدادی";
            this.chkMore.UseVisualStyleBackColor = true;
            // 
            // chkMorePrice
            // 
            this.chkMorePrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkMorePrice.AutoSize = true;
            this.chkMorePrice.Checked = true;
            this.chkMorePrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMorePrice.Location = new System.Drawing.Point(195, 302);
            this.chkMorePrice.Name = "chkMorePrice";
            this.chkMorePrice.Property = null;
            this.chkMorePrice.Size = new System.Drawing.Size(68, 17);
            this.chkMorePrice.TabIndex = 11;
            this.chkMorePrice.Text = "زیاد ریالی";
            this.chkMorePrice.UseVisualStyleBackColor = true;
            // 
            // chkGoodName
            // 
            this.chkGoodName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkGoodName.AutoSize = true;
            this.chkGoodName.Checked = true;
            this.chkGoodName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGoodName.Location = new System.Drawing.Point(206, 49);
            this.chkGoodName.Name = "chkGoodName";
            this.chkGoodName.Property = null;
            this.chkGoodName.Size = new System.Drawing.Size(57, 17);
            this.chkGoodName.TabIndex = 1;
            this.chkGoodName.Text = "نام کالا";
            this.chkGoodName.UseVisualStyleBackColor = true;
            // 
            // chkPrice
            // 
            this.chkPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkPrice.AutoSize = true;
            this.chkPrice.Checked = true;
            this.chkPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrice.Location = new System.Drawing.Point(172, 141);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Property = null;
            this.chkPrice.Size = new System.Drawing.Size(91, 17);
            this.chkPrice.TabIndex = 4;
            this.chkPrice.Text = "موجودی ریالی";
            this.chkPrice.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Cancel;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(69, 399);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(170, 399);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkCode1
            // 
            this.chkCode1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkCode1.AutoSize = true;
            this.chkCode1.Checked = true;
            this.chkCode1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCode1.Location = new System.Drawing.Point(199, 72);
            this.chkCode1.Name = "chkCode1";
            this.chkCode1.Property = null;
            this.chkCode1.Size = new System.Drawing.Size(64, 17);
            this.chkCode1.TabIndex = 2;
            this.chkCode1.Text = "کد کالا 1";
            this.chkCode1.UseVisualStyleBackColor = true;
            // 
            // chkEnterUnitPrice
            // 
            this.chkEnterUnitPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkEnterUnitPrice.AutoSize = true;
            this.chkEnterUnitPrice.Checked = true;
            this.chkEnterUnitPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnterUnitPrice.Location = new System.Drawing.Point(150, 325);
            this.chkEnterUnitPrice.Name = "chkEnterUnitPrice";
            this.chkEnterUnitPrice.Property = null;
            this.chkEnterUnitPrice.Size = new System.Drawing.Size(113, 17);
            this.chkEnterUnitPrice.TabIndex = 12;
            this.chkEnterUnitPrice.Text = "میانگین قیمت خرید";
            this.chkEnterUnitPrice.UseVisualStyleBackColor = true;
            // 
            // chkExitUnitPrice
            // 
            this.chkExitUnitPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkExitUnitPrice.AutoSize = true;
            this.chkExitUnitPrice.Checked = true;
            this.chkExitUnitPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExitUnitPrice.Location = new System.Drawing.Point(143, 348);
            this.chkExitUnitPrice.Name = "chkExitUnitPrice";
            this.chkExitUnitPrice.Property = null;
            this.chkExitUnitPrice.Size = new System.Drawing.Size(120, 17);
            this.chkExitUnitPrice.TabIndex = 13;
            this.chkExitUnitPrice.Text = "میانگین قیمت فروش";
            this.chkExitUnitPrice.UseVisualStyleBackColor = true;
            // 
            // chkCode2
            // 
            this.chkCode2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkCode2.AutoSize = true;
            this.chkCode2.Checked = true;
            this.chkCode2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCode2.Location = new System.Drawing.Point(199, 95);
            this.chkCode2.Name = "chkCode2";
            this.chkCode2.Property = null;
            this.chkCode2.Size = new System.Drawing.Size(64, 17);
            this.chkCode2.TabIndex = 16;
            this.chkCode2.Text = "کد کالا 2";
            this.chkCode2.UseVisualStyleBackColor = true;
            // 
            // SelectStockGridColumnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 441);
            this.Controls.Add(this.chkCode2);
            this.Controls.Add(this.chkExitUnitPrice);
            this.Controls.Add(this.chkEnterUnitPrice);
            this.Controls.Add(this.chkCode1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkPrice);
            this.Controls.Add(this.chkGoodName);
            this.Controls.Add(this.chkMorePrice);
            this.Controls.Add(this.chkMore);
            this.Controls.Add(this.chkLessPrice);
            this.Controls.Add(this.chkLess);
            this.Controls.Add(this.chkLevel3);
            this.Controls.Add(this.chkLevel2);
            this.Controls.Add(this.chkLevel1);
            this.Controls.Add(this.chkCount);
            this.Controls.Add(this.chkRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectStockGridColumnForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.SelectColumnForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
