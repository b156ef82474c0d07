/*
 * Works out the server base address and hands out an HttpClient built on it. Each service class
 * below creates its own instance, so each one keeps its own client.
 */
using ValvoTo.Classes.Kiosk;
using System;
using System.Net.Http;

namespace EShopApp.Services
{
    public class APIService
    {

        /// <summary>
        /// Removes every "api/" from the base address and appends "Images/", so a base of X/api/
        /// gives X/Images/.
        /// </summary>
        public string ImageDirectory { get => baseAddress.Replace("api/", "") + "Images/"; }

        public string baseAddress;
        public APIService(bool forKiosk)
        {
            if (baseAddress == null)
            {
                if (forKiosk)
                {
                    KioskClass kiosk = new KioskClass();
                    baseAddress = kiosk.getServerAddress();
                }
                else
                {
                    baseAddress = "";
                }
            }
        }
        private HttpClient client;
        private string clientAddress;
        /// <summary>
        /// Returns a shared HttpClient for the current base address.
        /// </summary>
        public HttpClient ClientService
        {
            get
            {
                // Rebuilt whenever the public baseAddress field has changed since the last build;
                // relative paths such as "Orders/5" resolve against it.
                if (client == null || clientAddress != baseAddress)
                {
                    client = new HttpClient
                    {
                        BaseAddress = new Uri(baseAddress)
                    };
                    clientAddress = baseAddress;
                }
                return client;
            }
        }
    }
}
