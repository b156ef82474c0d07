/*
 * Reads orders by customer or by date range, and saves or deletes them through the server's Orders
 * endpoints, blocking on each request with .Result. Read failures return null. Save returns the
 * new OrderId parsed from the POST reply, or 0 after an update.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using System;
using EShopApp.Services;

namespace EShopApp.Services
{
    public class Orders
    {
        private APIService _aPIService;
        public Orders(bool forKiosk)
        {
            _aPIService = new APIService(forKiosk);
        }
        public List<OrdersModel> GetAllCustomerOrders(int customerID, int state)
        {
            try
            {
                // Only customerID goes into the request path.
                return JsonConvert.DeserializeObject<List<OrdersModel>>(
                        _aPIService.ClientService.GetStringAsync($"Orders/GetAllCustomerOrders/{customerID}").Result
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        public List<OrdersModel> GetOrdersByDate(string from, string to)
        {
            try
            {
                // from and to are placed into the path as given, so a slash inside either one adds
                // an extra path segment.
                return JsonConvert.DeserializeObject<List<OrdersModel>>(
                        _aPIService.ClientService.GetStringAsync("Orders/GetOrdersByDate/" + from + "/" + to).Result
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        public long Save(OrdersModel order)
        {
            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(order), Encoding.UTF8, "application/json");
            if (order.OrderId == 0)
            {

                var HttpResponse = _aPIService.ClientService.PostAsync("Orders", stringContent).Result;
                // The reply body must be a bare integer such as 57; otherwise long.Parse throws to
                // the caller, whatever the status code was.
                return long.Parse(HttpResponse.Content.ReadAsStringAsync().Result.ToString());
            }
            else
            {
                var res = _aPIService.ClientService.PutAsync($"Orders/{order.OrderId}", stringContent).Result;
                // 0 here means the order was updated, not that a new id was assigned.
                return 0;
            }
        }
        public void Delete(long id)
        {
            var res = _aPIService.ClientService.DeleteAsync($"Orders/{id}").Result;
        }
    }

    public class OrdersModel
    {
        public long OrderId { get; set; }
        public int CustomerId { get; set; }
        public DateTime OrderDate { get; set; }
        public long TotalAmount { get; set; }
        public int State { get; set; }
    }
}
