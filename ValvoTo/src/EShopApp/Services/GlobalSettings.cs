/*
 * Reads and writes the server's global settings record, whose Guid fields pick which good
 * properties supply code, description and price in Advertises. GetAsync never throws: an empty
 * list or any failure gives a default model with Id -1, and SaveAsync relies on that marker to
 * choose between POST and PUT. Insert and Update block on their requests and throw on an error
 * status, which SaveAsync catches and shows to the user.
 */
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace EShopApp.Services
{
    public class GlobalSettings
    {
        private APIService _aPIService;
        public GlobalSettings(bool forKiosk)
        {
            _aPIService = new APIService(forKiosk);
        }
        public async Task<GlobalSettingsModel> GetAsync()
        {
            GlobalSettingsModel globalSettings = new GlobalSettingsModel();
            // Id -1 tells SaveAsync that no record was read from the server; VersionNo starts at
            // 1.
            globalSettings.Id = -1;
            globalSettings.VersionNo = 1;
            try
            {
                var globalsettingslist = JsonConvert.DeserializeObject<List<GlobalSettingsModel>>(
                              await _aPIService.ClientService.GetStringAsync($"GlobalSettings/GetAll")
                              );
                if (globalsettingslist != null && globalsettingslist.Count > 0)
                {
                    // When the server returns several records, only the first is used.
                    return globalsettingslist[0];
                }
                else
                {
                    return globalSettings;
                }
            }
            catch
            {
                return globalSettings;
            }
        }
        /// <summary>
        /// Failures are shown in a message box and are not passed on to the caller.
        /// </summary>
        public async Task SaveAsync(GlobalSettingsModel globalSettings)
        {
            try
            {
                var gs = await this.GetAsync();
                // A failed fetch also yields Id -1, so a network error at this point leads to an
                // insert attempt.
                if (gs.Id == -1)
                {
                    // The caller's model is changed here: its Id becomes 0 before the POST.
                    globalSettings.Id = 0;
                    Insert(globalSettings);
                }
                else
                {
                    Update(globalSettings);
                }
            }
            catch (System.Exception ex)
            {
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }
        private void Insert(GlobalSettingsModel globalSettings)
        {
            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(globalSettings), Encoding.UTF8, "application/json");
            var res = _aPIService.ClientService.PostAsync("GlobalSettings", stringContent).Result;
            res.EnsureSuccessStatusCode();
        }
        private void Update(GlobalSettingsModel globalSettings)
        {
            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(globalSettings), Encoding.UTF8, "application/json");
            // The PUT carries no id in the path, so the body alone describes the record.
            var res = _aPIService.ClientService.PutAsync("GlobalSettings", stringContent).Result;
            res.EnsureSuccessStatusCode();
        }
    }
    /// <summary>
    /// Nullable fields stay null when the server leaves them out; Advertises replaces a null Guid
    /// with Guid.Empty before looking up a property.
    /// </summary>
    public class GlobalSettingsModel
    {
        public int Id { get; set; }
        public int? VersionNo { get; set; }
        public int? PriceType { get; set; }
        public Guid? Price1 { get; set; }
        public Guid? Code { get; set; }
        public Guid? Description { get; set; }
        public bool? ShowPrice1 { get; set; }
        public bool? ShowCode { get; set; }
        public bool? ShowDescription { get; set; }
        public string StoreName { get; set; }
        public string StoreAddress { get; set; }
        public string Phone { get; set; }
        public string SelvabexDbName { get; set; }
        public Guid AccountYearId { get; set; }
    }
}
