/*
 * Rewrites each outgoing WCF request before sending. It reads the body contents as XML and wraps
 * them in a new SOAP 1.1 envelope that declares the xsi and xsd prefixes. It then builds a
 * replacement message that copies the original message's headers and properties.
 */
using System.Xml;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;

namespace BusinessObjects.DSWS
{
    public sealed class WebISoapEnvelopeInspector : IClientMessageInspector
    {
        internal WebISoapEnvelopeInspector()
            : base()
        {
        }

        #region Message Inspector Members

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            XmlDictionaryReader bodyReader = request.GetReaderAtBodyContents();

            string body = bodyReader.ReadOuterXml();

            string s = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                    "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
                    "xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><s:Body>" + body +
                    "</s:Body></s:Envelope>";

            XmlDocument d = new XmlDocument();
            // A null resolver keeps LoadXml from fetching any external resource while it parses
            // the wrapped body.
            d.XmlResolver = null;

            d.LoadXml(s);

            Message m = Message.CreateMessage(new XmlNodeReader(d), int.MaxValue, request.Version);

            m.Headers.CopyHeadersFrom(request);

            m.Properties.CopyProperties(request.Properties);
            
            // Replacing the ref argument is what makes WCF send the rebuilt message instead of the
            // original one.
            request = m;       

            // The returned Via becomes the correlation state for AfterReceiveReply, which ignores
            // it.
            return channel.Via;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        #endregion
    }
}
