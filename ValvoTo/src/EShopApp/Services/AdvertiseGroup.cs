/*
 * Wraps the server's AdvertiseGroup endpoints for reading, saving and deleting advertise groups,
 * with JSON handled by Newtonsoft.Json. Most calls block on .Result, while
 * GroupHasChildOrAdvertiseAsync and GetAdvertiseGroupAsync await instead. Read failures become
 * fixed values (null, -1 or 0) instead of exceptions, and only GetAdvertiseGroupAsync shows them
 * to the user. Save lets an HTTP error status throw to its caller. AdvertiseGroupModel is the
 * payload sent and received.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text;
using System.Net.Http;
using System.Net;
using ValvoTo.Classes.EshopService;
using MyMessageBoxNamespace;
using Microsoft.Win32;
using ValvoTo.Classes.Global;

namespace EShopApp.Services
{
    public class AdvertiseGroup
    {
        private APIService _aPIService;
        public AdvertiseGroup(bool forKiosk)
        {
            _aPIService = new APIService(forKiosk);
        }

        public List<AdvertiseGroupModel> GetChildren(int id)
        {
            // Any failure while fetching or parsing returns null, the same value that a JSON null
            // body gives, so callers cannot tell the two apart.
            try
            {
                return JsonConvert.DeserializeObject<List<AdvertiseGroupModel>>(
                        _aPIService.ClientService.GetStringAsync("AdvertiseGroup/GetChildren/" + id.ToString()).Result
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        public int GetGroupIDByName(int parentID, string name)
        {
            try
            {
                // The reply is parsed as a bare JSON integer, and any failure returns -1; the name
                // is placed into the path as given.
                return JsonConvert.DeserializeObject<int>(
                        _aPIService.ClientService.GetStringAsync($"AdvertiseGroup/GetGroupIDByName/{parentID}/{name}").Result
                        );
            }
            catch (System.Exception ex)
            {
                return -1;
            }
        }
        public async Task<int> GroupHasChildOrAdvertiseAsync(int groupID)
        {
            try
            {
                // The result is an int rather than a bool, and 0 is also what any failure returns.
                return JsonConvert.DeserializeObject<int>(
                        await _aPIService.ClientService.GetStringAsync($"AdvertiseGroup/GroupHasChildOrAdvertise/{groupID}")
                        );
            }
            catch (System.Exception ex)
            {
                return 0;
            }
        }
        public async Task<AdvertiseGroupModel> GetAdvertiseGroupAsync(int id)
        {
            try
            {
                var response = await _aPIService.ClientService.GetAsync($"AdvertiseGroup/GetAdvertiseGroup/{id}");
                // A 404 returns null without a message; any other error status throws in
                // EnsureSuccessStatusCode and reaches the message box below.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    return null;

                response.EnsureSuccessStatusCode();

                return JsonConvert.DeserializeObject<AdvertiseGroupModel>(response.Content.ReadAsStringAsync().Result);
            }
            catch (System.Exception ex)
            {
                // Unlike the other reads here, the error is shown to the user before null is
                // returned.
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Error);
                return null;
            }
        }

        public void Save(AdvertiseGroupModel group)
        {
            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(group), Encoding.UTF8, "application/json");
            // A GroupId of 0 marks a new group and is POSTed; any other id is PUT to that id. The
            // response status is checked, so a rejected save throws.
            if (group.GroupId == 0)
            {
                var res = _aPIService.ClientService.PostAsync("AdvertiseGroup", stringContent).Result;
                res.EnsureSuccessStatusCode();
            }
            else
            {
                var res = _aPIService.ClientService.PutAsync($"AdvertiseGroup/{group.GroupId}", stringContent).Result;
                res.EnsureSuccessStatusCode();
            }
        }
        public void Delete(int id)
        {
            // Blocks until the server responds; the response is only stored.
            var res = _aPIService.ClientService.DeleteAsync($"AdvertiseGroup/{id}").Result;
        }
    }
    public class AdvertiseGroupModel
    {
        /// <summary>
        /// 0 means the group has not been saved yet, which makes Save POST it instead of PUT.
        /// </summary>
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public int ParentGroupId { get; set; }
        public bool Active { get; set; }
        public bool Show { get; set; }
    }
    public class AdvertiseGroupViewModel
    {
        public AdvertiseGroup Group { get; set; }
        public int GroupId { get; set; }
        public int ParentGroupId { get; set; }
        public string GroupName { get; set; }
        public string GroupImage { get; set; }
        public string Properties { get; set; }
    }
}
