/*
 * A single-instance Java-style enum that implements IInaResponseFactory. It turns JSON response
 * objects into query-setup objects by handing each request to a specialised factory: message
 * checking, formula operators, result sets, dimensions, variables, filters, and measure data. Two
 * methods, newMeasureProperties and newMeasures, choose between a cube factory and a grid factory,
 * depending on whether the response has a "Cube" key. newCapabilities is the one method with its
 * own parsing logic: it checks messages first, then walks from the services list down to the
 * capability array and matches each entry against InaCapabilityType. The static constructor must
 * create the instance before building the values array.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.api.logging;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.conn.api.factory;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.ina.res.api;
using dramevel.ip.bi.bics.poly.ina.res.impl.formula;
using dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.filter;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.variables;
using dramevel.ip.bi.bics.poly.ina.res.impl.resultSet;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.factory
{
	[Implements(new[] { "dramevel.ip.bi.bics.poly.ina.res.api.IInaResponseFactory" })]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/factory/InaResponseFactory;>;Lcom/sap/ip/bi/bics/poly/ina/res/api/IInaResponseFactory;")]
	[Modifiers(Modifiers.Final | Modifiers.Enum | Modifiers.Public)]
	public sealed class InaResponseFactory : java.lang.Enum, IInaResponseFactory
	{
		// A one-element array holding the instance. It backs values(), which hands out copies so
		// this array is never exposed.
		[Modifiers(Modifiers.Final | Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
		private static InaResponseFactory[] enumValues;

		public static InaResponseFactory INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Enum | Modifiers.Final | Modifiers.Static | Modifiers.Public)]
			get
			{
				return instance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(46)]
		private InaResponseFactory(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		// For each array element, reads its "Capability" string and adds every InaCapabilityType
		// whose getName equals it. Each element must be a JSON object, or the cast throws. Names
		// matching no type are skipped silently. Repeated names add nothing new because the target
		// is a set, so entries A, A and an unknown name yield one member.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			32, 103, 109, 108, 120, 114, 9, 236, 61, 
			237, 73
		})]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/json/api/IJsonArray;)V")]
		private void addAvailableCapabilities(Set capabilities, IJsonArray capabilityArray)
		{
			for (int i = 0; i < capabilityArray.length(); i++)
			{
				IJsonObject jsonObject = (IJsonObject)capabilityArray.get(i);
				string name = jsonObject.getString("Capability");
				// The scan does not stop at the first match, so every capability type sharing that
				// name is added.
				foreach (InaCapabilityType inaCapabilityType in InaCapabilityType.values())
				{
					if (java.lang.String.instancehelper_equals(inaCapabilityType.getName(), name))
					{
						capabilities.add(inaCapabilityType);
					}
				}
			}
		}

		// The presence of the "Cube" key alone selects the cube path in newMeasureProperties and
		// newMeasures. A response without it, whatever else it holds, takes the grid path.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(130)]
		private bool isCubeMeasureResponse(IJsonObject response)
		{
			return response.has("Cube");
		}

		[LineNumberTable(new byte[] {
			159, 189, 48
		})]
		static InaResponseFactory()
		{
			// The instance has to be created before the array below reads INSTANCE; in the other
			// order the array would contain null.
			instance = new InaResponseFactory("INSTANCE", 0);
			enumValues = new InaResponseFactory[]
			{
				INSTANCE
			};
		}

		// Only delegates to InaMessageChecker, so any behaviour on failure messages is decided
		// there.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(51)]
		public IJsonObject ifFailuresThrowExceptionElseReturn(IJsonObject response, IPolyLoggerFactory loggerFactory)
		{
			return InaMessageChecker.INSTANCE.checkForMessages(response, loggerFactory);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/operator/PolyFormulaOperatorType;>;")]
		[LineNumberTable(56)]
		public List newFormulaOperators(IJsonObject response)
		{
			return InaFormulaOperatorFactory.INSTANCE.newFormulaOperators(response);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(61)]
		public IConnResultResponse newResultResponse(IJsonObject response, string measureStructureId)
		{
			return new InaResultResponse(response, measureStructureId);
		}

		[LineNumberTable(66)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IConnResultResponseWithDimensionId newResultResponseWithDimensionId(IJsonObject response, string measureStructureId)
		{
			return new InaResultResponseWithDimensionId(response, measureStructureId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			21, 109, 102, 108, 150, 146
		})]
		[Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/logging/IPolyLoggerFactory;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		public Set newCapabilities(IJsonObject response, IPolyLoggerFactory loggerFactory)
		{
			// Parsing continues on the object returned by the checker rather than on the raw
			// response, so message checking always happens before capabilities are read.
			IJsonObject jsonObject = InaMessageChecker.INSTANCE.checkForMessages(response, loggerFactory);
			HashSet hashSet = new HashSet();
			// Path through the response: the "Services" array, then the entry whose "Service"
			// value equals the ANALYTICS key, then that entry's capability array, named by
			// InaConventionsCapabilities.getJsonName(). Missing pieces are handled by the JSON
			// accessors, not here.
			IJsonArray jsonarray = jsonObject.getJSONArray("Services");
			IJsonObject jsonObject2 = jsonarray.getJSONObjectWithEntry("Service", dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention.InaRequestType.ANALYTICS.getKey());
			addAvailableCapabilities(hashSet, jsonObject2.getJSONArray(InaConventionsCapabilities.getJsonName()));
			// A response whose capability array has no known names gives an empty set.
			return hashSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<TDimensionT;TAttributeT;>;)Ljava/util/List<+TDimensionT;>;")]
		[LineNumberTable(95)]
		public List newDimensions(IJsonObject response, IConnDimensionFactory dimensionFactory)
		{
			// A new InaDimensionListFactory is bound to this response on every call, so nothing is
			// carried between responses.
			return new InaDimensionListFactory(response).newDimensions(dimensionFactory);
		}

		[LineNumberTable(100)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IInaMeasureStructureProperties newMeasureStructureProperties(IJsonObject response, IPolyInfoObjectAncillaryFactory ancillaryFactory)
		{
			return InaMeasureStructurePropertiesFactory.INSTANCE.newMeasureStructureSpecification(response, ancillaryFactory);
		}

		[LineNumberTable(new byte[] {
			55, 108, 142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IInaMeasurePropertiesCollection newMeasureProperties(IJsonObject response)
		{
			// Uses the same cube/grid test as newMeasures. Callers should build these properties
			// from the same response they later pass to newMeasures, so that both calls take the
			// same branch.
			if (this.isCubeMeasureResponse(response))
			{
				return InaCubeMeasurePropertiesFactory.INSTANCE.newMeasureProperties(response);
			}
			return InaGridMeasurePropertiesFactory.INSTANCE.newMeasureProperties(response);
		}

		[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>;)Ljava/util/List<+TT;>;")]
		[LineNumberTable(113)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List newVariables(IJsonObject response, IPolyVariableFactory variableFactory, IConnDimensionFactory dimensionFactory)
		{
			// Without a dimension list, the variable factory works from the response and the
			// dimension factory alone.
			return new InaVariableFactory(response).newVariables(variableFactory, dimensionFactory);
		}

		[Signature("<VariableT::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TVariableT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>;)Ljava/util/List<+TVariableT;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(118)]
		public List newVariables(IJsonObject response, IPolyVariableFactory variableFactory, IConnDimensionFactory dimensionFactory, List dimensions)
		{
			// This overload also passes an already built dimension list, such as the result of
			// newDimensions, to the variable factory.
			return new InaVariableFactory(response).newVariables(variableFactory, dimensionFactory, dimensions);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			73, 108, 148
		})]
		[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/ina/res/api/IInaMeasureStructureProperties;Lcom/sap/ip/bi/bics/poly/ina/res/api/IInaMeasurePropertiesCollection;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMeasureFactory<TMeasureT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnUnitFactory;)Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyMeasuresAndCapabilities<TMeasureT;>;")]
		public IPolyMeasuresAndCapabilities newMeasures(IJsonObject response, IInaMeasureStructureProperties measureStructure, IInaMeasurePropertiesCollection measureProperties, IConnMeasureFactory measureFactory, IConnUnitFactory unitFactory)
		{
			// The structure and properties passed in go unchanged to whichever factory the "Cube"
			// test selects. That factory returns the measures together with their capabilities.
			if (this.isCubeMeasureResponse(response))
			{
				return new InaCubeMeasureFactory(measureStructure, measureProperties, response).newMeasuresAndCapabilities(measureFactory, unitFactory);
			}
			return new InaGridMeasureFactory(measureStructure, measureProperties, response).newMeasuresAndCapabilities(measureFactory, unitFactory);
		}

		[LineNumberTable(135)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
		public List newSelectionComponentsFromDynamicFilter(IJsonObject response, IPolySelectionComponentFactory selectionComponentFactory)
		{
			// Dynamic and fixed filters are both handled by InaFilterFactory; only the method
			// called differs.
			return InaFilterFactory.INSTANCE.newSelectionComponentsFromDynamicFilter(response, selectionComponentFactory);
		}

		[Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
		[LineNumberTable(140)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List newSelectionComponentsFromFixedFilters(IJsonObject response, IPolySelectionComponentFactory selectionComponentFactory)
		{
			return InaFilterFactory.INSTANCE.newSelectionComponentsFromFixedFilters(response, selectionComponentFactory);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaResponseFactory[] values()
		{
			// Returns a clone so that callers cannot change the shared array.
			return (InaResponseFactory[])InaResponseFactory.enumValues.Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaResponseFactory valueOf(string name)
		{
			// Java's Enum.valueOf accepts only the exact name "INSTANCE" and throws
			// IllegalArgumentException for any other non-null name.
			return (InaResponseFactory)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaResponseFactory).TypeHandle), name);
		}

		internal static InaResponseFactory instance;

		// Mirrors the single constant name as a plain .NET enum and is hidden from the Java side.
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}
	}
}
