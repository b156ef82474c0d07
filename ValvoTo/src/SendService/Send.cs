/*
 * A SOAP client sends texts and reads messages and credit from an SMS web service. Each public
 * method packs its arguments, in parameter order, into an object array.
 * SoapHttpClientProtocol.Invoke sends that array as a document-literal wrapped call and returns
 * the response values, and element 0 (the return value) is cast to the method's return type. The
 * constructor only sets Url, so a caller must change Url before the first call to reach the real
 * service. The CompletedEventArgs classes carry only the base error, cancelled flag and user
 * state, with no result value.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace ValvoTo.SendService
{
    /// <summary>
    /// SOAP client of the SMS provider's "Send" web service. Url points at this machine unless the
    /// caller sets another address.
    /// </summary>
    [WebServiceBinding(Name = "SendSoap", Namespace = Send.Ns)]
    public class Send : SoapHttpClientProtocol
    {
        internal const string Ns = "http://tempuri.org/";

        public Send()
        {
            Url = "http://127.0.0.1/post/send.asmx";
        }

        [SoapDocumentMethod(Ns + "SendSimpleSMS2", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SendSimpleSMS2(string username, string password, string to, string from, string text, bool isflash)
        {
            // The string passed to Invoke must equal the attributed method's own name, because
            // SoapHttpClientProtocol finds the call's metadata by that name. A fault from the
            // service is thrown as an exception rather than returned.
            return (string)Invoke("SendSimpleSMS2", new object[] { username, password, to, from, text, isflash })[0];
        }

        [SoapDocumentMethod(Ns + "getMessages", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public MessagesBL[] getMessages(string username, string password, int location, string from, int index, int count)
        {
            // location, from, index and count go to the service unchanged. The cast works because
            // the response is deserialised as this method's declared array type.
            return (MessagesBL[])Invoke("getMessages", new object[] { username, password, location, from, index, count })[0];
        }

        [SoapDocumentMethod(Ns + "GetCredit", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public double GetCredit(string username, string password)
        {
            // Casting element 0 unboxes it straight to double, which matches the declared return
            // type of this method.
            return (double)Invoke("GetCredit", new object[] { username, password })[0];
        }
    }

    /// <summary>One received message as getMessages returns it.</summary>
    public class MessagesBL
    {
        /// <summary>
        /// These are public settable properties so that XmlSerializer can fill each one from the
        /// response element of the same name.
        /// </summary>
        public long MsgID { get; set; }
        public string Body { get; set; }
        public DateTime SendDate { get; set; }
        public string Sender { get; set; }
    }

    public class GetCreditCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Only the base fields are set, and the constructor is internal, so only code in this
        /// assembly can create these args.
        /// </summary>
        internal GetCreditCompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class GetDeliveries2CompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetDeliveries2CompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class GetDeliveries3CompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetDeliveries3CompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class GetDeliveriesCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetDeliveriesCompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class GetDelivery2CompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetDelivery2CompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class GetDeliveryCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetDeliveryCompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class GetInboxCountCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetInboxCountCompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class GetMultiDelivery2CompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetMultiDelivery2CompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class GetMultiDeliveryCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetMultiDeliveryCompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class GetSmsPriceCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetSmsPriceCompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class getMessagesCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal getMessagesCompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class SendSimpleSMS2CompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SendSimpleSMS2CompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class SendSimpleSMSCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SendSimpleSMSCompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class SendWithDomainCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SendWithDomainCompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }

    public class SendSmsCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SendSmsCompletedEventArgs(Exception e, bool c, object s) : base(e, c, s) { }
    }
}
