/*
 * Checks whether a kiosk HTTP API answers by sending a GET to its GlobalSettings/TestConnection
 * endpoint. The server comes either from explicit ip and port strings or from
 * GlobalSettingsClass.KioskServer, which getSavedIPAndPort splits at the first colon.
 * getCombineAddress then turns the pair into a base URL ending in /api/, omitting the port when it
 * is "0". Errors of any kind surface as false or as fallback values rather than exceptions.
 */
using System;
using System.Net.Http;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Kiosk
{
    public class KioskClass
    {
        /// <summary>
        /// Returns true only for a success status code: EnsureSuccessStatusCode throws on any other
        /// code, and the inner catch turns that, and any network error, into false.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> TestConnection(string ip, string port)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    try
                    {
                        var address =
                                getCombineAddress(ip, port) + "GlobalSettings/TestConnection";
                        var response = await client.GetAsync(address);

                        response.EnsureSuccessStatusCode();
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the saved KioskServer setting, so it tests the same server that getServerAddress
        /// reports.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> TestConnection()
        {
            try
            {
                string ip, port;
                getSavedIPAndPort(out ip, out port);

                return await TestConnection(ip, port);
            }
            catch
            {
                return false;
            }
        }

        private string getCombineAddress(string ip, string port)
        {
            if (ip == "127.0.0.1")
            {
                ip = "localhost";
            }

            string kioskAddress = "http://" + ip + "/api/";
            if (!string.IsNullOrEmpty(kioskAddress))
            {
                if (port != "0")
                {
                    kioskAddress = "http://" + ip + ":" + port + "/api/";
                }
            }
            return kioskAddress;
        }

        /// <summary>
        /// Only the first colon splits the value, so "srv:8080" yields ip "srv" and port "8080". A
        /// value with no colon yields port "0". If reading or splitting the setting throws, for
        /// example when it is null, both outputs fall back to loopback with port "0".
        /// </summary>
        public void getSavedIPAndPort(out string ip, out string port)
        {
            try
            {
                var ip1 = GlobalSettingsClass.KioskServer;
                if (ip1.Contains(":"))
                {
                    var ht = ip1.IndexOf(':');
                    ip = ip1.Substring(0, ht);

                    ht += 1;

                    port = ip1.Substring(ht, ip1.Length - ht);
                }
                else
                {
                    ip = ip1;
                    port = "0";
                }
            }
            catch
            {
                ip = "127.0.0.1";
                port = "0";
            }
        }

        /// <summary>
        /// Returns the base URL only, without any endpoint, built the same way TestConnection
        /// builds it.
        /// </summary>
        public string getServerAddress()
        {
            string ip, port;
            getSavedIPAndPort(out ip, out port);
            return getCombineAddress(ip, port);
        }
    }
}
