/*
 * Offers one large button for each distinct device number found in tblOnlineStockTacking, and
 * starts a stock-taking run from the counts that device holds. A click looks up the store set for
 * the device and asks whether to add goods from chosen groups. It then requires a database backup
 * before inserting a stock-taking header and its level rows, and opens StokTakingCounterForm in
 * edit mode on the new record. The counter-user and register-user combos are filled on load with
 * the current user preselected, and both must hold a Guid value before a run can start.
 */
using ValvoTo.Classes.EnterGood;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.StokTaking;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.CreateXML;
using ValvoTo.Forms.Global;
using Janus.Windows.EditControls;
using Janus.Windows.UI;
using MyMessageBoxNamespace;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace ValvoTo.Forms.StokTaking
{
    public partial class StokTakingOnlineForm : ForInheritForm
    {
        public StokTakingOnlineForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one panel per device from a single query. When there are no devices it warns and
        /// calls Close, and RefreshUsers is still reached after that.
        /// </summary>
        private void StokTakingOnlineForm_Load(object sender, EventArgs e)
        {
            using (var connection = new SqlConnection(DataBaseClass.ConnectionString))
            {
                SqlDataAdapter sqlData = new SqlDataAdapter($"SELECT DISTINCT [DeviceNumber] FROM tblOnlineStockTacking", connection);
                DataTable dt = new DataTable();
                sqlData.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Column 0 is the only selected column, the device number, which GetPanel
                        // stores in the button's Tag.
                        Controls.Add(GetPanel(dt.Rows[i][0].ToString()));
                    }
                }
                else
                {
                    MyMessageBox.Show("موردی پیدا نشد", "انبار گردانی", MyMessageBoxIcon.Warning);
                    Close();
                }
            }
            RefreshUsers();
        }

        /// <summary>
        /// Wraps one fill-docked button in a top-docked panel with 20 pixels of padding, so each
        /// device gets a full-width bar. Location has no effect once Dock is Fill. Tag keeps the
        /// raw device number that UiButton1_Click reads back.
        /// </summary>
        private Panel GetPanel(string deviceNumber)
        {
            UIButton button = new UIButton
            {
                Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178))),
                Location = new System.Drawing.Point(176, 79),
                Dock = DockStyle.Fill,
                TabIndex = 0,
                Text = "شماره دستگاه " + deviceNumber,
                VisualStyle = VisualStyle.Office2010,
                Tag = deviceNumber
            };
            button.Click += UiButton1_Click;
            Panel panel = new Panel
            {
                Padding = new Padding(20),
                Dock = DockStyle.Top,
                Controls = { button }
            };
            return panel;
        }

        /// <summary>
        /// Click flow: validate the sender and both user combos, resolve the device's store,
        /// optionally pick goods groups, then hand off to StartStockTaking. Any exception raised
        /// along the way ends in an error box.
        /// </summary>
        private void UiButton1_Click(object sender, EventArgs e)
        {
            try
            {
                UIButton button = sender as UIButton;
                // Only the buttons built by GetPanel carry a Tag, so any other sender is ignored.
                if (button == null || button.Tag == null)
                {
                    return;
                }
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                // SelectedValue is null when nothing is chosen, so the pattern match fails and the
                // run stops. StartStockTaking later casts both SelectedValue properties to Guid
                // and depends on this check having passed.
                if (!(cmbCounterUser.SelectedValue is Guid counterUserID) || !(cmbRegisterUser.SelectedValue is Guid registerUserID))
                {
                    MyMessageBox.Show("لطفا کاربر شمارنده و ثبت کننده را مشخص نمایید", "خطا", MyMessageBoxIcon.Warning);
                    return;
                }
                var deviceNumber = button.Tag.ToString();
                Guid storeID = Guid.Empty;
                // tblOnlineStockTackingSettings maps a device number to the StockId of its store,
                // and only the first matching row is read.
                SqlDataAdapter sqlData = new SqlDataAdapter("SELECT StockId FROM tblOnlineStockTackingSettings WHERE [DeviceNumber] = @DeviceNumber", connection);
                sqlData.SelectCommand.Parameters.AddWithValue("@DeviceNumber", deviceNumber);
                DataTable dt = new DataTable();
                sqlData.Fill(dt);
                // When a settings row exists but its StockId does not parse as a non-empty Guid,
                // the run stops here. When no row exists, storeID stays Guid.Empty and the flow
                // goes on.
                if (dt.Rows.Count > 0)
                {
                    Guid.TryParse(dt.Rows[0][0].ToString(), out storeID);
                    if (storeID == Guid.Empty)
                    {
                        MyMessageBox.Show("انبار مربوط به این دستگاه مشخص نمیباشد", "خطا", MyMessageBoxIcon.Warning);
                        return;
                    }
                }
                // The default button is the second one (No). Yes lets the user add whole groups,
                // and No starts with only the device's own rows.
                if (MyMessageBox.Show("آیا مایل به انتخاب گروه های انبارگردانی شده جهت وارد کردن تمام کالاهای آنها به لیست کالاهای شمارش شده میباشید؟", "انبار گردانی", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // dt3 holds the GroupID of every good the device counted and is passed to
                    // CreateXMLForm together with true. The form returns its checked groups in
                    // SelectedCheckedGroups.
                    SqlDataAdapter sqlData3 = new SqlDataAdapter("SELECT GroupID FROM tblGoods WHERE GoodID IN(SELECT GoodID FROM tblOnlineStockTacking WHERE [DeviceNumber] = @DeviceNumber)", connection);
                    sqlData3.SelectCommand.Parameters.AddWithValue("@DeviceNumber", deviceNumber);
                    DataTable dt3 = new DataTable();
                    sqlData3.Fill(dt3);
                    CreateXMLForm frm = new CreateXMLForm(true, dt3);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        GroupCollection gc = frm.SelectedCheckedGroups;
                        // Confirming with no group checked ends the click without starting a run.
                        if (gc == null || gc.Count == 0)
                        {
                            MyMessageBox.Show("گروهی انتخاب نشده است", "انتخاب گروه", MyMessageBoxIcon.Warning);
                            return;
                        }
                        StartStockTaking(storeID, deviceNumber, gc);
                    }
                }
                else
                {
                    StartStockTaking(storeID, deviceNumber, null);
                }
            }
            catch (System.Exception ex)
            {
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for a backup file and runs DataBaseClass.GetBackup. The method returns silently
        /// unless the backup succeeds, so no stock-taking record is created without one. It then
        /// builds the level table and opens the counter form. A null gc means only the device's
        /// rows are used.
        /// </summary>
        private void StartStockTaking(Guid storeID, string deviceNumber, GroupCollection gc)
        {
            bool backupFlag = false;
            MyMessageBox.Show("لطفا قبل از انجام عملیات انبار گردانی از بانک اطلاعاتی نسخه پشتیبان تهیه نمایید", "انبار گردانی", MyMessageBoxIcon.Warning);
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "Backup (*.bak)|*.bak";
            if (sf.ShowDialog() == DialogResult.OK && sf.FileName != string.Empty)
            {
                string filename = sf.FileName;
                // The extension test is case-sensitive: "stock" becomes "stock.bak", and
                // "stock.BAK" becomes "stock.BAK.bak".
                if (Path.GetExtension(filename) != ".bak")
                {
                    filename = filename + ".bak";
                }
                if (DataBaseClass.GetBackup(filename))
                {
                    MyMessageBox.Show("نسخه پشتیبان با موفقیت ذخیره شد", "تهیه نسخه پشتیبان", MyMessageBoxIcon.Information);
                    backupFlag = true;
                }
            }
            if (!backupFlag)
            {
                return;
            }
            // Inserts the header with the store, BaseObjects.GoodsGroup.GroupID, the current user
            // and both chosen users. res.InsertedRowID keys the level update, the level rows and
            // the counter form below.
            MethodReturn res = StokTakingClass.Insert(storeID, BaseObjects.GoodsGroup.GroupID, ValvoToUtilityClass.CurrentUserID, (Guid)cmbCounterUser.SelectedValue, (Guid)cmbRegisterUser.SelectedValue);
            if (res.WorkProperly)
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                // The rows read here must carry the GoodID, GoodName, GoodCode and GoodCount
                // columns used in the loop.
                SqlDataAdapter sqlData = new SqlDataAdapter("SELECT * FROM tblOnlineStockTacking WHERE [DeviceNumber] = @DeviceNumber", connection);
                sqlData.SelectCommand.Parameters.AddWithValue("@DeviceNumber", deviceNumber);
                DataTable dt1 = new DataTable();
                sqlData.Fill(dt1);
                // Column names come from StokTakingLevelClass.Fields so
                // StokTakingLevelClass.Insert can match them. GoodID is typed Guid and is what the
                // Select filter below compares. The other columns default to string, so numbers
                // are stored as text.
                DataTable dt2 = new DataTable();
                dt2.Columns.Add(StokTakingLevelClass.Fields.GoodID.ToString(), typeof(Guid));
                dt2.Columns.Add(StokTakingLevelClass.Fields.Price.ToString());
                dt2.Columns.Add(StokTakingLevelClass.Fields.BuyAvrage.ToString());
                dt2.Columns.Add(StokTakingLevelClass.Fields.SaleAvrage.ToString());
                dt2.Columns.Add(StokTakingLevelClass.Fields.GoodName.ToString());
                dt2.Columns.Add(StokTakingLevelClass.Fields.Code1.ToString());
                dt2.Columns.Add(StokTakingLevelClass.Fields.Code2.ToString());
                dt2.Columns.Add(StokTakingLevelClass.Fields.Count.ToString());
                dt2.Columns.Add(StokTakingLevelClass.Fields.Level1.ToString());
                dt2.Columns.Add(StokTakingLevelClass.Fields.Level2.ToString());
                dt2.Columns.Add(StokTakingLevelClass.Fields.Level3.ToString());
                // One level row per device row. Count is the store's system stock and Level1 is
                // the device's counted quantity, while Level2 and Level3 start at 0. Price is
                // stock times the average buy price, for example 12.5 in store × 4000 gives 50000.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    Guid goodID = Guid.Parse(dt1.Rows[i]["GoodID"].ToString());
                    long buyAvrage = EnterGoodClass.GetAvrageBuyPriceOfGood(goodID, false, DateTime.Now);
                    long saleAvrage = EnterGoodClass.GetAvrageSalePriceOfGood(goodID);
                    decimal inStore = Good.GetStoreCount(goodID, storeID);
                    DataRow row = dt2.NewRow();
                    row[StokTakingLevelClass.Fields.GoodID.ToString()] = goodID;
                    row[StokTakingLevelClass.Fields.Price.ToString()] = inStore * buyAvrage;
                    row[StokTakingLevelClass.Fields.BuyAvrage.ToString()] = buyAvrage;
                    row[StokTakingLevelClass.Fields.SaleAvrage.ToString()] = saleAvrage;
                    row[StokTakingLevelClass.Fields.GoodName.ToString()] = dt1.Rows[i]["GoodName"];
                    row[StokTakingLevelClass.Fields.Code1.ToString()] = dt1.Rows[i]["GoodCode"];
                    row[StokTakingLevelClass.Fields.Code2.ToString()] = "";
                    row[StokTakingLevelClass.Fields.Count.ToString()] = inStore;
                    // A GoodCount that does not parse leaves deviceCount at 0, and Level1 is then
                    // 0.
                    decimal.TryParse(dt1.Rows[i]["GoodCount"].ToString(), out decimal deviceCount);
                    row[StokTakingLevelClass.Fields.Level1.ToString()] = deviceCount;
                    row[StokTakingLevelClass.Fields.Level2.ToString()] = 0;
                    row[StokTakingLevelClass.Fields.Level3.ToString()] = 0;
                    dt2.Rows.Add(row);
                }
                // Adds goods from the chosen groups that are not yet in dt2, with Level1 at 0
                // because the device did not count them. The GoodID lookup also skips goods that
                // appear in more than one group, since rows added earlier are already in dt2.
                if (gc != null)
                {
                    for (int i = 0; i < gc.Count; i++)
                    {
                        foreach (Good g in gc[i].Goods)
                        {
                            Guid goodID = g.GoodID;
                            if (dt2.Select($"GoodID = '{goodID}'").Length == 0)
                            {
                                long buyAvrage = EnterGoodClass.GetAvrageBuyPriceOfGood(goodID, false, DateTime.Now);
                                long saleAvrage = EnterGoodClass.GetAvrageSalePriceOfGood(goodID);
                                decimal inStore = Good.GetStoreCount(goodID, storeID);
                                DataRow row = dt2.NewRow();
                                row[StokTakingLevelClass.Fields.GoodID.ToString()] = goodID;
                                row[StokTakingLevelClass.Fields.Price.ToString()] = inStore * buyAvrage;
                                row[StokTakingLevelClass.Fields.BuyAvrage.ToString()] = buyAvrage;
                                row[StokTakingLevelClass.Fields.SaleAvrage.ToString()] = saleAvrage;
                                row[StokTakingLevelClass.Fields.GoodName.ToString()] = g.GoodName;
                                row[StokTakingLevelClass.Fields.Code1.ToString()] = g.GoodCode;
                                row[StokTakingLevelClass.Fields.Code2.ToString()] = string.Empty;
                                row[StokTakingLevelClass.Fields.Count.ToString()] = inStore;
                                row[StokTakingLevelClass.Fields.Level1.ToString()] = 0;
                                row[StokTakingLevelClass.Fields.Level2.ToString()] = 0;
                                row[StokTakingLevelClass.Fields.Level3.ToString()] = 0;
                                dt2.Rows.Add(row);
                            }
                        }
                    }
                }
                // The header's CurrentLevel is set to 1 to match the filled Level1 column. A
                // failure is only reported, and the level rows are still inserted.
                int levelCounter = 1;
                MethodReturn res1 = StokTakingClass.Update(res.InsertedRowID, StokTakingClass.Fields.CurrentLevel, levelCounter);
                if (!res1.WorkProperly)
                {
                    MyMessageBox.Show(res1.Message, "خطا", MyMessageBoxIcon.Error);
                }
                // The level rows are saved under the new header, and only when that succeeds is
                // the counter form opened in Edit mode for this record and device.
                MethodReturn res2 = StokTakingLevelClass.Insert(res.InsertedRowID, dt2);
                if (res2.WorkProperly)
                {
                    StokTakingCounterForm frm = new StokTakingCounterForm(string.Empty, string.Empty, string.Empty, string.Empty, res.InsertedRowID, StokTakingCounterForm.StokTakingMode.Edit, null, Guid.Empty, deviceNumber);
                    // ShowDialog is skipped when the form is already disposed after construction.
                    // Otherwise it is shown modally and then disposed.
                    if (!frm.IsDisposed)
                    {
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
                else
                {
                    MyMessageBox.Show(res2.Message, "خطا", MyMessageBoxIcon.Error);
                }
            }
            else
            {
                MyMessageBox.Show(res.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both combos list the same users with UserName shown and UserID as the value. The
        /// register combo gets a copy of the list so the two combos keep separate positions and
        /// choosing in one does not change the other.
        /// </summary>
        private void RefreshUsers()
        {
            var source = UsersClass.GetAllUsers(true);
            cmbCounterUser.DataSource = source;
            cmbCounterUser.DisplayMember = UsersClass.Fields.UserName.ToString();
            cmbCounterUser.ValueMember = UsersClass.Fields.UserID.ToString();
            if (source != null)
            {
                cmbRegisterUser.DataSource = source.Copy();
                cmbRegisterUser.DisplayMember = UsersClass.Fields.UserName.ToString();
                cmbRegisterUser.ValueMember = UsersClass.Fields.UserID.ToString();
            }
            // Both combos start on the current user, so the check in UiButton1_Click passes unless
            // the user clears or changes a selection.
            cmbCounterUser.SelectedValue = cmbRegisterUser.SelectedValue = ValvoToUtilityClass.CurrentUserID;

        }
    }
}
