/*
 * Wraps a backend customer exit reached through a remote function proxy and decides lazily whether
 * that exit can serve this session. isApplicable reads the proxy and the requested service types
 * from the service description and requires the master-data exit type among them. It then calls a
 * version function on the backend and creates the AbapExit only when that call succeeds and
 * reports version 5 or higher. Once created, the exit is cached in a field that isShareable,
 * destroy and getExit read, so those rely on isApplicable having returned true first.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.impl {
    [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/BaseService<Lcom/sap/ip/bi/base/application/customerexits/rfcproxy/IRfcExitProxyService;>;Lcom/sap/ip/bi/base/application/customerexits/IExitEnvironmentServices;Lcom/sap/ip/bi/base/application/customerexits/rfcproxy/IRfcExitProxyService;")]
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.customerexits.IExitEnvironmentServices", "dramevel.ip.bi.base.application.customerexits.rfcproxy.IRfcExitProxyService" })]
    public class AbapExitService : dramevel.ip.bi.@base.application.service.@base.BaseService, dramevel.ip.bi.@base.application.customerexits.IExitEnvironmentServices, dramevel.ip.bi.@base.application.customerexits.rfcproxy.IRfcExitProxyService, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        // The wrapped exit: null until isApplicable succeeds, and once set, later isApplicable
        // calls return true at once.
        private dramevel.ip.bi.@base.application.customerexits.IExitBase exit;
        // Taken from the service description inside isApplicable; it is assigned even when the
        // later checks reject the exit.
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy;
        private const int MINIMUM_ABAP_VERSION = 5;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)18)]
        public AbapExitService() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)173, (byte)107, (byte)194, (byte)108, (byte)140, (byte)103, (byte)98, (byte)107, (byte)119, (byte)2, (byte)239, (byte)69, (byte)102, (byte)194, (byte)114, (byte)114, (byte)140, (byte)162, (byte)119, (byte)194, (byte)114 })]
        public override bool isApplicable() {
            // Only a successful check is cached. A false result leaves exit null, so the next call
            // repeats the type scan and the remote version call.
            if (exit != null) {
                return true;
            }
            dramevel.ip.bi.@base.application.customerexits.rfcproxy.IRfcExitProxyServiceDescription description = (dramevel.ip.bi.@base.application.customerexits.rfcproxy.IRfcExitProxyServiceDescription)(object)getServiceDescription();
            rfcProxy = description.getRfcProxy();
            string[] serviceTypes = description.getServiceTypes();
            int matched = 0;
            int index, count;
            // The scan stops at the first service type whose name equals the master-data exit type
            // name, with matched acting as a flag. For types {"A", master-data name, "B"}, it
            // stops after index 1.
            for (index = 0, count = serviceTypes.Length; index < count && matched == 0; index++) {
                if (java.lang.String.instancehelper_equals(dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IMasterDataExit.SERVICE_TYPE.getName(), (object)serviceTypes[index])) {
                    matched = 1;
                }
            }
            // Without the master-data type among the requested types, no exit is created and no
            // remote call is made.
            if (matched == 0) {
                return false;
            }
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction versionFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_PROV_GET_VERSION");
            versionFunction.getImportingParameters().@set("I_JAVA_VERSION", 3);
            // A non-null result from execute marks a failed remote call, which here means "not
            // applicable" rather than an error.
            if (versionFunction.execute() != null) {
                return false;
            }
            // A backend reporting E_VERSION 4 is rejected, while 5 or higher passes.
            if (versionFunction.getExportingParameters().getInt("E_VERSION") < 5) {
                return false;
            }
            // The exit receives the proxy and the full service-type array, not only the matched
            // type.
            exit = new AbapExit(rfcProxy, serviceTypes);
            return true;
        }
        public override void initialization() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)81)]
        public override bool isShareable() {
            // Requires a successful isApplicable first, since exit is only set there.
            return exit.isShareable();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)39, (byte)107, (byte)102 })]
        public override void destroy() {
            // The exit is destroyed before the base service cleanup runs, and this also needs exit
            // to be set.
            exit.destroy();
            base.destroy();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)98)]
        public virtual dramevel.ip.bi.@base.application.message.IMessageProducer getMessageProducer() {
            // The message producer is the base service's message manager.
            return getMessageManagerBase();
        }
        public virtual dramevel.ip.bi.@base.application.customerexits.IExitBase getExit() {
            return exit;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
        public new dramevel.ip.bi.@base.application.IApplication getApplication() {
            // Routes getApplication to the implementation in BaseServiceAlpha.
            return ((dramevel.ip.bi.@base.application.service.@base.BaseServiceAlpha)this).getApplication();
        }
    }
}
