/*
 * Fetches an order's items and posts a list of items to the server in a single request, blocking
 * on each call. GetItems returns null on any failure, while Save reports the HTTP outcome as a
 * bool and still throws on a network failure.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using EShopApp.Services;

namespace EShopApp.Services
{
    public class OrderItems
    {
        private APIService _aPIService;
        public OrderItems(bool forKiosk)
        {
            _aPIService = new APIService(forKiosk);
        }
        public List<OrderItemsModel> GetItems(long orderID)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<OrderItemsModel>>(
                        _aPIService.ClientService.GetStringAsync("OrderItems/GetItems/" + orderID.ToString()).Result
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        public bool Save(List<OrderItemsModel> orderItems)
        {
            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(orderItems), Encoding.UTF8, "application/json");
            // The whole list goes in one POST; an empty list sends the body [].
            var res = _aPIService.ClientService.PostAsync("OrderItems", stringContent).Result;
            // Any 2xx status counts as saved.
            if (res.IsSuccessStatusCode)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public class OrderItemsModel
    {
        public long OrderItemId { get; set; }
        public long OrderId { get; set; }
        public long AdvertiseId { get; set; }
        public double Quantity { get; set; }
    }
}
