/*
 * Turns the JSON description of one drillable object into hierarchy objects through the ancillary
 * factory. newHierarchies gathers an optional single "Hierarchy" entry, which gets nine fixed
 * levels, plus every entry of the optional "Hierarchies" array, which is parsed with its own
 * levels and drill level. It then returns them together with the one whose id matches the default
 * id. getDefaultHierarchyId chooses that id from "DefaultHierarchy" first and "Hierarchy" second.
 * The presentations, default text presentation type and measure-structure flag given to the
 * constructor are passed to every hierarchy created.
 */
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention;
using java.lang;
using java.util;
using IKVM.Attributes;
using ikvm.runtime;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.hierarchy
{
	public class InaHierarchyFactory : Object
{

		[Modifiers(Modifiers.Private)]
		private IJsonObject drillable;

		[Modifiers(Modifiers.Private)]
		private bool isMeasureStructure;

		[Modifiers(Modifiers.Private)]
		private IPolyInfoObjectAncillaryFactory ancillaryFactory;

		[Modifiers(Modifiers.Private)]
		private System.String name;

		[Modifiers(Modifiers.Private)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		private List hierarchyPresentations;

		[Modifiers(Modifiers.Private)]
		private PolyPresentationType defaultHierarchyTextPresentationType;

		[LineNumberTable(new byte[] { 159, 135, 163, 104, 103, 103, 104, 113, 103, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;ZLjava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyInfoObjectAncillaryFactory;)V")
		]
		public InaHierarchyFactory(IJsonObject drillable, bool isMeasureStructure, List hierarchyPresentations, PolyPresentationType defaultHierarchyTextPresentationType, IPolyInfoObjectAncillaryFactory ancillaryFactory)
		{
			this.drillable = drillable;
			this.isMeasureStructure = isMeasureStructure;
			this.ancillaryFactory = ancillaryFactory;
			// The name is read at construction, so drillable must be non-null and carry a "Name"
			// string when the factory is created.
			name = drillable.getString("Name");
			this.hierarchyPresentations = hierarchyPresentations;
			this.defaultHierarchyTextPresentationType = defaultHierarchyTextPresentationType;
		}

		[LineNumberTable(new byte[]
		{
			159, 183, 103, 98, 127, 11, 142, 145, 117, 113,
			109, 127, 4, 126, 111, 106, 114, 131, 101, 173,
			104, 124, 106, 114, 227, 60, 240, 71
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual InaHierarchiesOfDrillable newHierarchies()
		{
			// Worked out once, then compared with the id of each hierarchy as it is created.
			System.String defaultHierarchyId = getDefaultHierarchyId();
			IPolyHierarchy polyHierarchy = null;
			// With neither key present the result has no default and an empty list; with only
			// "Hierarchy" present the list holds just the named hierarchy.
			if (!drillable.has("Hierarchies") && !drillable.has("Hierarchy"))
			{
				return new InaHierarchiesOfDrillable(null, Collections.emptyList());
			}
			// When "Hierarchies" is missing the array stays null and the count is zero, so the
			// loop below is skipped.
			IJsonArray jSONArray = drillable.has("Hierarchies") ? drillable.getJSONArray("Hierarchies") : null;
			int hierarchyCount = (jSONArray == null) ? 0 : jSONArray.length();
			ArrayList arrayList;
			if (drillable.has("Hierarchy"))
			{
				IJsonObject jSONObject = drillable.getJSONObject("Hierarchy");
				System.String hierarchyName = jSONObject.getString("Name");
				System.String description = jSONObject.has("Description") ? jSONObject.getString("Description") : null;
				IPolyHierarchy bwHierarchy = newBwHierarchy(hierarchyName, description, hierarchyPresentations, defaultHierarchyTextPresentationType, ancillaryFactory);
				// One extra slot keeps the single hierarchy first. For example, "Hierarchy" plus
				// three array entries gives a list of four, with the single hierarchy at index 0.
				arrayList = new ArrayList(hierarchyCount + 1);
				((List)arrayList).add(bwHierarchy);
				// A null default id never matches, so the default stays null unless some id equals
				// it.
				if (String.instancehelper_equals(bwHierarchy.getId(), defaultHierarchyId))
				{
					polyHierarchy = bwHierarchy;
				}
			}
			else
			{
				arrayList = new ArrayList(hierarchyCount);
			}
			// Array hierarchies follow the single hierarchy in their JSON order.
			for (int i = 0; i < hierarchyCount; i++)
			{
				IPolyHierarchy hierarchy = newHierarchy(jSONArray.getJSONObject(i), hierarchyPresentations, defaultHierarchyTextPresentationType);
				((List)arrayList).add(hierarchy);
				// A later match overwrites an earlier one. If several ids equal the default id,
				// the last one in the array becomes the default.
				if (String.instancehelper_equals(hierarchy.getId(), defaultHierarchyId))
				{
					polyHierarchy = hierarchy;
				}
			}
			// The default is null when no created hierarchy's id matched.
			return new InaHierarchiesOfDrillable(polyHierarchy, arrayList);
		}

		[LineNumberTable(new byte[]
		{
			23, 117, 113, 115, 117, 157
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getDefaultHierarchyId()
		{
			// "DefaultHierarchy" wins whenever the key exists. An empty value returns null and
			// does not fall back to "Hierarchy". For example, DefaultHierarchy "" with Hierarchy
			// name "H1" gives no default.
			if (drillable.has("DefaultHierarchy"))
			{
				System.String defaultHierarchy = drillable.getString("DefaultHierarchy");
				return String.instancehelper_isEmpty(defaultHierarchy) ? null : defaultHierarchy;
			}
			if (drillable.has("Hierarchy"))
			{
				// Only used when "DefaultHierarchy" is absent; the single hierarchy's name then
				// serves as the default id.
				return drillable.getJSONObject("Hierarchy").getString("Name");
			}
			return null;
		}

		[LineNumberTable(new byte[] { 33, 103, 98 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyInfoObjectAncillaryFactory;)Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;")
		]
		private IPolyHierarchy newBwHierarchy(System.String name, System.String description, List hierarchyPresentations, PolyPresentationType defaultHierarchyTextPresentationType, IPolyInfoObjectAncillaryFactory ancillaryFactory)
		{
			// The single hierarchy carries no levels of its own, so it always gets the nine
			// generated ones.
			List list = newHardcodedLevels();
			// Passed in the drill-level position, where array hierarchies pass their
			// "InitialDrillLevel" value instead.
			int maxDrillLevel = -1;
			return ancillaryFactory.newHierarchy(name, description, maxDrillLevel, list, hierarchyPresentations, defaultHierarchyTextPresentationType, isMeasureStructure, false, false);
		}

		[LineNumberTable(new byte[]
		{
			49, 112, 108, 108, 103, 104, 119, 109, 108, 141,
			255, 7, 57, 237, 73, 101, 134, 119, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;)Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;")
		]
		private IPolyHierarchy newHierarchy(IJsonObject jsonHierarchy, List hierarchyPresentations, PolyPresentationType defaultHierarchyTextPresentationType)
		{
			List levels;
			// Without "Levels" the hierarchy gets an empty list and no levels.
			if (jsonHierarchy.has("Levels"))
			{
				IJsonArray jsonLevels = jsonHierarchy.getJSONArray("Levels");
				ArrayList levelList = new ArrayList(jsonLevels.length());
				for (int i = 0; i < jsonLevels.length(); i++)
				{
					IJsonObject jsonLevel = jsonLevels.getJSONObject(i);
					// A level counts as the all level only when its "LevelName" equals the ALL
					// convention constant.
					bool isAllLevel = String.instancehelper_equals(jsonLevel.getString("LevelName"), InaConventionsQuerySetupHierarchy.ALL);
					System.String levelName = jsonLevel.getString("DimensionName");
					// DimensionName is preferred and LevelName used only when it is empty. For
					// example, DimensionName "" and LevelName "L1" give "L1".
					if (String.instancehelper_isEmpty(levelName))
					{
						levelName = jsonLevel.getString("LevelName");
					}
					((List)levelList).add(ancillaryFactory.newHierarchyLevel(levelName, jsonLevel.getString("LevelCaption"), isAllLevel));
				}
				levels = levelList;
			}
			else
			{
				levels = Collections.emptyList();
			}
			// Balanced only when "Structure" equals the FULLY_BALANCED convention constant; any
			// other value gives false.
			bool isFullyBalanced = String.instancehelper_equals(jsonHierarchy.getString("Structure"), InaConventionsQuerySetupHierarchy.FULLY_BALANCED);
			int initialDrillLevel = jsonHierarchy.getInt("InitialDrillLevel");
			System.String hierarchyName = jsonHierarchy.getString("Name");
			// "Description" is read here without a has check, while the single hierarchy treats it
			// as optional and uses null when it is absent.
			System.String description = jsonHierarchy.getString("Description");
			return ancillaryFactory.newHierarchy(hierarchyName, description, initialDrillLevel, levels, hierarchyPresentations, defaultHierarchyTextPresentationType, isMeasureStructure, isFullyBalanced, false);
		}

		[LineNumberTable(new byte[]
		{
			40, 104, 103, 63, 40, 169
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchyLevel;>;")
		]
		private List newHardcodedLevels()
		{
			// Nine levels with names "Level_01" to "Level_09" and captions "Level 01" to "Level
			// 09". For example, i = 3 gives "Level_03" and "Level 03". None of them is marked as
			// the all level.
			ArrayList arrayList = new ArrayList(9);
			for (int i = 1; i <= 9; i++)
			{
				((List)arrayList).add(ancillaryFactory.newHierarchyLevel(new StringBuilder().append("Level_0").append(String.valueOf(i)).ToString(), new StringBuilder().append("Level 0").append(String.valueOf(i)).ToString(), false));
			}
			return arrayList;
		}
	}
}
