/*
 * Receives an IRfcFunction in a pre-processing callback and a post-processing callback.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    public interface IRfcFunctionListener
    {
        void doPreProcessing(IRfcFunction irf);

        void doPostProcessing(IRfcFunction irf);
    }
}
