/*
 * Adds one client message inspector to a WCF endpoint. The constructor builds a single
 * WebISoapEnvelopeInspector, and ApplyClientBehavior registers that same instance, so every proxy
 * using the endpoint shares it.
 */
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

namespace BusinessObjects.DSWS
{
    public class WebISoapEnvelopeBehaviour : IEndpointBehavior
    {
        private WebISoapEnvelopeInspector m_inspector;

        public WebISoapEnvelopeBehaviour()
            : base()
        {
            m_inspector = new WebISoapEnvelopeInspector();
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
            // Only the client runtime is changed; the validation, binding and dispatch hooks do
            // nothing.
            clientRuntime.MessageInspectors.Add(m_inspector);
        }
    }    
}
