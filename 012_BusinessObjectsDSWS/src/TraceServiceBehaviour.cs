/*
 * Endpoint behaviour that, when applied to a client endpoint, adds a new TraceMessageInspector to
 * its runtime; the other three hooks do nothing, so service-side dispatch is unaffected.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace BusinessObjects.DSWS
{
    public class TraceServiceBehaviour : IEndpointBehavior
    {
        public TraceServiceBehaviour() { }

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
            // A fresh inspector per application gives each client runtime its own stored URI.
            clientRuntime.MessageInspectors.Add(new TraceMessageInspector());
        }
    }
}
