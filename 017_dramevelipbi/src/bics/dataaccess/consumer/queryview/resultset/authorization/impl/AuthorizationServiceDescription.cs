/*
 * Describes the authorization service to the base system-service framework and is declared to
 * implement IAuthorizationServiceDescription. It adds no state or behaviour of its own; its only
 * content is the service type it hands to BaseSystemServiceDescription.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.authorization.impl {
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using java;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.authorization;
	using dramevel.ip.bi.@base.application.service.@base;

	#region Attributes

	[ImplementsAttribute(new string[]{ "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.authorization.IAuthorizationServiceDescription" }), SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/bics/da" +
        "taaccess/consumer/queryview/resultset/authorization/IAuthorizationService;>;Lcom/sap" +
        "/ip/bi/bics/dataaccess/consumer/queryview/resultset/authorization/IAuthorizationSer" +
        "viceDescription;")]
    public class AuthorizationServiceDescription : BaseSystemServiceDescription, IAuthorizationServiceDescription {
        
        #region Constructors

        // No arguments are needed because the service type is fixed; every instance passes the
        // same IAuthorizationService.SERVICE_TYPE.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 159, 107 })]
        public AuthorizationServiceDescription() : base(IAuthorizationService.SERVICE_TYPE) {
        }

        #endregion Constructors
    }

    #endregion
}
