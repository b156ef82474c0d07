using System;
using System.Collections.Specialized;
using System.Net;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;

namespace MessagingClasses.CaltebexNewClasses
{
    public static class SendMessageClass
    {
        /// <summary>Address the registration message is posted to; this machine unless set otherwise.</summary>
        public static string Url = "http://127.0.0.1/api/RegisterMessage";

        /// <summary>
        /// Posts this install's PC code, machine name and store name and phone. A failure is only
        /// logged, so the caller goes on.
        /// </summary>
        public static void SendRegisterMessage()
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.UploadValues(Url, new NameValueCollection
                    {
                        { "PCCode", RV2.PCCCodeClass.GetPccCode },
                        { "MachineName", Environment.MachineName },
                        { "StoreName", SalesroomInfoClass.Name ?? string.Empty },
                        { "Phone", SalesroomInfoClass.Phone ?? string.Empty }
                    });
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SendMessageClass", "SendRegisterMessage", ex, false);
            }
        }
    }
}
