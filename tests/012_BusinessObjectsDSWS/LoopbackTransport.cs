/*
 * Builds a WCF custom binding from a SOAP 1.1 UTF-8 text encoding element and a transport element
 * that opens no connection. The transport element builds a factory, the factory builds request
 * channels, and each channel passes Request straight to the element's Reply delegate on the
 * calling thread. Only the synchronous request path works; the asynchronous begin members throw
 * NotSupportedException.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BusinessObjects.DSWS.Tests
{
    /// <summary>
    /// Transport for the tests: hands each request message, as the client runtime built it, to
    /// Reply and returns Reply's answer, so a generated client runs its whole pipeline with no
    /// network.
    /// </summary>
    internal class LoopbackTransport : TransportBindingElement
    {
        /// <summary>
        /// Set by Binding. It must be non-null before any request, because Channel.Request invokes
        /// it directly.
        /// </summary>
        public Func<Message, Message> Reply;

        public override string Scheme => "http";

        /// <summary>
        /// Returning the same instance means every factory built from this element shares its Reply
        /// delegate.
        /// </summary>
        public override BindingElement Clone() => this;

        /// <summary>
        /// Only IRequestChannel is offered, so only request-reply contracts can use this binding.
        /// </summary>
        public override bool CanBuildChannelFactory<TChannel>(BindingContext context) => typeof(TChannel) == typeof(IRequestChannel);

        /// <summary>
        /// The cast through object is needed because Factory has no compile-time conversion to the
        /// generic IChannelFactory&lt;TChannel&gt;. It is correct only for IRequestChannel, the one
        /// shape CanBuildChannelFactory accepts.
        /// </summary>
        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context) => (IChannelFactory<TChannel>)(object)new Factory(this, context);

        /// <summary>
        /// The encoding element sets the SOAP 1.1 message version the client builds its messages
        /// with. The transport passes the Message objects on as they are, without encoding them.
        /// </summary>
        public static Binding Binding(Func<Message, Message> reply) =>
            new CustomBinding(new TextMessageEncodingBindingElement(MessageVersion.Soap11, System.Text.Encoding.UTF8), new LoopbackTransport { Reply = reply });

        private class Factory : ChannelFactoryBase<IRequestChannel>
        {
            private readonly LoopbackTransport m_transport;

            /// <summary>
            /// base(context.Binding) gives the channel manager the binding's default timeouts.
            /// </summary>
            public Factory(LoopbackTransport transport, BindingContext context) : base(context.Binding) { m_transport = transport; }

            protected override IRequestChannel OnCreateChannel(EndpointAddress address, Uri via) => new Channel(this, m_transport, address, via);
            /// <summary>
            /// Opening has nothing to do; the asynchronous open path is not supported.
            /// </summary>
            protected override void OnOpen(TimeSpan timeout) { }
            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
            protected override void OnEndOpen(IAsyncResult result) { }
        }

        private class Channel : ChannelBase, IRequestChannel
        {
            private readonly LoopbackTransport m_transport;

            public Channel(ChannelManagerBase manager, LoopbackTransport transport, EndpointAddress address, Uri via) : base(manager)
            {
                m_transport = transport;
                RemoteAddress = address;
                Via = via;
            }

            public EndpointAddress RemoteAddress { get; }
            public Uri Via { get; }

            /// <summary>
            /// The reply function runs on the caller's thread, and the message it returns becomes
            /// the reply.
            /// </summary>
            public Message Request(Message message) => m_transport.Reply(message);
            /// <summary>
            /// The timeout is ignored.
            /// </summary>
            public Message Request(Message message, TimeSpan timeout) => Request(message);
            public IAsyncResult BeginRequest(Message message, AsyncCallback callback, object state) => throw new NotSupportedException();
            public IAsyncResult BeginRequest(Message message, TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
            public Message EndRequest(IAsyncResult result) => throw new NotSupportedException();

            /// <summary>
            /// Abort, close and open have nothing to release or set up; they only let the channel
            /// move through its states.
            /// </summary>
            protected override void OnAbort() { }
            protected override void OnClose(TimeSpan timeout) { }
            protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
            protected override void OnEndClose(IAsyncResult result) { }
            protected override void OnOpen(TimeSpan timeout) { }
            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
            protected override void OnEndOpen(IAsyncResult result) { }
        }
    }
}
