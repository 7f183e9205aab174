/*
 * Declares a session service contract for combinations of query names and CDS services, registered
 * under the key BICS_CONSUMER_QUERY_SERVICE_RELATION. Callers can list every combination, look one
 * up by two strings, remove an entry by one name string, or reset all relations. The service type
 * is built once on the interface and mirrored by the nested __Fields class.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation
{
	
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using List = java.util.List;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;
	
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.IService" })]
	public interface IQueryServiceRelation : IService
	{
		
		// Built from the key, this interface, its description interface and
		// QueryServiceRelationDescription as the description implementation.
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryServiceRelationDescription;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryServiceRelation;>;")]
		new static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_CONSUMER_QUERY_SERVICE_RELATION", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IQueryServiceRelation).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IQueryServiceRelationDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(QueryServiceRelationDescription).TypeHandle));

        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields()
            {
            }
            static __Fields()
            {
                // Holds the same instance as the interface field; __Fields only mirrors it.
                SERVICE_TYPE = IQueryServiceRelation.SERVICE_TYPE;
            }
        }
		
		// Returns a java.util.List whose elements, per the Signature attribute, are
		// IQueryCdsServiceCombinations.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryCdsServiceCombinations;>;")]
		List getQuerynameCdsServicesCombination();
		
		void removeQueryServicename(string s);
		
		// Resets every relation at once, where removeQueryServicename targets a single name.
		void resetQueryServiceRelations();
		
		// Looks up one combination by two string keys.
		IQueryCdsServiceCombinations getCombinationsByQueryName(string s1, string s2);
	}
	
}
