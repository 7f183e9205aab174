/*
 * Endpoint behaviour that carries fixed HTTP headers and cookies into every request of a client
 * endpoint by registering one HttpHeaderInspector built from them; the service-side and validation
 * hooks do nothing.
 */
using System.Net;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Collections.Specialized;

namespace BusinessObjects.DSWS
{
    public class HttpHeaderBehaviour : IEndpointBehavior
    {
        private HttpHeaderInspector m_inspector;

        public HttpHeaderBehaviour(NameValueCollection httpHeaders, CookieCollection cookies)
        {
            m_inspector = new HttpHeaderInspector(httpHeaders, cookies);
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The same inspector instance is added each time this runs, so every endpoint it is
            // applied to shares one cookie store.
            clientRuntime.MessageInspectors.Add(m_inspector);
        }

        /// <summary>
        /// Reads through to the inspector, so once a reply has carried Set-Cookie this returns the
        /// merged collection rather than the one given to the constructor.
        /// </summary>
        public CookieCollection cookies
        {
            get
            {
                return m_inspector.cookies;
            }
        }

        public NameValueCollection httpHeaders
        {
            get
            {                
                return m_inspector.httpHeaders;
            }
        }

    }
}
