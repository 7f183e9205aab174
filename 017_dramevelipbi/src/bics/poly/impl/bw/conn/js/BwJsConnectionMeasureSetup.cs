/*
 * Builds the measure structure and the measures with their capabilities for one query, from a
 * query setup response already received over a BwJsConnection. All state is passed to the
 * constructor and never reassigned. When the measure structure has a default hierarchy, measures
 * are built from a second member-details request sent through the dispatcher for that hierarchy.
 * Otherwise they come straight from the setup response, and a parse failure there is rethrown with
 * an explanatory message. Without measure structure properties, the measures path returns an empty
 * result and the structure path returns null.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js {
[Implements( new string[] { "dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnMeasureSetup" } )]
public class BwJsConnectionMeasureSetup : java.lang.Object, dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnMeasureSetup {
	[Modifiers(Modifiers.Private|Modifiers.Final)]
	private BwJsConnection connection;
	[Modifiers(Modifiers.Private|Modifiers.Final)]
	private dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureStructureProperties measureStructureProperties;
	// Used for the measure property collection on every path, and also as the measure source when
	// no default hierarchy exists.
	[Modifiers(Modifiers.Private|Modifiers.Final)]
	private dramevel.ip.bi.bics.json.api.IJsonObject querySetupResponse;
	// Sent along with the member-details request so the dispatcher can address the right query.
	[Modifiers(Modifiers.Private|Modifiers.Final)]
	private dramevel.ip.bi.bics.poly.api.query.IPolyQueryId queryId;

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 159, 177, 104, 103, 103, 103, 104 })]
	public BwJsConnectionMeasureSetup(BwJsConnection connection, dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureStructureProperties measureStructureProperties, dramevel.ip.bi.bics.json.api.IJsonObject querySetupResponse, dramevel.ip.bi.bics.poly.api.query.IPolyQueryId queryId) {
		this.connection = connection;
		this.measureStructureProperties = measureStructureProperties;
		this.querySetupResponse = querySetupResponse;
		this.queryId = queryId;
	}

	// Collects the id of each hierarchy presentation of the measure structure, in iteration order.
	// No presentations give an empty list, which is still sent with the request.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 22, 113, 108, 120, 45, 168 })]
	[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
	private java.util.List newRequestPresentations() {
		java.util.List a = measureStructureProperties.getPresentations().getHierarchyPresentations();
		java.util.ArrayList b = new java.util.ArrayList(a.size());
		java.util.Iterator c = a.iterator();
		while (c.hasNext()) {
			dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation d = (dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation)c.next();
			b.add(d.getId());
		}
		return b;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 159, 186, 107, 134, 107, 109, 113, 98, 102, 127, 26, 177, 127, 44, 98, 103 })]
	[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>(Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMeasureFactory<TMeasureT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnUnitFactory;)Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyMeasuresAndCapabilities<TMeasureT;>;")]
	public virtual dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyMeasuresAndCapabilities newMeasuresAndCapabilities(dramevel.ip.bi.bics.poly.conn.api.factory.IConnMeasureFactory measureFactory, dramevel.ip.bi.bics.poly.conn.api.factory.IConnUnitFactory unitFactory) {
		// No measure structure yields an empty result object rather than null, unlike
		// `newMeasureStructure`.
		if (measureStructureProperties == null) {
			return new dramevel.ip.bi.bics.poly.ina.@base.impl.connection.InaMeasuresAndCapabilitiesEmpty();
		}
		dramevel.ip.bi.bics.poly.ina.res.api.IInaResponseFactory a = dramevel.ip.bi.bics.poly.ina.res.impl.service.InaResponseFactoryService.INSTANCE.getFactory();
		// Measure properties always come from the setup response, even when the measures
		// themselves come from the hierarchy request.
		dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasurePropertiesCollection b = a.newMeasureProperties(querySetupResponse);
		dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy c = measureStructureProperties.getHierarchies().getDefaultHierarchy();
		dramevel.ip.bi.bics.json.api.IJsonObject d;
		if (c != null) {
			// Uses only the first element of the dispatcher's result. This path sits outside the
			// try block below, so an InaRuntimeException raised here propagates without the
			// two-structure message.
			d = (dramevel.ip.bi.bics.json.api.IJsonObject)BwJsDispatcher.getInstance().newMeasureMemberDetails((dramevel.ip.bi.bics.poly.ina.@base.impl.connection.IInaConnection)connection, queryId, measureStructureProperties.getId(), c.getId(), newRequestPresentations()).get(0);
			return a.newMeasures(d, measureStructureProperties, b, measureFactory, unitFactory);
		}
		try {
			// The caught exception is kept as the cause, so the original parse error stays visible
			// under the new message.
			return a.newMeasures(querySetupResponse, measureStructureProperties, b, measureFactory, unitFactory);
		} catch (dramevel.ip.bi.bics.poly.ina.res.api.InaRuntimeException e) {
			String j = "Could not create measures. It looks like this is a two-structure query, which is not supported for this connection type.";
			throw new dramevel.ip.bi.bics.poly.ina.res.api.InaRuntimeException(j, e);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 15, 107, 130 })]
	[Signature("<MeasureStructureT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyMeasureStructure;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMeasureStructureFactory<TMeasureStructureT;>;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyInfoObjectAncillaryFactory;)TMeasureStructureT;")]
	public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure newMeasureStructure(dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMeasureStructureFactory measureStructureFactory, dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory ancillaryFactory) {
		// Returns null when no measure structure exists. Otherwise the properties build the
		// structure with the given factory.
		if (measureStructureProperties == null) {
			return null;
		}
		return measureStructureProperties.newMeasureStructure(measureStructureFactory);
	}
}
}
