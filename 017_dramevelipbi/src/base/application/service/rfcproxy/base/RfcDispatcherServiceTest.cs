/*
 * Answers a test RFC function by copying one importing string parameter straight into an exporting
 * parameter, and exposes its application through the IService contract. Function-module behaviour
 * comes from RfcFunctionModuleService, and the class is also typed as a server-function and
 * function listener and as a session-bound object.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base
{
    using global::System;


    public class RfcDispatcherServiceTest : 
        global::dramevel.ip.bi.@base.application.service.rfcproxy.@base.RfcFunctionModuleService
        ,global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcServerFunctionListener
        ,global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunctionListener
        ,IService
        ,global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RfcDispatcherServiceTest()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void handleRequestForRSWR_SERVICE_DISPATCHER_TEST(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function)
        {
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = function.getImportingParameters();
            
            global::System.String value1 = importingParameters.getString("I_STRING");
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportingParameters = function.getExportingParameters();
            exportingParameters.@set("E_STRING", value1);
        }

        [IKVM.Attributes.HideFromJava]
        IApplication IService.getApplication()
        {
            return getApplication();
        }
    }
}
