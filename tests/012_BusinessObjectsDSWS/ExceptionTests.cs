/*
 * Checks how service faults turn into the library's DSWSException. It covers a fault detail read
 * from a SOAP envelope, a SoapException with and without that detail, and calls made before any
 * logon. The nested FaultConsumer only exposes the protected static PropagateAsDSWSException
 * overloads, passing a fixed culture and session.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web.Services.Protocols;
using System.Xml;
using BusinessObjects.DSWS.BIPlatform;
using Xunit;

namespace BusinessObjects.DSWS.Tests
{
    public class ExceptionTests
    {
        /// <summary>
        /// The operation the exceptions are expected to carry; the fallback message uses its last
        /// path segment, "Get".
        /// </summary>
        private const string GetMethod = "http://biplatform.dsws.businessobjects.com/2007/06/01/Get";

        /// <summary>Reaches the consumers' protected fault handling.</summary>
        private abstract class FaultConsumer : Consumer
        {
            /// <summary>
            /// The class is abstract, so this constructor is never run; only the static helpers are
            /// called.
            /// </summary>
            protected FaultConsumer() : base(null, null, null) { }

            public static DSWSException FromFault(XmlNode[] nodes, string method) => PropagateAsDSWSException(nodes, "en-US", method, "s1");

            public static DSWSException FromException(Exception e, string method) => PropagateAsDSWSException(e, "en-US", method, "s1");
        }

        [Fact]
        public void FaultDetailOfTheServerBecomesTheException()
        {
            string envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault>" +
                "<faultcode>s:Server</faultcode><faultstring>failed</faultstring><detail>" +
                "<DSWSException xmlns=\"http://dsws.businessobjects.com/2007/06/01\"><ID xmlns=\"\">30512</ID>" +
                "<Message xmlns=\"\">No such object</Message><CauseMessage xmlns=\"\">not found</CauseMessage></DSWSException>" +
                "</detail></s:Fault></s:Body></s:Envelope>";
            // The envelope is read into a SOAP 1.1 message, so MessageFault can parse the fault
            // element from it.
            Message reply = Message.CreateMessage(XmlReader.Create(new StringReader(envelope)), int.MaxValue, MessageVersion.Soap11);

            // Read as the stubs' fault contracts (Name "DSWSException") read it.
            DataContractSerializer faultSerializer = new DataContractSerializer(typeof(DSWSException), "DSWSException", "http://dsws.businessobjects.com/2007/06/01");
            // The serializer's name and namespace match the detail element, so GetDetail returns a
            // DSWSException holding that element's child nodes.
            DSWSException detail = MessageFault.CreateFault(reply, int.MaxValue).GetDetail<DSWSException>(faultSerializer);
            // The raw nodes are passed on, and ID, Message and CauseMessage are expected to be
            // read out of them, with the operation attached.
            DSWSException e = FaultConsumer.FromFault(detail.Nodes, GetMethod);

            Assert.Equal("30512", e.ID);
            Assert.Equal("No such object", e.Message);
            Assert.Equal("not found", e.CauseMessage);
            Assert.Equal(GetMethod, e.Operation);
        }

        [Fact]
        public void SoapFaultIsReadOnlyWhenItCarriesTheDswsDetail()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<detail><DSWSException xmlns=\"http://dsws.businessobjects.com/2007/06/01\"><ID xmlns=\"\">30512</ID><Message xmlns=\"\">No such object</Message></DSWSException></detail>");
            // A SoapException whose Detail holds a DSWSException element is expected to be read
            // from that element.
            DSWSException parsed = FaultConsumer.FromException(new SoapException("failed", SoapException.ServerFaultCode, "actor", doc.DocumentElement), GetMethod);
            Assert.Equal("30512", parsed.ID);
            Assert.Equal("No such object", parsed.Message);

            // Without that detail the exception is wrapped: the cause keeps the SoapException's
            // type name and message. Message becomes a generic text built from the operation's
            // last segment and the code 99999.
            DSWSException wrapped = FaultConsumer.FromException(new SoapException("failed", SoapException.ServerFaultCode), GetMethod);
            Assert.Equal("SoapException", wrapped.CauseException);
            Assert.Equal("failed", wrapped.CauseMessage);
            Assert.Equal("Get exception (Error: WBP 99999)", wrapped.Message);
        }

        [Fact]
        public void CallsBeforeLogonFailWithInvalidConnectionState()
        {
            // A session that never logged on is expected to fail GetSessionInfo with ID 90001.
            Session.Session session = new Session.Session(new Connection("http://bip.test/dswsbobje/services/session"));
            DSWSException e = Assert.Throws<DSWSException>(() => session.GetSessionInfo());
            Assert.Equal("90001", e.ID);
            Assert.Equal("Invalid connection state. (Error: WSE 90001)", e.Message);
            // GetInstance gives null instead of throwing for a session that isn't logged on.
            Assert.Null(BIPlatform.BIPlatform.GetInstance(session, "http://bip.test/dswsbobje/services/biplatform"));

            // A fresh ConnectionState is also expected to count as not logged on, and the message
            // prefix here is WBP rather than WSE.
            BIPlatform.BIPlatform platform = new BIPlatform.BIPlatform(new Connection("https://bip.test/dswsbobje/services/biplatform"), new ConnectionState());
            e = Assert.Throws<DSWSException>(() => platform.Get("path://InfoObjects/Root Folder", null));
            Assert.Equal("Invalid connection state. (Error: WBP 90001)", e.Message);
            Assert.Equal(GetMethod, e.Operation);
        }
    }
}
