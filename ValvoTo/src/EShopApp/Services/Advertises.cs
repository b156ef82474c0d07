/*
 * Client for the server's Advertises endpoints. It reads lists and single advertises, marks new
 * items and special offers, saves and deletes, and pushes local good data to the server. The reads
 * await their request and turn any failure into null, 0 or false, while Delete blocks on .Result.
 * GetLastIDAsync keeps a per-instance cache of last IDs per group. UpdateAll and UpdateOne build
 * on these calls: they load the global settings, copy the name, IDs, code, description and price
 * from a local Good into each advertise, and save it back, reporting progress and results in
 * message boxes.
 */
using ValvoTo.Classes.EshopService;
using MyMessageBoxNamespace;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EShopApp.Services
{
    public class Advertises
    {
        private APIService _aPIService;
        /// <summary>
        /// Per-instance cache of last IDs keyed by group. Entries are only ever added, never
        /// refreshed or removed, so this instance does not see a later change on the server for a
        /// group it has already cached.
        /// </summary>
        private List<KeepLastIDs> _keppLastIDs = new List<KeepLastIDs>();
        /// <summary>
        /// Passed on to UploadImage when UpdateAll deletes an advertise image, so that call uses
        /// the same server choice as this instance.
        /// </summary>
        private bool _forKiosk;
        public Advertises(bool forKiosk)
        {
            _forKiosk = forKiosk;
            _aPIService = new APIService(forKiosk);
        }
        public async Task<long> GetLastIDAsync(int groupID)
        {
            // A cached hit skips the request. A failed request returns 0 and caches nothing, so
            // the next call for that group asks the server again.
            var foundedItem = _keppLastIDs.FirstOrDefault(k => k.GroupID == groupID);
            if (foundedItem != null)
            {
                return foundedItem.LastID;
            }
            try
            {
                var lastid = JsonConvert.DeserializeObject<long>(
                        await _aPIService.ClientService.GetStringAsync($"Advertises/GetLastID/{groupID}")
                        );
                KeepLastIDs keepLastIDs = new KeepLastIDs();
                keepLastIDs.GroupID = groupID;
                keepLastIDs.LastID = lastid;
                _keppLastIDs.Add(keepLastIDs);
                return lastid;
            }
            catch (System.Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// Like the other reads below, any failure returns null instead of throwing.
        /// </summary>
        public async Task<List<AdvertisesModel>> GetAllAsync()
        {
            try
            {
                return JsonConvert.DeserializeObject<List<AdvertisesModel>>(
                        await _aPIService.ClientService.GetStringAsync($"Advertises")
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        public async Task<List<AdvertisesModel>> GetGroupAdvertiseAsync(int groupID)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<AdvertisesModel>>(
                        await _aPIService.ClientService.GetStringAsync($"Advertises/GetGroupAdvertise/{groupID}")
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        public async Task<AdvertisesModel> GetAdvertiseAsync(long id)
        {
            try
            {
                return JsonConvert.DeserializeObject<AdvertisesModel>(
                        await _aPIService.ClientService.GetStringAsync($"Advertises/GetAdvertise/{id}")
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// startID is sent as given, and the server decides how many items come back after it.
        /// </summary>
        public async Task<List<AdvertisesModel>> GetNextTenAsync(int groupID, long startID)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<AdvertisesModel>>(
                        await _aPIService.ClientService.GetStringAsync($"Advertises/GetNextTen/{groupID}/{startID}")
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        public async Task<List<AdvertisesModel>> GetNewItemsAsync()
        {
            try
            {
                return JsonConvert.DeserializeObject<List<AdvertisesModel>>(
                        await _aPIService.ClientService.GetStringAsync($"Advertises/GetNewItems")
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        public async Task<List<AdvertisesModel>> GetSpecialOfferAsync()
        {
            try
            {
                return JsonConvert.DeserializeObject<List<AdvertisesModel>>(
                        await _aPIService.ClientService.GetStringAsync($"Advertises/GetSpecialOffer")
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Clears the server's new-item list first, then sets each ID in order with its own
        /// request. Only the last reply is parsed: with IDs [5, 9], three requests go out and the
        /// result is the reply to SetNewItems/9, while an empty list returns the reply to
        /// ClearNewItems. A reply that is not true or false gives false, and a failure partway
        /// leaves the earlier IDs set and returns false.
        /// </summary>
        public async Task<bool> SetNewItemsAsync(List<long> IDs)
        {
            try
            {
                var return1 = await _aPIService.ClientService.GetStringAsync($"Advertises/ClearNewItems");

                for (int i = 0; i < IDs.Count; i++)
                {
                    return1 = await _aPIService.ClientService.GetStringAsync($"Advertises/SetNewItems/{IDs[i]}");
                }
                bool result;
                bool.TryParse(return1, out result);
                return result;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same clear-then-set sequence and result rule as SetNewItemsAsync, using the
        /// special-offer endpoints.
        /// </summary>
        public async Task<bool> SetSpecialOfferAsync(List<long> IDs)
        {
            try
            {
                var return1 = await _aPIService.ClientService.GetStringAsync($"Advertises/ClearSpecialOffers");

                for (int i = 0; i < IDs.Count; i++)
                {
                    return1 = await _aPIService.ClientService.GetStringAsync($"Advertises/SetSpecialOffers/{IDs[i]}");
                }
                bool result;
                bool.TryParse(return1, out result);
                return result;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        public async Task<List<AdvertisesModel>> GetAdvertiseOfOrderAsync(long orderID)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<AdvertisesModel>>(
                        await _aPIService.ClientService.GetStringAsync($"Advertises/GetAdvertiseOfOrder/{orderID}")
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// name is appended to the path as given, so characters that end or split a path segment
        /// change the request.
        /// </summary>
        public async Task<List<AdvertisesModel>> SearchAsync(string name)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<AdvertisesModel>>(
                        await _aPIService.ClientService.GetStringAsync("Advertises/Search/" + name)
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// An AdvertiseId of 0 is POSTed as a new advertise; any other id is PUT to that id.
        /// </summary>
        public async Task SaveAsync(AdvertisesModel advertise)
        {
            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(advertise), Encoding.UTF8, "application/json");
            if (advertise.AdvertiseId == 0)
            {
                var res = await _aPIService.ClientService.PostAsync("Advertises", stringContent);
            }
            else
            {
                var res = await _aPIService.ClientService.PutAsync($"Advertises/{advertise.AdvertiseId}", stringContent);
            }
        }
        /// <summary>
        /// Blocks on the request until the server responds.
        /// </summary>
        public void Delete(long id)
        {
            var res = _aPIService.ClientService.DeleteAsync($"Advertises/{id}").Result;
        }

        /// <summary>
        /// Re-sends local good data for one group's advertises, or for all of them when groupId is
        /// null, once the user confirms. Answering No still returns true, and any exception is
        /// shown to the user and returns false.
        /// </summary>
        public async Task<bool> UpdateAll(int? groupId)
        {
            try
            {
                // The progress form covers only the fetch; it is closed explicitly and again in
                // finally.
                ValvoTo.Classes.Global.ValvoToUtilityClass.ShowProgressBarForm("به روز رسانی سرور...");
                List<AdvertisesModel> advertises;
                if (groupId != null)
                {
                    advertises = await this.GetGroupAdvertiseAsync((int)groupId);
                }
                else
                {
                    advertises = await this.GetAllAsync();
                }
                ValvoTo.Classes.Global.ValvoToUtilityClass.CloseProgressBarForm();
                if (MyMessageBox.Show($"تعداد {advertises.Count.ToString()} عدد کالا انتخاب شده است، آیا میخواهید مشخصات کالاها مجددا به سرور ارسال شود؟", "به روز رسانی", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    long unitprice1;
                    MyMessageBox.Show($"عملیات به روز رسانی آغاز شد لطفا تا دریافت پیام اتمام عملیات از برنامه خارج نشوید", "به روز رسانی", MyMessageBoxIcon.Information);
                    ValvoTo.Classes.Goods.Good good;
                    // The settings are read once for the whole loop, and their Guid fields pick
                    // which good properties feed Code, Description and UnitPrice1.
                    GlobalSettings globalSettingsService = new GlobalSettings(true);
                    var globalSettings = await globalSettingsService.GetAsync();
                    foreach (var item in advertises)
                    {
                        // The local good is looked up by the advertise's own ID.
                        good = ValvoTo.Classes.Goods.Good.Load(item.AdvertiseId);
                        if (good == null)
                        {
                            // Asked for each missing good separately. Yes deletes the advertise,
                            // deletes its image (advertise 42 gives A42.png), and calls
                            // Good.UpdateEShopID with Guid.Empty and the advertise ID.
                            var result = MyMessageBox.Show($"این کالا ({item.AdvertiseTitle}) با کد ({item.Code}) در بانک اطلاعاتی نرم افزار وجود ندارد، آیا حذف شود؟", "به روز رسانی", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                this.Delete(item.AdvertiseId);
                                UploadImage uploadImage = new UploadImage(_forKiosk);
                                uploadImage.Delete($"A{item.AdvertiseId.ToString()}.png");
                                ValvoTo.Classes.Goods.Good.UpdateEShopID(Guid.Empty, item.AdvertiseId);
                            }
                        }
                        else
                        {
                            item.AdvertiseTitle = good.GoodName;
                            item.SelvabexGoodId = good.GoodID;
                            item.SelvabexGroupId = good.GroupID;
                            // A null settings Guid becomes Guid.Empty for the lookup, and a null
                            // property or value leaves an empty string.
                            item.Code = good.Properties[globalSettings.Code ?? Guid.Empty]?.Value?.ToString() ?? "";
                            item.Description = good.Properties[globalSettings.Description ?? Guid.Empty]?.Value?.ToString() ?? "";
                            // Price text that does not parse as a long, such as "12,500" or
                            // "12.5", leaves unitprice1 at 0; otherwise it carries the value
                            // parsed for this item.
                            long.TryParse(good.Properties[globalSettings.Price1 ?? Guid.Empty]?.Value?.ToString() ?? "0", out unitprice1);
                            item.UnitPrice1 = unitprice1;
                            // Awaited, so saves run one at a time and their failures are
                            // caught and reported below.
                            await this.SaveAsync(item);
                        }

                    }
                    // This completion message appears after all saves have finished.
                    MyMessageBox.Show($"عملیات به روز رسانی سرور انجام شد", "به روز رسانی", MyMessageBoxIcon.Information);
                }
                return true;
            }
            catch (System.Exception ex)
            {

                ValvoTo.Classes.Global.ValvoToUtilityClass.CloseProgressBarForm();
                MyMessageBox.Show(ex.Message, "خطا در به روز رسانی", MyMessageBoxIcon.Error);
                return false;

            }
            finally
            {
                ValvoTo.Classes.Global.ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        /// <summary>
        /// Refreshes one server advertise from a local good. It returns false when the advertise
        /// cannot be fetched, because GetAdvertiseAsync turns errors into null. doItSilence
        /// suppresses both the success and the error message boxes.
        /// </summary>
        public async Task<bool> UpdateOne(long eShopId, ValvoTo.Classes.Goods.Good good, bool doItSilence)
        {
            try
            {
                var advertise = await this.GetAdvertiseAsync(eShopId);
                if (advertise == null)
                {
                    return false;
                }
                // Uses the same property mapping as UpdateAll, with the settings fetched on every
                // call.
                GlobalSettings globalSettingsService = new GlobalSettings(true);
                var globalSettings = await globalSettingsService.GetAsync();
                long unitprice1;
                advertise.AdvertiseTitle = good.GoodName;
                advertise.SelvabexGoodId = good.GoodID;
                advertise.SelvabexGroupId = good.GroupID;
                advertise.Code = good.Properties[globalSettings.Code ?? Guid.Empty]?.Value?.ToString() ?? "";
                advertise.Description = good.Properties[globalSettings.Description ?? Guid.Empty]?.Value?.ToString() ?? "";
                long.TryParse(good.Properties[globalSettings.Price1 ?? Guid.Empty]?.Value?.ToString() ?? "0", out unitprice1);
                advertise.UnitPrice1 = unitprice1;
                // Awaited, so true is returned only after the save completes, and a save failure
                // is caught here.
                await this.SaveAsync(advertise);
                if (!doItSilence)
                    MyMessageBox.Show($"انجام شد", "به روز رسانی سرور", MyMessageBoxIcon.Information);

                return true;
            }
            catch (Exception ex)
            {
                if (!doItSilence)
                    MyMessageBox.Show(ex.Message, "خطا در به روز رسانی", MyMessageBoxIcon.Error);
                return false;
            }
        }
    }
    /// <summary>
    /// An AdvertiseId of 0 marks a new advertise for SaveAsync; UpdateAll and UpdateOne overwrite
    /// the title, the two Guid IDs, Code, Description and UnitPrice1.
    /// </summary>
    public class AdvertisesModel
    {
        public long AdvertiseId { get; set; }
        public string AdvertiseTitle { get; set; }
        public Guid SelvabexGroupId { get; set; }
        public Guid SelvabexGoodId { get; set; }
        public int GroupId { get; set; }
        public long UnitPrice1 { get; set; }
        public string Code { get; set; }
        public bool IsNew { get; set; }
        public bool SpecialOffer { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Cache entry for GetLastIDAsync, pairing a group with the last ID fetched for it.
    /// </summary>
    public class KeepLastIDs
    {
        public int GroupID { get; set; }
        public long LastID { get; set; }
    }
}
