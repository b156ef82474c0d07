using ValvoTo.Classes.Kiosk;
using System;
using System.Net.Http;

namespace EShopApp.Services
{
    public class APIService
    {

        public string ImageDirectory { get => baseAddress.Replace("api/", "") + "Images/"; }

        public string baseAddress;
        public APIService(bool forKiosk)
        {
            // Always true here, since a new instance's field starts null. Non-kiosk instances get
            // an empty address, which Uri rejects when ClientService is used.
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
        /// <summary>
        /// Every access builds a new HttpClient, which is never disposed.
        /// </summary>
        public HttpClient ClientService
        {
            get
            {
                return new HttpClient
                {
                    BaseAddress = new Uri(baseAddress)
                };
            }
        }
    }
}
