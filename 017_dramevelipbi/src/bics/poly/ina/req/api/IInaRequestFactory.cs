/*
 * Builds IInaRequest objects of several kinds: result set, batch, measure members and their
 * properties, formula functions, levels, members, close and query setup. Every method except
 * newBatchRequest takes the set of InaCapabilityType values first and the IPolyClientInfo last.
 * Some of them also take an IInaCapability or an IPolyQueryId. newBatchRequest instead takes a
 * list of IInaRequest values and returns a single IInaRequest.
 */
using System;
using java.util;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.api {
	public interface IInaRequestFactory{
	
		/// <summary>
		/// Takes the generic IPolyResultSetRequest plus both capability forms: the set of
		/// InaCapabilityType values and the IInaCapability object.
		/// </summary>
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;")]
		IInaRequest newResultSetRequest(Set s, IPolyResultSetRequest iprsr, IInaCapability iic, IPolyClientInfo ipci);
		
		/// <summary>
		/// The Java signature types the list as IInaRequest values; the result is a single
		/// IInaRequest.
		/// </summary>
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;>;)Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;")]
		IInaRequest newBatchRequest(List l);
	
		/// <summary>
		/// Tied to a query id; s2 and s3 are plain strings, and l is a list of strings in the Java
		/// form.
		/// </summary>
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Ljava/util/List<Ljava/lang/String;>;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;")]
		IInaRequest newMeasureMemberRequest(Set s1, IPolyQueryId ipqi, String s2, String s3, IInaCapability iic, List l, IPolyClientInfo ipci);
	
		/// <summary>
		/// Needs only the capability set, the query id and the client info.
		/// </summary>
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;")]
		IInaRequest newMeasureMemberPropertiesRequest(Set s, IPolyQueryId ipqi, IPolyClientInfo ipci);
		
		/// <summary>
		/// Tied to no query; it takes only the capability set and the client info.
		/// </summary>
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;")]
		IInaRequest newFormulaFunctionsRequest(Set s, IPolyClientInfo ipci);
	
		/// <summary>
		/// Pairs an IPolyLevelRequest with a query id.
		/// </summary>
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyLevelRequest;Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;")]
		IInaRequest newLevelsRequest(Set s, IPolyLevelRequest iplr, IPolyQueryId ipqi, IPolyClientInfo ipci);
	
		/// <summary>
		/// Built from an IPolyMemberRequest; it also takes the IInaCapability and a bool b as
		/// passed.
		/// </summary>
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;ZLcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;")]
		IInaRequest newMembersRequest(Set s, IPolyMemberRequest ipmr, IInaCapability iic, bool b, IPolyClientInfo ipci);
	
		/// <summary>
		/// Takes the query id together with the capability set and the client info.
		/// </summary>
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;")]
		IInaRequest newCloseRequest(Set s, IPolyQueryId ipqi, IPolyClientInfo ipci);
	
		/// <summary>
		/// Takes two strings, s2 and s3, in place of a query id.
		/// </summary>
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;")]
		IInaRequest newQuerySetupRequest(Set s1, String s2, String s3, IPolyClientInfo ipci);
	}
}
