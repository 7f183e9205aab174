/*
 * Checks on the backend whether a piece of authorization XML grants access. It does this by
 * calling one remote function through the RFC proxy that the RfcService base supplies, then
 * reading back a single flag. The service also declares itself not shareable.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.authorization;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.authorization.impl
{
    [Signature("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/authorization/IAuthorizationService;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/authorization/IAuthorizationService;")]
    [Implements(new string[]
    {
        "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.authorization.IAuthorizationService"
    })]
    public class AuthorizationService : RfcService, IAuthorizationService, ISystemService, IServiceBase, IService, ISessionBoundObject
    {
        [LineNumberTable(13)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthorizationService()
        {
        }

        [HideFromJava]
        IApplication IService.getApplication()
        {
            return this.__n1756ead56718482edca34106();
        }

        [LineNumberTable(new byte[]
        {
            159,
            160,
            103,
            140,
            103,
            140,
            135,
            103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isAuthorized(byte[] xmlAuthInfo)
        {
            // A function is requested from the proxy on each call rather than kept in a field, so
            // nothing from an earlier check is reused here.
            IRfcProxy rfcProxy = this.getRfcProxy();
            IRfcFunction rfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_PROV_CHECK_AUTHORIZATION");
            IRfcStructure importingParameters = rfcFunction.getImportingParameters();
            // The XML bytes go in unchanged as I_AUTH_XML and must be set before execute, since
            // execute is what sends the importing parameters.
            importingParameters.@set("I_AUTH_XML", xmlAuthInfo);
            rfcFunction.execute();
            IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
            // The answer can only be read after execute, from the E_AUTHORIZED exporting field,
            // and is returned as is.
            return exportingParameters.getBoolean("E_AUTHORIZED");
        }

        // Returns false unconditionally, overriding the base's shareability answer for this
        // service.
        public override bool isShareable()
        {
            return false;
        }
    }
}
