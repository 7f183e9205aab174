/*
 * Builds the Dimensions JSON array of an InA request from an IInaLayout. newJson walks every
 * PolyAxis in order and emits one object per dimension on that axis through newDimensionJson. Each
 * dimension gets its member sorting, looked up by dimension id in a map built once per call, and a
 * flag saying whether the layout's capabilities allow bottom-up hierarchy expansion. When the
 * layout forces measures to axis None and has a measure structure, a fixed measure dimension is
 * appended last. The order of result members and totals comes from a lazily built table keyed by
 * the InaResultMemberAlignment ordinal.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	using System.Runtime.CompilerServices;
	using ComponentModel = System.ComponentModel;
	using IKVM.Attributes;
	using dramevel.ip.bi.bics.json.api;
	using dramevel.ip.bi.bics.poly.api.types;
	using dramevel.ip.bi.bics.poly.api.util;
	using dramevel.ip.bi.bics.poly.ina.req.api.type;
	using dramevel.ip.bi.bics.poly.ina.req.impl.api;
	using dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting;
	using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
	using dramevel.ip.bi.bics.poly.ina.req.impl.service;
	using dramevel.ip.bi.bics.poly.ina.req.impl.type;
	
	
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/InaReqFactoryDimensions;>;Lc" +
		"om/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateArray<Lcom/sap/ip/bi" +
		"/bics/poly/ina/req/impl/api/IInaLayout;>;")]
	[Implements(new string[] {
			"dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateArray"})]
	public sealed class InaReqFactoryDimensions : java.lang.Enum, IInaReqTemplateArray, IInaReqTemplate, IInaReqTemplateBase
	{
		// Sole enum constant, created in the static constructor and exposed through INSTANCE.
		internal static InaReqFactoryDimensions instance;
		
		private static InaReqFactoryDimensions[] enumValues;
		
		// Lookup table from alignment ordinal to switch case; it stays null until
		// getResultMemberAlignmentSwitchMap first runs.
		private static int[] resultMemberAlignmentSwitchMap;
		
		public static InaReqFactoryDimensions INSTANCE
		{
			[HideFromJava]
			get
			{
				return instance;
			}
		}
		
		public IJsonArray newJson(IInaLayout layout)
		{
			IJsonArray dimensions = InaReqJsonServiceFactory.newJsonArray();
			// Building the map once lets each dimension look up its sorting by id; a dimension
			// with no sorting gets null.
			java.util.Map memberSortMap = newMemberSortMap(layout.getMemberSortings());
			// The array order follows the axis order first, then each axis's dimension order.
			foreach (PolyAxis axis in PolyAxis.values())
			{
				java.util.Iterator iterator = layout.getDimensions(axis).iterator();
				while (iterator.hasNext())
				{
					IInaDimension dimension = (IInaDimension)iterator.next();
					dimensions.put(newDimensionJson(dimension, axis, (IInaSortingMember)memberSortMap.get(dimension.getId()), layout.getCapabilities().contains(InaCapabilityType.EXPAND_HIERARCHY_BOTTOM_UP)));
				}
			}
			if (layout.forceMeasuresToAxisNone() && layout.getMeasureStructure() != null)
			{
				dimensions.put(newMeasureDimensionJson());
			}
			return dimensions;
		}
		
		private InaReqFactoryDimensions(string name, int ordinal) : base(name, ordinal)
		{
		}
		
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingMember;>;)Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingMember;>;")]
		private java.util.Map newMemberSortMap(java.util.List memberSortings)
		{
			// A null list yields an empty map, so every later lookup returns null.
			if (memberSortings == null)
			{
				return java.util.Collections.emptyMap();
			}
			java.util.Map memberSortMap = new java.util.HashMap(memberSortings.size());
			java.util.Iterator iterator = memberSortings.iterator();
			while (iterator.hasNext())
			{
				IInaSortingMember sortingMember = (IInaSortingMember)iterator.next();
				// If two sortings name the same dimension id, the later one replaces the earlier
				// one.
				memberSortMap.put(sortingMember.getDimensionId(), sortingMember);
			}
			return memberSortMap;
		}
		
		private IJsonObject newDimensionJson(IInaDimension dimension, PolyAxis axis, IInaSortingMember sortingMember, bool expandBottomUp)
		{
			IJsonObject json = InaReqJsonServiceFactory.newJsonObject();
			json.put("Axis", InaRequestAxis.of(axis).getKey());
			json.put("Name", dimension.getId());
			// "Top" is written only when the dimension sets a member limit.
			java.lang.Integer maxMembers = dimension.getMaxMembers();
			if (maxMembers != null)
			{
				json.put("Top", maxMembers.intValue());
			}
			// Measure-structure dimensions also carry their members, built from the runtime
			// measures.
			if (dimension is IInaMeasureStructure)
			{
				IJsonArray members = InaReqFactoryCalculation.INSTANCE.newJson(((IInaMeasureStructure)dimension).newRuntimeMeasures());
				json.put(InaConventionsMembers.getInstance().getJsonName(), members);
			}
			java.util.List presentations = dimension.getPresentations();
			java.util.List attributeNames = dimension.getAttributeNames();
			// Presentations come before attribute names in the output, and the list is sized to
			// hold both exactly.
			java.util.List attributes = new java.util.ArrayList(presentations.size() + attributeNames.size());
			attributes.addAll(presentations);
			attributes.addAll(attributeNames);
			if (!attributes.isEmpty())
			{
				IJsonArray attributesJson = InaReqJsonServiceFactory.newJsonArray();
				java.util.Iterator iterator = attributes.iterator();
				while (iterator.hasNext())
				{
					string attributeName = (string)iterator.next();
					IJsonObject attributeJson = InaReqJsonServiceFactory.newJsonObject();
					attributeJson.put("Name", attributeName);
					// Only the attribute whose name equals the sorting's presentation id gets a
					// SortOrder, which holds the direction's integer code.
					if (sortingMember != null && sortingMember.getPresentation() != null && attributeName == sortingMember.getPresentation().getId())
					{
						attributeJson.put("SortOrder", sortingMember.getDirection().getInt());
					}
					attributesJson.put(attributeJson);
				}
				json.put("Attributes", attributesJson);
			}
			IInaHierarchy hierarchy = dimension.getHierarchy();
			if (hierarchy != null)
			{
				IJsonObject hierarchyJson = InaReqJsonServiceFactory.newJsonObject();
				hierarchyJson.put("InitialDrillLevel", hierarchy.getInitialDrillLevel());
				// Only BOTTOM alignment writes anything here: ExpandBottomUp (whose expression is
				// always true inside this branch) when the capability is present, otherwise
				// LowerLevelNodeAlignment "Above"; TOP writes neither.
				if (hierarchy.getNodeAlignment() == PolyNodeAlignment.BOTTOM)
				{
					if (expandBottomUp)
					{
						hierarchyJson.put("ExpandBottomUp", hierarchy.getNodeAlignment() == PolyNodeAlignment.BOTTOM);
					}
					else
					{
						hierarchyJson.put("LowerLevelNodeAlignment", "Above");
					}
				}
				if (hierarchy.isHierarchyNavigationDeltaMode())
				{
					hierarchyJson.put("HierarchyNavigationDeltaMode", true);
				}
				hierarchyJson.put("Name", hierarchy.getId());
				json.put(InaConventionsHierarchy.getInstance().getJsonName(), hierarchyJson);
			}
			// The result structure is added only for dimensions that report results.
			if (dimension.hasResults())
			{
				json.put(InaConventionsResultStructure.getInstance().getJsonName(), newResultStructureJSON(dimension.getResultMemberAlignment(), dimension.isConditionalAggregationVisibility()));
			}
			// The read mode is written for every dimension.
			json.put(InaConventionsReadMode.getInstance().getJsonName(), InaMemberAccessModeType.of(dimension.getPolyReadMode()).getReadMode());
			return json;
		}
		
		// Fixed dimension on axis None named CustomDimension1, with two measure attributes and one
		// SignedData member that has a numeric scale of 7 and selects the measure operand
		// SignedData.
		private IJsonObject newMeasureDimensionJson()
		{
			IJsonObject json = InaReqJsonServiceFactory.newJsonObject();
			json.put("Axis", "None");
			json.put("Name", "CustomDimension1");
			IJsonArray attributes = InaReqJsonServiceFactory.newJsonArray();
			IJsonObject attribute = InaReqJsonServiceFactory.newJsonObject();
			attribute.put("Name", "[Measures].[Measures]");
			attributes.put(attribute);
			attribute = InaReqJsonServiceFactory.newJsonObject();
			attribute.put("Name", "[Measures].[Description]");
			attributes.put(attribute);
			json.put("Attributes", attributes);
			IJsonArray members = InaReqJsonServiceFactory.newJsonArray();
			IJsonObject member = InaReqJsonServiceFactory.newJsonObject();
			member.put("Name", "SignedData");
			member.put("NumericScale", 7);
			IJsonObject selection = InaReqJsonServiceFactory.newJsonObject();
			selection.put("MeasureOperand", "SignedData");
			member.put(InaConventionsSelection.getInstance().getJsonName(), selection);
			members.put(member);
			json.put(InaConventionsMembers.getInstance().getJsonName(), members);
			return json;
		}
		
		private IJsonArray newResultStructureJSON(InaResultMemberAlignment alignment, bool conditionalVisibility)
		{
			// Members and Total share one visibility value.
			string visibility = conditionalVisibility ? "Conditional" : "Visible";
			IJsonArray resultStructure = InaReqJsonServiceFactory.newJsonArray();
			IJsonObject members = InaReqJsonServiceFactory.newJsonObject();
			members.put("Result", "Members");
			members.put("Visibility", visibility);
			IJsonObject total = InaReqJsonServiceFactory.newJsonObject();
			total.put("Result", "Total");
			total.put("Visibility", visibility);
			// TOP maps to case 1 and gives Total then Members, while BOTTOM maps to case 2 and
			// gives Members then Total; any other ordinal holds 0, matches no case and leaves the
			// array empty.
			switch (getResultMemberAlignmentSwitchMap()[alignment.ordinal()])
			{
			case 1:
				resultStructure.put(total);
				resultStructure.put(members);
				break;
			case 2:
				resultStructure.put(members);
				resultStructure.put(total);
				break;
			}
			return resultStructure;
		}
		
		internal static int[] getResultMemberAlignmentSwitchMap()
		{
			// Later calls return the cached table; the first call builds it with one zero-filled
			// slot per alignment constant.
			int[] switchMap = resultMemberAlignmentSwitchMap;
			if (switchMap != null)
			{
				return switchMap;
			}
			switchMap = new int[InaResultMemberAlignment.values().Length];
			try
			{
				// If the constant cannot be resolved, its slot stays 0 and the switch adds nothing
				// for it.
				switchMap[InaResultMemberAlignment.BOTTOM.ordinal()] = 2;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				switchMap[InaResultMemberAlignment.TOP.ordinal()] = 1;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			return resultMemberAlignmentSwitchMap = switchMap;
		}
		
		static InaReqFactoryDimensions()
		{
			instance = new InaReqFactoryDimensions("INSTANCE", 0);
			enumValues = new InaReqFactoryDimensions[] { INSTANCE };
		}
		
		public static InaReqFactoryDimensions[] values()
		{
			// Callers get a copy, so they cannot change the internal constant array.
			InaReqFactoryDimensions[] copy = new InaReqFactoryDimensions[enumValues.Length];
			java.lang.System2.arraycopy(enumValues, 0, copy, 0, copy.Length);
			return copy;
		}
		
		public static InaReqFactoryDimensions valueOf(string s)
		{
			return (InaReqFactoryDimensions)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqFactoryDimensions).TypeHandle), s);
		}
		
		[ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Never)]
		public object newJson(object o)
		{
			return newJson((IInaLayout)o);
		}
		
		[global::System.Serializable()]
		[global::IKVM.Attributes.HideFromJava()]
		public enum __Enum
		{
			INSTANCE
		}
	}
}
