/*
 * Wraps the server's customer endpoints in blocking calls, so the calling thread waits for each
 * reply. Lookups turn any failure into null or false. Save chains the other methods: it checks the
 * phone and then the email for duplicates, posts or puts the record, and then reads it back by
 * phone and email to learn the server id. Every call goes through one APIService per Customer,
 * whose HttpClient is built on first use.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using EShopApp.Services;

namespace EShopApp.Services
{
    /// <summary>
    /// Always targets the non-kiosk address.
    /// </summary>
    public class Customer
    {
        /// <summary>
        /// A field initializer, so each Customer gets its own APIService and HttpClient.
        /// </summary>
        private APIService _aPIService = new APIService(false);
        public CustomerModel GetByEmailOrPhone(string emailOrPhone)
        {
            try
            {
                // The text is appended to the path unescaped; a failed request or a body that does
                // not parse gives null.
                return JsonConvert.DeserializeObject<CustomerModel>(
                        _aPIService.ClientService.GetStringAsync("Customers/GetByEmailOrPhone/" + emailOrPhone).Result
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// from and to go into the path as given, so their format must suit the route.
        /// </summary>
        public List<CustomerModel> GetCustomerOfOrders(string from, string to)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<CustomerModel>>(
                        _aPIService.ClientService.GetStringAsync("Customers/GetCustomerOfOrders/" + from + "/" + to).Result
                        );
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// The values go into the path unescaped, and any failure returns false, the same as no
        /// match.
        /// </summary>
        public bool IsExistsEmail(string email, int id, bool isEdit)
        {
            try
            {
                return JsonConvert.DeserializeObject<bool>(
                        _aPIService.ClientService.GetStringAsync($"Customers/IsExistsEmail/{email}/{id}/{isEdit}").Result
                        );
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Follows the same rules as IsExistsEmail, for the phone number.
        /// </summary>
        public bool IsExistsPhone(string phone, int id, bool isEdit)
        {
            try
            {
                return JsonConvert.DeserializeObject<bool>(
                        _aPIService.ClientService.GetStringAsync($"Customers/IsExistsPhone/{phone}/{id}/{isEdit}").Result
                        );
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns an error text for a duplicate phone or email, or empty on success. id receives
        /// the server id, read back by email when present and otherwise by phone.
        /// </summary>
        public string Save(CustomerModel customer, ref int id)
        {
            // A CustomerId above 0 marks an edit, and that flag goes to both duplicate checks. For
            // example, CustomerId 12 requests Customers/IsExistsPhone/{phone}/12/True.
            bool isEdit = false;
            if (customer.CustomerId > 0)
            {
                isEdit = true;
            }
            // Duplicate checks return false on any request failure, so an unreachable server lets
            // the save proceed.
            if (!string.IsNullOrEmpty(customer.Phone))
            {
                if (IsExistsPhone(customer.Phone, customer.CustomerId, isEdit))
                {
                    return "تلفن تکراری میباشد";
                }
            }

            if (!string.IsNullOrEmpty(customer.Email))
            {
                if (IsExistsEmail(customer.Email, customer.CustomerId, isEdit))
                {
                    return "ایمیل تکراری میباشد";
                }
            }

            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(customer), Encoding.UTF8, "application/json");
            HttpResponseMessage res;
            // Only an id of exactly 0 is POSTed; any other id, including a negative one, is PUT to
            // that id, even though a negative id was not flagged as an edit above.
            if (customer.CustomerId == 0)
            {
                res = _aPIService.ClientService.PostAsync("Customers", stringContent).Result;
            }
            else
            {
                res = _aPIService.ClientService.PutAsync($"Customers/{customer.CustomerId}", stringContent).Result;
            }
            // Only the status code is checked; the response body is never read for the new id.
            if (!res.IsSuccessStatusCode)
            {
                return "خطا در ذخیره اطلاعات";
            }
            if (!string.IsNullOrEmpty(customer.Phone))
            {
                var cm = this.GetByEmailOrPhone(customer.Phone);
                // Returns an error text if the lookup returns null, for example when the save failed.
                if (cm == null)
                {
                    return "خطا در ذخیره اطلاعات";
                }
                id = cm.CustomerId;
            }

            if (!string.IsNullOrEmpty(customer.Email))
            {
                var cm = this.GetByEmailOrPhone(customer.Email);
                if (cm == null)
                {
                    return "خطا در ذخیره اطلاعات";
                }
                id = cm.CustomerId;
            }

            // An empty string means success. If neither phone nor email is set, id keeps the value
            // the caller passed in.
            return string.Empty;
        }

    }
    /// <summary>
    /// The shape of the JSON sent to and read from the Customers endpoints; Newtonsoft matches
    /// these property names without regard to case by default.
    /// </summary>
    public class CustomerModel
    {
        public int CustomerId { get; set; }
        public string Fname { get; set; }
        public string Lname { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Password { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public bool IsOk { get; set; }
        public int Type { get; set; }
    }
}
