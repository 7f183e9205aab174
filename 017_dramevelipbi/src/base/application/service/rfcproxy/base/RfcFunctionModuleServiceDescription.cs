/*
 * Describes a service of the server function listener type and lets the function module name be
 * set as its alias subtype.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;





namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base
{
    using dramevel.ip.bi.@base.application.service.@base;
    using IServiceDescription = dramevel.ip.bi.@base.application.service.IServiceDescription;
    using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;

    [Implements(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcFunctionServerServiceDescription" })]
    [Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcServerFunctionListener;>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcFunctionServerServiceDescription;")]
    public class RfcFunctionModuleServiceDescription : BaseServiceDescription, IRfcFunctionServerServiceDescription, IServiceDescription, ISessionBoundObject
    {
        // Fixes the service type to the listener's SERVICE_TYPE, so every instance describes that
        // kind of service.
        [LineNumberTable(new byte[] { 159, 160, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public RfcFunctionModuleServiceDescription()
            : base(IRfcServerFunctionListener.SERVICE_TYPE)
        {
        }


        // Records the function module name as the ALIAS subtype of the description; repeated calls
        // pass each new name to setSubType.
        [LineNumberTable(new byte[] { 159, 165, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setFunctionName(string functionModuleName)
        {
            this.setSubType(IServiceDescription.SubType.ALIAS, functionModuleName);
        }
    }
}
