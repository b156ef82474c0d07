/*
 * Maintains a tree of advertise groups and the goods assigned to the selected group on the shop or
 * kiosk server. Load tests the connection, builds the service objects that all later handlers
 * share, and calls LoadGroupsAsync, which fills trvGroups recursively through RefreshTree starting
 * at group id 1. Selecting a tree node runs ShowGoodsAsync to bind that group's advertises to the
 * grid, and selecting a grid row runs ShowImageAsync to show the row's server image. Adding goods,
 * singly or from a group dialog, goes through SaveAdvertiseAsync, which saves the advertise, links
 * it to the local good and uploads its picture. One instance is kept through Constructor and
 * released in OnClosed.
 */
using ValvoTo.Classes.EshopService;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Kiosk;
using ValvoTo.Forms.Global;
using EShopApp.Services;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValvoTo.Forms.EShop
{
    public partial class EShopGoodGroupsForm : ForInheritForm
    {
        /// <summary>
        /// Passed to every service constructor in Load, and it decides whether Load tests the
        /// server connection at all.
        /// </summary>
        private bool _forKiosk = false;
        /// <summary>
        /// Only the forKiosk branch of Load sets this, after TestConnection succeeds; Load's
        /// service setup and the version bump in FormClosed both run only when it is true.
        /// </summary>
        private bool _isConnectToServer = false;
        /// <summary>
        /// These service objects stay null until Load has connected, so handlers that use them
        /// depend on Load having finished.
        /// </summary>
        private AdvertiseGroup _advertiseGroup = null;
        private Advertises _advertises = null;
        private UploadImage _uploadImage = null;
        private APIService _aPIService = null;
        /// <summary>
        /// Holds the property keys (Code, Description, Price1) that SaveAdvertiseAsync uses to look
        /// up values in a good's Properties.
        /// </summary>
        private GlobalSettingsModel _kioskSettings = null;

        /// <summary>
        /// The timer and the inner-grid events are set up here because LoadGroupsAsync and row
        /// selection rely on them and the designer does not create them.
        /// </summary>
        public EShopGoodGroupsForm(bool forKiosk)
        {
            InitializeComponent();
            _forKiosk = forKiosk;
            // Kept disabled so the group buttons cannot act on an empty tree; LoadGroupsAsync
            // enables it in its finally block.
            this.pnlGroupController.Enabled = false;

            // Must exist before Load runs LoadGroupsAsync, which sets its interval and starts it.
            this._tmrCloseProgressBar = new Timer();
            // Wired to MainGridEX, the grid inside the wrapper control, because row selection and
            // clicks are raised there.
            this.grxGoods.MainGridEX.SelectionChanged += new EventHandler(this.MainGridEX_SelectionChanged);
            this.grxGoods.MainGridEX.Click += new EventHandler(this.MainGridEX_Click);
        }

        #region Singleton
        /// <summary>
        /// Set by Constructor and cleared in OnClosed, so at most one open form is tracked.
        /// </summary>
        private static EShopGoodGroupsForm _EShopGoodGroupsFormInstance;
        /// <summary>
        /// Returns the live instance and brings it to the front if one exists; forKiosk is then
        /// ignored, so Constructor(true) followed by Constructor(false) returns the first form,
        /// still in kiosk mode.
        /// </summary>
        public static EShopGoodGroupsForm Constructor(bool forKiosk)
        {
            if (_EShopGoodGroupsFormInstance == null)
            {
                _EShopGoodGroupsFormInstance = new EShopGoodGroupsForm(forKiosk);
            }
            else
            {
                _EShopGoodGroupsFormInstance.Activate();
            }
            return _EShopGoodGroupsFormInstance;
        }
        #endregion Singleton

        #region EShopGoodGroupsForm_Load
        /// <summary>
        /// Connects first, then builds the services, then loads the tree; the settings are read
        /// before any good can be added.
        /// </summary>
        private async void EShopGoodGroupsForm_LoadAsync(object sender, EventArgs e)
        {
            if (_forKiosk)
            {
                try
                {
                    // The progress form is closed on the failure path before the message box so it
                    // does not cover it; the finally closes it again after either path.
                    ValvoToUtilityClass.ShowProgressBarForm("ارتباط با سرور...");
                    if (!(await new KioskClass().TestConnection()))
                    {
                        ValvoToUtilityClass.CloseProgressBarForm();
                        MyMessageBox.Show("ارتباط با سرور برقرار نشد", "خطا", MyMessageBoxIcon.Error);
                        // Close is called from inside the try, so the finally still runs before
                        // the method returns.
                        this.Close();
                        return;
                    }
                    _isConnectToServer = true;
                }
                finally
                {
                    ValvoToUtilityClass.CloseProgressBarForm();
                }
            }
            if (_isConnectToServer)
            {
                // Fetched first because SaveAdvertiseAsync reads its property keys for every good
                // it saves.
                _kioskSettings = await new GlobalSettings(_forKiosk).GetAsync();
                _aPIService = new APIService(_forKiosk);
                _advertiseGroup = new AdvertiseGroup(_forKiosk);
                _advertises = new Advertises(_forKiosk);
                _uploadImage = new UploadImage(_forKiosk);

                await LoadGroupsAsync();
            }
        }
        #endregion EShopGoodGroupsForm_Load

        #region  LoadGroups
        // load تمام گروه ها
        private async Task LoadGroupsAsync()
        {
            // Rebuilds the whole tree from the server: clears the nodes, fetches the root group
            // with id 1 and lets RefreshTree add it and its descendants. The finally re-enables
            // the group buttons even if the fetch throws.
            try
            {
                this.pnlGroupController.Enabled = false;
                this.trvGroups.Nodes.Clear();
                ValvoToUtilityClass.ShowProgressBarForm("نمایش گروه ها...");
                var rootGroup = await _advertiseGroup?.GetAdvertiseGroupAsync(1);
                // A null root is tolerated by RefreshTree, which then adds nothing and leaves the
                // tree empty.
                RefreshTree(rootGroup, null);
                ValvoToUtilityClass.CloseProgressBarForm();

                // Closes the progress form a second time after 500 ms; the Tick handler stops the
                // timer, so each start yields one close.
                _tmrCloseProgressBar.Interval = 500;
                _tmrCloseProgressBar.Start();
                _tmrCloseProgressBar.Tick += _tmrCloseProgressBar_Tick;
            }
            finally
            {
                this.pnlGroupController.Enabled = true;
            }
        }
        private Timer _tmrCloseProgressBar = null;
        // event برای بستن پنجره صبر 
        private void _tmrCloseProgressBar_Tick(object sender, EventArgs e)
        {
            ValvoToUtilityClass.CloseProgressBarForm();
            _tmrCloseProgressBar.Stop();
        }
        // نمایش گروه ها در درخت
        private void RefreshTree(AdvertiseGroupModel g, TreeNode tn)
        {
            try
            {
                if (g != null)
                {
                    if (tn == null)
                    {
                        tn = this.trvGroups.Nodes.Add(g.GroupId.ToString(), g.GroupName);
                    }
                    else
                    {
                        tn = tn.Nodes.Add(g.GroupId.ToString(), g.GroupName);
                    }
                    // The Tag is how every group handler in this form finds the group behind the
                    // selected node.
                    tn.Tag = g;
                    if (!g.Show)
                    {
                        tn.ImageKey = "NotShowNS.png";
                        tn.StateImageKey = "NotShowNS.png";
                        tn.SelectedImageKey = "NotShowS.png";
                    }
                    if (!g.Active)
                    {
                        tn.ImageKey = "InActiveNS.png";
                        tn.StateImageKey = "InActiveNS.png";
                        tn.SelectedImageKey = "InActiveS.png";
                    }
                    if (g.Show && g.Active)
                    {
                        tn.ImageKey = "NormalNS.png";
                        tn.StateImageKey = "NormalNS.png";
                        tn.SelectedImageKey = "NormalS.png";
                    }
                    if (!g.Show && !g.Active)
                    {
                        tn.ImageKey = "BothNS.png";
                        tn.StateImageKey = "BothNS.png";
                        tn.SelectedImageKey = "BothS.png";
                    }

                    // Children are fetched synchronously for each node, so a deep tree makes one
                    // GetChildren call per group.
                    var childrens = _advertiseGroup?.GetChildren(g.GroupId);
                    if (childrens != null && childrens.Count > 0)
                    {
                        for (int i = 0; i < childrens.Count; i++)
                        {
                            // The root group has id 1 and is added by the first call, so it is
                            // skipped to keep it from being nested under itself.
                            if (childrens[i].GroupId != 1)
                            {
                                this.RefreshTree(childrens[i], tn);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops only the current branch; the nodes already added stay in the
                // tree.
                LogExceptions.LogThis(this.Name, "RefreshTree", ex, true);
            }
        }
        #endregion LoadGroups

        #region Action on Groups
        // تغییر نام گروه بعد از انتخاب گروه در درخت 
        private async void trvGroups_AfterSelectAsync(object sender, TreeViewEventArgs e)
        {
            // The label shows the node text, and the grid is then refilled for the newly selected
            // group.
            this.lblGroupName.Text = e.Node.Text;
            await ShowGoodsAsync();
        }

        // افزودن گروه جدید
        private async void btnNewGroup_ClickAsync(object sender, EventArgs e)
        {
            // With nothing selected, the new group goes under the root group 1; GroupId 0 marks
            // the model as a new record for the dialog. The tree reloads only when the dialog
            // returns OK.
            if (this.trvGroups.SelectedNode == null)
            {
                AdvertiseGroupModel g = new AdvertiseGroupModel();
                g.GroupId = 0;
                g.GroupName = string.Empty;
                g.Active = true;
                g.Show = true;
                g.ParentGroupId = 1;
                EShopAddEditGroup frm = new EShopAddEditGroup(_forKiosk, g);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    await LoadGroupsAsync();
                }
            }
            else if (this.trvGroups.SelectedNode != null && this.trvGroups.SelectedNode.Tag is AdvertiseGroupModel)
            {
                var nodeGroup = this.trvGroups.SelectedNode.Tag as AdvertiseGroupModel;

                AdvertiseGroupModel g = new AdvertiseGroupModel();
                g.GroupId = 0;
                g.GroupName = string.Empty;
                g.Active = true;
                g.Show = true;
                // With a group selected, the new group becomes its child.
                g.ParentGroupId = nodeGroup.GroupId;
                EShopAddEditGroup frm = new EShopAddEditGroup(_forKiosk, g);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    await LoadGroupsAsync();
                }
            }
        }

        // ویرایش گروه 
        private async void btnEditGroup_ClickAsync(object sender, EventArgs e)
        {
            if (this.trvGroups.SelectedNode != null && this.trvGroups.SelectedNode.Tag is AdvertiseGroupModel)
            {
                var nodeGroup = this.trvGroups.SelectedNode.Tag as AdvertiseGroupModel;
                // The dialog receives the node's own model instance rather than a copy; the tree
                // is rebuilt from the server only after OK.
                EShopAddEditGroup frm = new EShopAddEditGroup(_forKiosk, nodeGroup);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    await LoadGroupsAsync();
                }
            }
            else
            {
                MyMessageBox.Show("لطفا ابتدا گروه مورد نظر را انتخاب کنید", "گروه نامشخص", MyMessageBoxIcon.Warning);
            }
        }

        // حذف گروه
        private async void btnDeleteGroup_ClickAsync(object sender, EventArgs e)
        {
            if (this.trvGroups.SelectedNode != null && this.trvGroups.SelectedNode.Tag is AdvertiseGroupModel)
            {
                // The second button is the default, so pressing Enter on the question does not
                // delete.
                if (MyMessageBox.Show("از حذف گروه اطمینان دارید؟", "حذف ویژگی", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var group = this.trvGroups.SelectedNode.Tag as AdvertiseGroupModel;
                    // A positive count means the group still has subgroups or advertises, and
                    // deletion is refused until they are removed.
                    int childCount = await _advertiseGroup?.GroupHasChildOrAdvertiseAsync(group.GroupId);
                    if (childCount > 0)
                    {
                        MyMessageBox.Show("لطفا ابتدا زیر گروه ها و کالاهای گروه را حذف نمایید!", "حذف گروه", MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        _advertiseGroup?.Delete(group.GroupId);
                        await LoadGroupsAsync();
                    }
                }
            }
            else
            {
                MyMessageBox.Show("لطفا ابتدا گروه مورد نظر را انتخاب کنید", "گروه نامشخص", MyMessageBoxIcon.Warning);
            }
        }

        // به روز رسانی گروه ها
        private async void btnRefreshGroup_Click(object sender, EventArgs e)
        {
            await LoadGroupsAsync();
        }
        #endregion Action on Groups

        #region Actions on goods

        #region برای ایجاد نمایش عکس کالا در کنترل کالا
        /// <summary>
        /// Clears ImageLocation and falls back to the placeholder before showing the good's own
        /// image; with an empty ImageLocation, SaveAdvertiseAsync uploads the in-memory Image
        /// rather than copying a file.
        /// </summary>
        private void txtGood_GoodSelected(Classes.Goods.Good good)
        {
            this.pcbGoodImage.ImageLocation = string.Empty;
            this.pcbGoodImage.Image = Properties.Resources.CubeButton;
            if (good != null && good.Image != null)
            {
                this.pcbGoodImage.Image = good.Image;
            }
        }
        #endregion برای ایجاد نمایش عکس کالا در کنترل کالا
        /// <summary>
        /// Pressing Enter in the good box runs the same path as the add button.
        /// </summary>
        private void txtGood_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnAddGood.PerformClick();
            }
        }

        /// <summary>
        /// SaveAdvertiseAsync returns -1 whenever nothing was saved. On success, if the good has no
        /// picture of its own, SelectImage lets the user pick one for the new advertise id, and the
        /// good box is cleared. The grid is refreshed in both cases.
        /// </summary>
        private async void btnAddGood_ClickAsync(object sender, EventArgs e)
        {
            ValvoToUtilityClass.ShowProgressBarForm("در حال انتقال کالاها لطفا صبر کنید...");
            long newAdvertiseID = await SaveAdvertiseAsync(this.txtGood.SelectedGood);
            if (newAdvertiseID != -1)
            {
                ValvoToUtilityClass.CloseProgressBarForm();
                this.pcbGoodImage.ImageLocation = string.Empty;
                this.pcbGoodImage.Image = Properties.Resources.CubeButton;
                if (this.txtGood.SelectedGood?.Image == null)// سعی کن از خود کالا عکس پیدا کنی 
                {
                    SelectImage(newAdvertiseID);
                }
                this.txtGood.Text = string.Empty;
            }
            ValvoToUtilityClass.CloseProgressBarForm();
            await ShowGoodsAsync();
        }
        /// <summary>
        /// Decides whether to add or move the good, writes the advertise, links it back to the
        /// local good and uploads its image. EshopID above 0 means the good is already linked: a
        /// link to the same group is refused, a link to another group is moved only if the user
        /// agrees, and a link whose advertise no longer exists is reset and re-added. Returns the
        /// advertise id, or -1 on refusal, missing selection or exception.
        /// </summary>
        private async Task<long> SaveAdvertiseAsync(Classes.Goods.Good good)
        {
            try
            {
                if (this.trvGroups.SelectedNode != null && this.trvGroups.SelectedNode.Tag is AdvertiseGroupModel)
                {
                    var group = this.trvGroups.SelectedNode.Tag as AdvertiseGroupModel;
                    if (good != null)
                    {
                        bool add = false;
                        if (good.EshopID > 0)
                        {
                            var advertise = await _advertises.GetAdvertiseAsync(good.EshopID);
                            if (advertise != null)
                            {
                                if (advertise.GroupId == group.GroupId)
                                {
                                    MyMessageBox.Show("این کالا (" + good.GoodName + ") قبلا به گروه اضافه شده است", "افزودن کالا", MyMessageBoxIcon.Error);
                                }
                                else
                                {
                                    // Only the old group's name is needed for the question; an
                                    // empty name is shown if that group is not found.
                                    var advertiseGroup = await _advertiseGroup?.GetAdvertiseGroupAsync(advertise.GroupId);
                                    string advertiseGroupName = string.Empty;
                                    if (advertiseGroup != null)
                                    {
                                        advertiseGroupName = advertiseGroup.GroupName;
                                    }

                                    if (MyMessageBox.Show("این کالا (" + good.GoodName + ") قبلا به گروه (" + advertiseGroupName + ") اضافه شده است، آیا میخواهید گروه کالا را تغییر دهید؟", "افزودن کالا", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        add = true;
                                    }
                                }
                            }
                            else
                            {
                                // The stored link points to an advertise the server no longer has,
                                // so it is cleared and the good is saved as a new advertise.
                                good.EshopID = 0;
                                add = true;
                            }
                        }
                        else
                        {
                            add = true;
                        }

                        if (add)
                        {
                            AdvertisesModel ad = new AdvertisesModel();
                            ad.GroupId = group.GroupId;
                            ad.SelvabexGoodId = good.GoodID;
                            ad.SelvabexGroupId = good.GroupID;
                            // Holds the existing id when a linked good is being moved, or 0 for a
                            // new advertise, which the lookup below then resolves.
                            ad.AdvertiseId = good.EshopID;
                            ad.AdvertiseTitle = good.GoodName;
                            // A null settings key becomes Guid.Empty, and a null property or value
                            // at any step falls back to an empty string.
                            ad.Code = good.Properties[_kioskSettings.Code ?? Guid.Empty]?.Value?.ToString() ?? "";
                            ad.Description = good.Properties[_kioskSettings.Description ?? Guid.Empty]?.Value?.ToString() ?? "";
                            long price1 = 0;
                            // TryParse leaves price1 at 0 for text it cannot read: "1200" gives
                            // 1200, but "12,000" gives 0 because the default integer parse rejects
                            // group separators.
                            long.TryParse(good.Properties[_kioskSettings.Price1 ?? Guid.Empty]?.Value?.ToString() ?? "0", out price1);
                            ad.UnitPrice1 = price1;

                            await _advertises.SaveAsync(ad);

                            // A new advertise's id is found by searching its title and taking the
                            // first result; with no result the id stays 0 and the good is linked
                            // to 0.
                            if (ad.AdvertiseId == 0)// پیدا کردن کلید جدید کالا
                            {
                                var ads = await _advertises.SearchAsync(ad.AdvertiseTitle);
                                if (ads.Count > 0)
                                {
                                    ad.AdvertiseId = ads[0].AdvertiseId;
                                }
                            }
                            // The local record and the in-memory good both get the id, so a later
                            // save of the same good sees it as linked.
                            Classes.Goods.Good.UpdateEShopID(good.GoodID, ad.AdvertiseId);
                            good.EshopID = ad.AdvertiseId;
                            #region Send Image

                            try
                            {
                                // An http ImageLocation means the picture shown is already the
                                // server copy from ShowImageAsync, so nothing is uploaded.
                                // Otherwise the picked file is copied, or the in-memory picture is
                                // saved, to the temp name A{id}.png, the name ShowImageAsync and
                                // the delete handlers use; id 57 gives "A57.png".
                                if (this.pcbGoodImage.ImageLocation == null || !this.pcbGoodImage.ImageLocation.StartsWith("http"))
                                {
                                    string FileLocation = ValvoToUtilityClass.TempFolder + "A" + ad.AdvertiseId.ToString() + ".png";
                                    if (!string.IsNullOrEmpty(this.pcbGoodImage.ImageLocation))
                                    {
                                        System.IO.File.Copy(this.pcbGoodImage.ImageLocation, FileLocation, true);
                                    }
                                    else
                                    {
                                        this.pcbGoodImage.Image.Save(FileLocation);
                                    }
                                    _uploadImage.SendImage(FileLocation);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Image failures are logged but do not stop the method, so the
                                // advertise id is still returned.
                                LogExceptions.LogThis("EShopAddEditGroup", "Save", ex, true);
                            }

                            #endregion Send Image

                            return ad.AdvertiseId;
                        }
                    }
                    else
                    {
                        MyMessageBox.Show("لطفا ابتدا کالای مورد نظر را انتخاب کنید", "کالا نامشخص", MyMessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MyMessageBox.Show("لطفا ابتدا گروه مورد نظر را انتخاب کنید", "گروه نامشخص", MyMessageBoxIcon.Warning);
                }
                return -1;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(this.Name, "AddGood", ex, true);
                return -1;
            }
        }

        #region SelectFromGroup صدور گروهی کالا
        /// <summary>
        /// Each selected row's ID is parsed as a Guid and the good is loaded; its picture, or the
        /// placeholder, is put in the picture box first because SaveAdvertiseAsync uploads whatever
        /// the box holds. advertiseID keeps only the last row's result, so with three rows where
        /// the last is refused, no success message appears even if the first two were added.
        /// </summary>
        private async void btnFromGroup_ClickAsync(object sender, EventArgs e)
        {
            SelectGroupGoods frm = new SelectGroupGoods(_forKiosk, SelectGroupGoods.FormType.SelectGroupGood);
            if (frm.ShowDialog() == DialogResult.OK && frm.SelectedGoodsTable != null)
            {
                ValvoToUtilityClass.ShowProgressBarForm("در حال انتقال کالاها لطفا صبر کنید...");
                long advertiseID = -1;
                for (int i = 0; i < frm.SelectedGoodsTable.Rows.Count; i++)
                {
                    var good = Good.Load(Guid.Parse(frm.SelectedGoodsTable.Rows[i]["ID"].ToString()));
                    if (good != null && good.Image != null)
                    {
                        this.pcbGoodImage.ImageLocation = String.Empty;
                        this.pcbGoodImage.Image = good.Image;
                    }
                    else
                    {
                        this.pcbGoodImage.ImageLocation = String.Empty;
                        this.pcbGoodImage.Image = Properties.Resources.CubeButton;
                    }
                    advertiseID = await SaveAdvertiseAsync(good);
                }
                ShowGoodsAsync();
                if (advertiseID != -1)
                {
                    ValvoToUtilityClass.CloseProgressBarForm();
                    MyMessageBox.Show("کالاهای انتخاب شده به گروه اضافه شد", "افزودن کالا", MyMessageBoxIcon.Success);
                }
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }
        #endregion SelectFromGroup صدور گروهی کالا

        // حذف کالا از گروه
        private void btnDeleteGood_Click(object sender, EventArgs e)
        {
            // Deletes the advertise in the current grid row, then the server image with the same
            // A{id}.png name, then calls UpdateEShopID with Guid.Empty and the advertise id. The
            // refresh button's click reloads the grid through ShowGoodsAsync.
            if (this.grxGoods.CurrentRow != null && this.grxGoods.CurrentRow.RowType == RowType.Record)
            {
                if (MyMessageBox.Show("از حذف کالا اطمینان دارید؟", "حذف ویژگی", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    long advID = long.Parse(this.grxGoods.CurrentRow.Cells["AdvertiseID"].Value.ToString());
                    _advertises.Delete(advID);
                    _uploadImage.Delete("A" + advID.ToString() + ".png");
                    Classes.Goods.Good.UpdateEShopID(Guid.Empty, advID);
                    this.pcbGoodImage.ImageLocation = string.Empty;
                    this.pcbGoodImage.Image = Properties.Resources.CubeButton;
                    this.btnRefreshGoods.PerformClick();
                }
            }
        }

        private async void btnSelectGoodImage_ClickAsync(object sender, EventArgs e)
        {
            if (this.grxGoods.CurrentRow != null && this.grxGoods.CurrentRow.RowType == RowType.Record)
            {
                // The AdvertiseID cell is parsed as long, so the grid must have been bound by
                // ShowGoodsAsync with that column present.
                long advID = long.Parse(this.grxGoods.CurrentRow.Cells["AdvertiseID"].Value.ToString());
                SelectImage(advID);
            }
        }
        /// <summary>
        /// Lets the user pick a file, shows its path, resizes it with ImageSize.SetImageSize at
        /// 500, saves it to the temp name A{id}.png, uploads it, then stores the same picture on
        /// the local good loaded by that id. Cancelling the dialog does nothing.
        /// </summary>
        private void SelectImage(long id)
        {
            try
            {
                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.pcbGoodImage.ImageLocation = this.openFileDialog1.FileName;
                    this.pcbGoodImage.Image = null;
                    // ImageLocation was just set to the local file name, so this branch runs for
                    // ordinary picks.
                    if (this.pcbGoodImage.ImageLocation == null || !this.pcbGoodImage.ImageLocation.StartsWith("http"))
                    {
                        string FileLocation = ValvoToUtilityClass.TempFolder + "A" + id.ToString() + ".png";
                        var img = ImageSize.SetImageSize(this.pcbGoodImage.ImageLocation, 500);
                        // A null result means resizing failed; the method stops before anything is
                        // saved or uploaded.
                        if (img == null)
                        {
                            MyMessageBox.Show("عملیات تغییر اندازه عکس با خطا متوقف شد", "عکس", MyMessageBoxIcon.Error);
                            return;
                        }

                        // ImageLocation was set just above, so the resized image is the one
                        // normally saved; the else branch saves the box's own picture.
                        if (!string.IsNullOrEmpty(this.pcbGoodImage.ImageLocation))
                        {
                            img.Save(FileLocation);
                        }
                        else
                        {
                            this.pcbGoodImage.Image.Save(FileLocation);
                        }
                        _uploadImage.SendImage(FileLocation);

                        // Failures while updating the local good are ignored, so the upload
                        // already done stands.
                        try
                        {
                            var goodTmp = Good.Load(id);
                            string imageString = string.Empty;
                            ValvoToUtilityClass.GetImageString(FileLocation, ref imageString);
                            Good.DoUpdateImage(goodTmp.GoodID, imageString);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("EShopAddEditGroup", "Save", ex, true);
            }
        }

        private async void btnDeleteGoodImage_ClickAsync(object sender, EventArgs e)
        {
            if (this.grxGoods.CurrentRow != null && this.grxGoods.CurrentRow.RowType == RowType.Record)
            {
                long advID = long.Parse(this.grxGoods.CurrentRow.Cells["AdvertiseID"].Value.ToString());
                // Only the server file is deleted; the picture box keeps showing what it had until
                // another row is selected.
                if (await _uploadImage.Delete("A" + advID.ToString() + ".png"))
                {
                    MyMessageBox.Show("عکس حذف شد", "حذف", MyMessageBoxIcon.Success);
                }
                else
                {
                    MyMessageBox.Show("حذف عکس انجام نشد!", "حذف", MyMessageBoxIcon.Warning);
                }
            }
            else
            {
                MyMessageBox.Show("ابتدا کالای مورد نظر را انتخاب کنید", "کالا نامشخص", MyMessageBoxIcon.Error);
            }
        }

        private async void btnRefreshGoods_ClickAsync(object sender, EventArgs e)
        {
            await ShowGoodsAsync();
        }

        #region ShowGoods کالاهای داخل گروه
        /// <summary>
        /// Does nothing unless a group node is selected. Binds the group's advertises, rebuilds the
        /// columns with RetrieveStructure, hides them all, then shows the known ones in a fixed
        /// order with captions. Position grows only for columns that exist, so if UnitPrice2 is
        /// missing, Code takes position 3. The finally restores the refresh button even on an
        /// exception or with no group selected.
        /// </summary>
        private async Task ShowGoodsAsync()
        {
            try
            {
                if (this.trvGroups.SelectedNode != null && this.trvGroups.SelectedNode.Tag is AdvertiseGroupModel)
                {
                    // Disabled while loading so the refresh button cannot start another load of
                    // the same grid.
                    this.btnRefreshGoods.Enabled = false;
                    this.btnRefreshGoods.Text = "به روز رسانی کالاها";
                    this.pcbGoodImage.ImageLocation = String.Empty;
                    this.pcbGoodImage.Image = Properties.Resources.CubeButton;
                    var group = this.trvGroups.SelectedNode.Tag as AdvertiseGroupModel;
                    var goods = await _advertises.GetGroupAdvertiseAsync(group.GroupId);
                    this.grxGoods.MainGridEX.DataSource = goods;
                    this.grxGoods.MainGridEX.RetrieveStructure();
                    if (this.grxGoods.MainGridEX.RootTable != null)
                    {
                        foreach (GridEXColumn item in this.grxGoods.MainGridEX.RootTable.Columns)
                        {
                            // Integer columns are aligned Far before being hidden; the alignment
                            // stays if a column is shown below.
                            if (item.Type == typeof(long) || item.Type == typeof(int))
                            {
                                item.TextAlignment = TextAlignment.Far;
                            }
                            item.Visible = false;
                        }
                        int position = 0;
                        if (this.grxGoods.MainGridEX.RootTable.Columns["AdvertiseID"] != null)
                        {
                            this.grxGoods.MainGridEX.RootTable.Columns["AdvertiseID"].Caption = "شناسه";
                            this.grxGoods.MainGridEX.RootTable.Columns["AdvertiseID"].Position = position;
                            this.grxGoods.MainGridEX.RootTable.Columns["AdvertiseID"].Visible = true;
                            position++;
                        }
                        if (this.grxGoods.MainGridEX.RootTable.Columns["AdvertiseTitle"] != null)
                        {
                            this.grxGoods.MainGridEX.RootTable.Columns["AdvertiseTitle"].Caption = "عنوان";
                            this.grxGoods.MainGridEX.RootTable.Columns["AdvertiseTitle"].Position = position;
                            this.grxGoods.MainGridEX.RootTable.Columns["AdvertiseTitle"].Visible = true;
                            position++;
                        }
                        if (this.grxGoods.MainGridEX.RootTable.Columns["UnitPrice1"] != null)
                        {
                            this.grxGoods.MainGridEX.RootTable.Columns["UnitPrice1"].Caption = "قیمت اول";
                            this.grxGoods.MainGridEX.RootTable.Columns["UnitPrice1"].Position = position;
                            this.grxGoods.MainGridEX.RootTable.Columns["UnitPrice1"].Visible = true;
                            // The format groups thousands, so 1250000 shows as "1,250,000", and a
                            // price of 0 shows as an empty cell.
                            this.grxGoods.MainGridEX.RootTable.Columns["UnitPrice1"].FormatString = "#,###";
                            position++;
                        }
                        if (this.grxGoods.MainGridEX.RootTable.Columns["UnitPrice2"] != null)
                        {
                            this.grxGoods.MainGridEX.RootTable.Columns["UnitPrice2"].Caption = "قیمت دوم";
                            this.grxGoods.MainGridEX.RootTable.Columns["UnitPrice2"].Position = position;
                            this.grxGoods.MainGridEX.RootTable.Columns["UnitPrice2"].Visible = true;
                            this.grxGoods.MainGridEX.RootTable.Columns["UnitPrice2"].FormatString = "#,###";
                            position++;
                        }
                        if (this.grxGoods.MainGridEX.RootTable.Columns["Code"] != null)
                        {
                            this.grxGoods.MainGridEX.RootTable.Columns["Code"].Caption = "بارکد";
                            this.grxGoods.MainGridEX.RootTable.Columns["Code"].Position = position;
                            this.grxGoods.MainGridEX.RootTable.Columns["Code"].Visible = true;
                            position++;
                        }
                        if (this.grxGoods.MainGridEX.RootTable.Columns["Description"] != null)
                        {
                            this.grxGoods.MainGridEX.RootTable.Columns["Description"].Caption = "توضیحات";
                            this.grxGoods.MainGridEX.RootTable.Columns["Description"].Position = position;
                            this.grxGoods.MainGridEX.RootTable.Columns["Description"].Visible = true;
                            position++;
                        }
                    }
                }
            }
            finally
            {
                this.btnRefreshGoods.Enabled = true;
                this.btnRefreshGoods.Text = "نمایش کالاهای گروه";
            }
        }
        #endregion ShowGoods کالاهای داخل گروه

        #region OnSelectRow
        /// <summary>
        /// Stops SelectionChanged and Click from starting image loads inside one another.
        /// ShowImageAsync is not awaited, so the flag covers only its part before the first await.
        /// </summary>
        private bool _bRaiseEvent = true;
        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            if (!this._bRaiseEvent) return;

            this._bRaiseEvent = false;

            ShowImageAsync();

            this._bRaiseEvent = true;
        }
        /// <summary>
        /// Click is handled as well so clicking the current row again reloads its image.
        /// </summary>
        private void MainGridEX_Click(object sender, EventArgs e)
        {
            if (!this._bRaiseEvent) return;

            this._bRaiseEvent = false;

            ShowImageAsync();

            this._bRaiseEvent = true;
        }

        /// <summary>
        /// Enables the image buttons for a record row, then asks the server whether A{id}.png
        /// exists. If it does, the picture box loads ImageDirectory + "Advertise/A57.png" for id
        /// 57; that URL is what the http checks in SaveAdvertiseAsync and SelectImage detect.
        /// Otherwise the placeholder is shown.
        /// </summary>
        private async Task ShowImageAsync()
        {
            if (this.grxGoods.CurrentRow != null && this.grxGoods.CurrentRow.RowType == RowType.Record)
            {
                this.btnSelectGoodImage.Enabled = this.btnDeleteGoodImage.Enabled = true;
                long advID = long.Parse(this.grxGoods.CurrentRow.Cells["AdvertiseID"].Value.ToString());
                if (await _uploadImage.IsImageExit("A" + advID.ToString() + ".png"))
                {
                    this.pcbGoodImage.ImageLocation = _aPIService.ImageDirectory + "Advertise/A" + advID.ToString() + ".png";
                }
                else
                {
                    this.pcbGoodImage.ImageLocation = string.Empty;
                    this.pcbGoodImage.Image = Properties.Resources.CubeButton;
                }
            }
        }

        #endregion OnSelectRow

        #region Update
        /// <summary>
        /// Sends UpdateAll for the selected group's id without waiting for a result.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (this.trvGroups.SelectedNode != null && this.trvGroups.SelectedNode.Tag is AdvertiseGroupModel)
            {
                var group = this.trvGroups.SelectedNode.Tag as AdvertiseGroupModel;
                _advertises.UpdateAll(group.GroupId);
            }
            else
            {
                MyMessageBox.Show("لطفا ابتدا گروه مورد نظر را انتخاب کنید", "گروه نامشخص", MyMessageBoxIcon.Warning);
            }
        }
        #endregion Update

        #endregion Actions on goods

        /// <summary>
        /// Once the good box has focus, the picture box is about a good being added rather than the
        /// selected grid row, so the row image buttons are turned off.
        /// </summary>
        private void txtGood_Enter(object sender, EventArgs e)
        {
            this.btnSelectGoodImage.Enabled = this.btnDeleteGoodImage.Enabled = false;
        }

        /// <summary>
        /// After a connected session, reads the current settings fresh from the server and saves
        /// them with VersionNo raised by one, for example 7 becomes 8.
        /// </summary>
        private async void EShopGoodGroupsForm_FormClosedAsync(object sender, FormClosedEventArgs e)
        {
            if (_isConnectToServer)
            {
                var globalSettings = new GlobalSettings(_forKiosk);
                var settings = await globalSettings.GetAsync();
                settings.VersionNo = settings.VersionNo + 1;
                globalSettings.SaveAsync(settings);
            }
        }

        // close singleton
        protected override void OnClosed(EventArgs e)
        {
            // Clearing the instance lets the next Constructor call build a new form instead of
            // activating a closed one.
            _EShopGoodGroupsFormInstance = null;
            base.OnClosed(e);
        }
    }
}
