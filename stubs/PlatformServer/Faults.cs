// Stand-in of the business-intelligence platform's web services: the faults it answers with.
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace PlatformServer
{
    /// <summary>A failed call, answered as the fault that the platform's clients read.</summary>
    public class PlatformFault : Exception
    {
        public string Id { get; }

        public PlatformFault(string id, string message) : base(message)
        {
            Id = id;
        }
    }

    public static class Faults
    {
        public const string DswsNamespace = "http://dsws.businessobjects.com/2007/06/01";

        public static PlatformFault Create(string id, string message) => new PlatformFault(id, message);

        /// <summary>
        /// The fault's detail as the clients' DSWSException reads it: its root element with the
        /// ID, Message and Cause* children.
        /// </summary>
        public static XmlElement Detail(PlatformFault fault)
        {
            var document = new XmlDocument();
            var root = document.CreateElement("DSWS_EXCEPTION", DswsNamespace);
            foreach (var (name, value) in new[] { ("ID", fault.Id), ("Message", fault.Message), ("CauseID", fault.Id), ("CauseMessage", fault.Message) })
            {
                var child = document.CreateElement(name, DswsNamespace);
                child.InnerText = value;
                root.AppendChild(child);
            }
            document.AppendChild(root);
            return root;
        }
    }

    /// <summary>Turns a PlatformFault thrown by an operation into the SOAP fault with its detail.</summary>
    public class FaultBehavior : IServiceBehavior, IErrorHandler
    {
        public bool HandleError(Exception error) => error is PlatformFault;

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (error is PlatformFault platformFault)
            {
                var messageFault = MessageFault.CreateFault(FaultCode.CreateSenderFaultCode(platformFault.Id, Faults.DswsNamespace),
                    new FaultReason(platformFault.Message), Faults.Detail(platformFault), new ElementSerializer());
                fault = Message.CreateMessage(version, messageFault, null);
            }
        }

        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
        {
            foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers)
            {
                dispatcher.ErrorHandlers.Add(this);
            }
        }

        public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }

        public void Validate(ServiceDescription description, ServiceHostBase host) { }

        /// <summary>Writes a ready XML element as the fault detail.</summary>
        private class ElementSerializer : XmlObjectSerializer
        {
            public override void WriteStartObject(XmlDictionaryWriter writer, object graph)
            {
                var element = (XmlElement)graph;
                writer.WriteStartElement(element.Prefix, element.LocalName, element.NamespaceURI);
            }

            public override void WriteObjectContent(XmlDictionaryWriter writer, object graph)
            {
                foreach (XmlNode child in ((XmlElement)graph).ChildNodes)
                {
                    child.WriteTo(writer);
                }
            }

            public override void WriteEndObject(XmlDictionaryWriter writer) => writer.WriteEndElement();

            public override object ReadObject(XmlDictionaryReader reader, bool verifyObjectName) => throw new NotSupportedException();

            public override bool IsStartObject(XmlDictionaryReader reader) => false;
        }
    }
}
