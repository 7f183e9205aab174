/*
 * Represents the measure structure of an INA query view, built from a dimension JSON object, and
 * answers member, selection, hierarchy, formula and restriction requests for it. The constructor
 * reads the hierarchies first, activates the default one, and then loads the visible members into
 * an ordered list and into the base class's name-keyed member cache; addMemberToCache and
 * removeMemberFromCache keep those two stores in step. Formula and restriction lists are created
 * on first request and report their changes back through onEvent, which brings the members of that
 * type up to date and then forwards the event to the query view. getMembers(selection) resolves
 * selections in memory by splitting composite components into INARange filters, which
 * getSelectedMembers evaluates against member keys or texts. getJSONMembers writes each member to
 * JSON together with its sort order, scale, post-aggregation and exception-aggregation details,
 * all taken from the query view's data cells.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	[global::IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureDisplayFolderSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQvStructure", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType"})]
	public partial class INAQvStructure : global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureDisplayFolderSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructure, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdStructure, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQvStructure, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQvCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType
	{
		// Formula members currently defined on the structure. This stays null until
		// getFormulaMembers first runs, and that call also registers this object for list-change
		// and object-state events on the new list.
		internal dramevel.ip.bi.@base.application.@base.IModifiableListBase activeFormulas;

		// Blended counterpart of this structure, set from outside through setBlendedStructure.
		// Within this class only getBlendedStructure reads it.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INAQvBlendedStructure blendedStructure;

		// The fixed name under which the measure structure is known outside the query.
		internal const string EXTERNAL_NAME = "Measures";

		// Created on first use by getFormulaCapabilities and reused on every later call.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula.INAFormulaCapabilities formulaCapabilities;

		// Hierarchy currently in effect, or null when none is assigned. setHierarchy only accepts
		// entries of mdHierarchies. While it is non-null, members that updateMembersForType adds
		// are appended to its root nodes, and members that removeMemberFromCache removes are taken
		// out of them.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvStructureHierarchy hierarchy;

		// Name read from the "Name" field of the dimension JSON. getName returns EXTERNAL_NAME
		// instead, so the two values can differ.
		internal string inaName;

		// Every hierarchy described in the JSON, in JSON order. When the JSON has no hierarchy
		// array this is an empty immutable list.
		internal java.util.List mdHierarchies;

		// Returned by getMemberAccessSelectionCapabilities and assigned at the end of each
		// constructor.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAStructureSelectionCapabilities MEMBER_ACCESS_SELECTION_CAPABILITIES;

		// Ordered member list. Its positions set the order used by getJSONMembers, by the
		// selection filters and by the maxMembers truncation. addMemberToCache and
		// updateMembersForType add a member only when the list does not already contain it under
		// equals.
		internal java.util.List members;

		// Restriction members. getRestrictions creates this list on first request and wires it to
		// the same events as activeFormulas.
		internal dramevel.ip.bi.@base.application.@base.IModifiableListBase restrictions;

		// Message text set in both constructors. The ResultSetAccessMode methods below throw with
		// an identical literal rather than reading this field.
		internal string RESULTSET_ACCESS_MODES_NOT_SUPPORTED;

		// Top-level display folders built by INAQvStructureDisplayFolderBuilder while
		// initializeMembers runs. The single-argument constructor leaves this null.
		internal java.util.List rootDisplayFolders;

		// Returned by getSelectionStateCapabilities; built in each constructor with
		// CapabilityMode.SELECTION.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAStructureSelectionCapabilities SELECTION_STATE_CAPABILITIES;

		// Single-entry list holding ValueType.DOUBLE. It is shared by all instances and returned
		// as is by getFormulaValueTypes.
		internal static java.util.List formulaValueTypes;

		// Regex metacharacters escaped before a wildcard pattern search. The asterisk is left out
		// of this set on purpose, so that asterisks survive escaping and can then be turned into
		// ".*" wildcards.
		internal static java.util.regex.Pattern SPECIAL_REGEX_CHARS_PATTERN;

		// The full metacharacter set, asterisk included. Values that are not pattern searches are
		// escaped with it, so that every character, asterisks too, matches only itself.
		internal static java.util.regex.Pattern SPECIAL_REGEX_CHARS;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ask()
		{
		}
		
		// Returns the live member list that the other methods read and change.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;")]
		public override global::java.util.List getMembers()
		{
			// Returns the field itself, so callers see later additions and removals. A caller that
			// changes the returned list also changes the structure's member order without touching
			// the name cache.
			return this.members;
		}
		
		// Serializes each member, in list order, to a JSON object at the same array index. A
		// member that is the target of the query's first condition gets a SortOrder. Every member
		// gets NumericScale from its fraction digits, and list-calculation and
		// exception-aggregation fields are added when its data cell defines them.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 158, 240, 163, 98, 166, 103, 108, 99, 99, 107, 126, 111, 113, 163, 104, 111, 106, 105, 
175, 148, 106, 106, 235, 53, 240, 77 })]
		public virtual global::dramevel.ip.bi.bics.json.api.IJsonArray getJSONMembers(bool useQualifiedNames)
		{
			// The flag is kept as an int and turned back into a bool for each member call.
			int qualifiedNames = useQualifiedNames?1:0;
			global::dramevel.ip.bi.bics.json.api.IJsonArray iJsonArray = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
			global::java.util.List list = this.getMembers();
			// Only the first condition, and within it only the first data cell condition, decide
			// which member gets SortOrder.
			global::java.util.List conditions = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)this).getQueryView().getConditions();
			global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember conditionMember = null;
			// SortOrder is 2 by default and becomes 1 only for a BOTTOM_COUNT operator. For
			// example, a bottom-5 condition on a member gives that member SortOrder 1, while a
			// top-5 condition gives it 2.
			int sortOrder = 2;
			if (!conditions.isEmpty())
			{
				// When the conditions list is not empty, this expects the first condition to hold
				// at least one data cell condition, because get(0) is called without checking.
				global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition dataCellCondition = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition) (object) ((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition) (object) conditions.get(0)).getDataCellConditions().get(0);
				// member of bottom-/topn condition
				conditionMember = dataCellCondition.getDataCell().getStructureMember(this);
				// Any operator other than BOTTOM_COUNT keeps the default value of 2.
				if (dataCellCondition.getOperator() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionOperator.BOTTOM_COUNT)
					sortOrder = 1;
			}
			// Members are read by index so that the JSON array position matches the member list
			// position.
			for (int i = 0; i < list.size(); i++)
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember structureMember = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember) (object) list.get(i);
				// The member writes its own base JSON; the extra fields below are added to that
				// same object.
				global::dramevel.ip.bi.bics.json.api.IJsonObject iJsonObject = structureMember.getJSONObject(qualifiedNames != 0);
				// Add SortOrder for conditions
				if ((object) structureMember == (object) conditionMember)
					iJsonObject.put("SortOrder", sortOrder);
				// NumericScale is written for every member, whatever its type.
				iJsonObject.put("NumericScale", structureMember.getFracDigits());
				// check that we have to add list calculation informations
				this.addListCalculationInformation(iJsonObject, structureMember);
				// This runs after the list-calculation step, and each step writes its own keys, so
				// their order does not change the result.
				this.addExceptionAggregationInformation(iJsonObject, structureMember);
				// put(i, ...) keeps the array aligned with the member index.
				iJsonArray.put(i, iJsonObject);
			}
			return iJsonArray;
		}
		
		// Returns whatever setBlendedStructure last stored, or null if it was never called.
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INAQvBlendedStructure getBlendedStructure()
		{
			return this.blendedStructure;
		}
		
		// Builds one INAQvStructureHierarchy per entry of the JSON array and keeps them in JSON
		// order. A null array gives an immutable empty list, so code that later tries to add to
		// mdHierarchies would fail.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 105, 102, 113, 103, 110, 13, 205, 101, 139 })]
		private void createHierarchies(global::dramevel.ip.bi.bics.json.api.IJsonArray json)
		{
			if (json != null)
			{
				// The list is sized to the array length up front; each hierarchy is built with a
				// back reference to this structure.
				this.mdHierarchies = new global::java.util.ArrayList(json.length());
				for (int i = 0; i < json.length(); i++)
				{
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvStructureHierarchy item = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvStructureHierarchy(this, json.getJSONObject(i));
					this.mdHierarchies.add(item);
				}
			}
			else
			{
				// Uses an immutable shared empty list rather than a new ArrayList.
				this.mdHierarchies = global::java.util.Collections.emptyList();
			}
		}
		
		// Searches mdHierarchies in order and returns the first hierarchy whose name equals the
		// given name, or null if none does. A null name never matches a non-null hierarchy name.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 152, 103, 120, 113, 2, 232, 69 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvStructureHierarchy getMdHierarchy(string name)
		{
			global::java.util.List list = this.getMdHierarchies();
			global::java.util.Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvStructureHierarchy structureHierarchy = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvStructureHierarchy) (object) iterator.next();
				// The comparison is case-sensitive string equality.
				if (global::java.lang.String.instancehelper_equals(structureHierarchy.getName(), ((object) name)))
				{
					return structureHierarchy;
				}
			}
			return null;
		}
		
		// Makes the given hierarchy the active one and subscribes this object to its state
		// changes. The call does nothing when the hierarchy is already active or is not in
		// mdHierarchies; a null argument, as passed when the default hierarchy name is unknown,
		// therefore leaves the current state as it is.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 194, 125, 108, 145 })]
		public virtual void setHierarchy(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy hierarchy)
		{
			// contains uses equals on mdHierarchies, so only hierarchy objects that came from this
			// structure's JSON are accepted.
			if (((object) this.hierarchy) != ((object) hierarchy) && this.mdHierarchies.contains(((object) hierarchy)))
			{
				// The cast holds because mdHierarchies only ever holds INAQvStructureHierarchy
				// instances.
				this.hierarchy = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvStructureHierarchy) (object) hierarchy;
				// STATE_CHANGED events from the hierarchy reach onEvent, which forwards them to
				// the query view.
				this.hierarchy.registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, ((global::dramevel.ip.bi.@base.@event.IEventListener) this));
			}
		}
		
		// Reads the "Members" array and builds an INAQvStructureMember for each visible entry.
		// Every visible member goes into the display folder tree. A member is cached and listed
		// only when the service description names no structure members, or when its name is among
		// the names given. Entries marked as not visible are skipped completely, folders included.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 98, 113, 136, 108, 103, 102, 109, 114, 104, 107, 99, 113, 110, 113, 184, 
103, 106, 104, 125, 232, 51, 244, 81, 108 })]
		private void initializeMembers(global::dramevel.ip.bi.bics.json.api.IJsonObject customDimensionJSON)
		{
			// The service description may restrict which structure members are exposed; index 0 is
			// passed to ask for the name list.
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric iProviderSelectorServiceDescriptionGeneric = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric) (object) ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)this).getQueryView().getServiceDescription();
			// An empty list here means no restriction, so every visible member is kept.
			global::java.util.List list = iProviderSelectorServiceDescriptionGeneric.getStructureMemberNames(0);
			int dimensionType = customDimensionJSON.getInt("DimensionType");
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAJsonConstants.DimensionType.getById(dimensionType);
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureDisplayFolderBuilder iNAQvStructureDisplayFolderBuilder = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureDisplayFolderBuilder();
			// The member list is created before the loop because addMemberToCache appends to the
			// list that getMembers returns.
			global::dramevel.ip.bi.bics.json.api.IJsonArray jsonArray = customDimensionJSON.getJSONArray("Members");
			this.members = new global::java.util.ArrayList(jsonArray.length());
			for (int i = 0; i < jsonArray.length(); i++)
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = jsonArray.getJSONObject(i);
				// A member counts as visible unless its details say otherwise. With no details
				// object, or no Visibility key in it, the member is kept.
				int visible = 1;
				if (jsonObject.has("[Measures].[MemberDetails]"))
				{
					global::dramevel.ip.bi.bics.json.api.IJsonObject memberDetails = jsonObject.getJSONObject("[Measures].[MemberDetails]");
					if (memberDetails.has("Visibility"))
						visible = global::java.lang.String.instancehelper_equalsIgnoreCase(memberDetails.getString("Visibility"), "Visible") ? 1 : 0;
				}
				if (visible != 0)
				{
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember iNAQvStructureMember = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember(this, jsonObject);
					// Folders are built for every visible member, including those that the name
					// filter below keeps out of the member list.
					iNAQvStructureDisplayFolderBuilder.addDisplayFolderObjectsForMember(iNAQvStructureMember);
					// For example, with names ["A", "C"] a visible member "B" still appears in the
					// folders but is left out of the member list and the cache.
					if (list.isEmpty() || list.contains(((object) iNAQvStructureMember.getName())))
					{
						this.addMemberToCache((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember) iNAQvStructureMember);
					}
				}
			}
			// Read once, after every member has been offered to the builder.
			this.rootDisplayFolders = iNAQvStructureDisplayFolderBuilder.getRootDisplayFolders();
		}
		
		// Adds a member to the name cache and to the member list, and skips each store that
		// already has it. A null member is ignored. A member with a null name goes into the list
		// but not into the cache. For a name already in the cache, the first member under that
		// name stays cached, while the new member object can still be appended to the list if it
		// is not equal to a listed one.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 133, 127, 8, 147, 119, 146 })]
		public override void addMemberToCache(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member)
		{
			// The containsKey check keeps the first member under a given name. A later member with
			// the same name does not replace it in the cache.
			if (member != null && member.getName() != null && !this.getMemberCache().containsKey(((object) member.getName())))
			{
				this.getMemberCache().put(((object) member.getName()), ((object) member));
			}
			if (member != null && !this.getMembers().contains(((object) member)))
			{
				// The cast requires the member to be an INAQvStructureMember.
				this.getMembers().add((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember)(object)member);
			}
		}
		
		// Turns one INARange into the members it selects, ignoring the range's sign; callers apply
		// EXCLUDING themselves. An UNDEFINED operator logs a warning and yields no members.
		// Two-parameter operators are evaluated as two one-sided filters applied one after the
		// other.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 249, 103, 107, 127, 20, 136, 103, 108, 115, 115, 107, 109, 105, 131, 130 })]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INARange;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;")]
		private global::java.util.List getSelectedMembers(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range)
		{
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator = range.getOperator();
			// An UNDEFINED operator cannot be evaluated, so a warning naming this structure goes
			// to the query view's message manager and the result is empty.
			if (@operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.UNDEFINED)
			{
				((global::dramevel.ip.bi.@base.application.message.IMessageProducer) ((global::dramevel.ip.bi.@base.application.service.@base.BaseService)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)((object)this)).getQueryView()).getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure).TypeHandle), "getmembers_invalid_range_selection", new object[]{((object) this.getName())});
				return global::java.util.Collections.emptyList();
			}
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember iProviderInfoObjectMember = range.getLow();
			// For example, with members A, B, C, D and a range from B to C, the first pass keeps
			// B, C, D (at least B) and the second keeps B, C (at most C). NOT_BETWEEN then returns
			// A, D.
			if (@operator.getNumberOfParameters() == 2)
			{
				global::java.util.List list = this.getSelectedMembers(this.getMembers(), global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL, iProviderInfoObjectMember);
				// The upper bound is passed in the low parameter of the helper, which always
				// compares against that parameter.
				global::java.util.List list2 = this.getSelectedMembers(list, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL, range.getHigh());
				if (@operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN)
				{
					// The complement is taken from a copy of the full member list, so it keeps
					// member order and leaves the original list unchanged.
					global::java.util.ArrayList remaining = new global::java.util.ArrayList((global::java.util.Collection) this.getMembers());
					((global::java.util.List) remaining).removeAll((global::java.util.Collection) list2);
					return remaining;
				}
				return list2;
			}
			// Single-parameter operators go straight to the helper over the whole member list.
			return this.getSelectedMembers(this.getMembers(), @operator, iProviderInfoObjectMember);
		}
		
		// Returns the fixed external name regardless of inaName. This value is also the key under
		// which the selection state stores this structure's component list.
		public override string getName()
		{
			return EXTERNAL_NAME;
		}
		
		// Filters a member list by one operator and one comparison value. Literal members are
		// compared by key or by text, depending on their presentation; other values are compared
		// by key. Ordering operators use lexicographic string comparison. EQUAL on an artificial
		// member uses exact string equality. The remaining operators use a full regex match, and
		// negated operators keep the members that do not match.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 13, 123, 174, 103, 102, 126, 112, 159, 6, 102, 127, 7, 127, 1, 182, 
102, 191, 7, 109, 127, 13, 127, 0, 123, 127, 1, 111, 119, 127, 11, 127, 11, 103, 234, 57, 
236, 74, 163, 106, 127, 0, 123, 127, 1, 114, 114, 138, 101, 127, 6, 234, 56, 236, 76 })]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$RangeOperator;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;")]
		private global::java.util.List getSelectedMembers(global::java.util.List @in, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember low)
		{
			// EQUAL on a real, non-artificial member needs no search: the member itself is the
			// whole result, even when it is not in the input list.
			if (@operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL && !low.getType().isArtificial())
			{
				return global::java.util.Collections.singletonList(((object) (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember)(object)low));
			}
			// The raw name is kept for the ordering and exact-equality checks further down. Only
			// the pattern path uses the escaped form of searchValue.
			string searchValue = low.getName();
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
			// Only the two pattern operators treat the asterisk as a wildcard.
			int isPattern = (@operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN || @operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_CONTAINS_PATTERN)?1:0;
			global::java.lang.CharSequence sequence;
			// Only literal members, which are typed input, can switch to text comparison or be
			// treated as wildcard patterns.
			if (low.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
			{
				// A literal whose presentation is not key-based is compared against member texts
				// instead of member keys.
				presentation = !((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvLiteralMember)(object)low).getPresentation().isKeyPresentation()?global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT:global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
				if (isPattern != 0)
				{
					// The search value is wrapped as a CharSequence for the regex matcher.
					sequence.__ref = searchValue;
					// Every metacharacter except the asterisk is escaped with a backslash.
					searchValue = SPECIAL_REGEX_CHARS_PATTERN.matcher(sequence).replaceAll("\\\\$0");
					// The anchors force the pattern to cover the whole member text.
					searchValue = new global::java.lang.StringBuilder("^").append(searchValue).append("$").ToString();
					// For example, the input "a.b*" becomes "a\.b*", then "^a\.b*$", and finally
					// "^a\.b.*$", which matches "a.b" followed by any text.
					searchValue = global::java.lang.String.instancehelper_replaceAll(searchValue, global::java.util.regex.Pattern.quote("*"), ".*");
				}
			}
			// Outside pattern mode, every metacharacter, the asterisk included, is escaped, so
			// that the compiled pattern matches the value exactly.
			if (isPattern == 0)
			{
				sequence.__ref = searchValue;
				searchValue = SPECIAL_REGEX_CHARS.matcher(sequence).replaceAll("\\\\$0");
			}
			// The output list is sized to the input, which is the most it can hold.
			global::java.util.ArrayList @out = new global::java.util.ArrayList(@in.size());
			// Ordering operators compare strings directly and never use the compiled pattern.
			if (@operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL || @operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN || @operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL || @operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN)
			{
				// The two "or equal" operators also keep members whose text equals the comparison
				// value.
				int inclusive = (@operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL || @operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL)?1:0;
				global::java.util.Iterator iterator = @in.iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember iNAQvStructureMember = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember) (object) iterator.next();
					// Key presentation compares member names; text presentation compares member
					// texts.
					string memberText = (presentation != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY)?iNAQvStructureMember.getText():iNAQvStructureMember.getName();
					// The comparison is the comparison value against the member's text. A negative
					// result means the member sorts after the value, and a positive result means
					// it sorts before it.
					int comparison = global::java.lang.String.instancehelper_compareTo(low.getName(), memberText);
					// A member is selected when it is equal and the operator is inclusive, when it
					// is greater and the operator is GREATER_*, or when it is smaller and the
					// operator is LESS_*. For example, with GREATER_EQUAL "B", members A, B, C
					// give the comparisons 1, 0 and -1, so B and C are kept.
					int selected = ((comparison != 0 || inclusive == 0)?0:1) | ((comparison >= 0 || (@operator != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL && @operator != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN))?0:1) | ((comparison <= 0 || (@operator != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL && @operator != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN))?0:1);
					if (selected != 0)
					{
						@out.add(((object) iNAQvStructureMember));
					}
				}
				return @out;
			}
			// The pattern is built from searchValue with the flag value given here. A raw value
			// that is not valid regex syntax makes compile throw.
			global::java.util.regex.Pattern pattern = global::java.util.regex.Pattern.compile(searchValue, 66);
			// EQUAL and CONTAINS_PATTERN keep the members that match. Every other operator that
			// reaches this point keeps the members that do not match.
			int matchExpected = (@operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL || @operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN)?1:0;
			global::java.util.Iterator iterator2 = @in.iterator();
			while (iterator2.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember iNAQvStructureMember2 = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember) (object) iterator2.next();
				// The same key-or-text choice as in the ordering branch.
				string memberText2 = (presentation == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY)?iNAQvStructureMember2.getName():iNAQvStructureMember2.getText();
				// EQUAL reaches this point only for artificial members. It uses plain
				// case-sensitive string equality against the unescaped name and does not use the
				// pattern.
				if (@operator == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL && matchExpected != 0)
				{
					if (global::java.lang.String.instancehelper_equals(memberText2, ((object) low.getName())))
					{
						@out.add(((object) iNAQvStructureMember2));
					}
				}
				else
				{
					sequence.__ref = memberText2;
					// matches() must cover the whole member text, so a value without wildcards
					// selects only exact matches.
					if ((pattern.matcher(sequence).matches() ? 1 : 0) == matchExpected)
					{
						@out.add(((object) iNAQvStructureMember2));
					}
				}
			}
			return @out;
		}
		
		// Resolves a selection component into members. A null selection returns the full live
		// list. A range applies its own sign. A component list combines its inclusions and
		// exclusions. An intersect keeps only members common to every part, and a union keeps
		// members found in any part. Every part of a composite component must be an INARange,
		// because each one is cast to that type. Any other component type throws
		// UnsupportedOperationException.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 169, 102, 137, 107, 103, 104, 112, 102, 109, 104, 137, 98, 107, 102, 103, 
99, 109, 124, 105, 106, 113, 105, 99, 101, 234, 57, 233, 74, 103, 141, 137, 103, 127, 1, 109, 
10, 233, 69, 99, 107, 109, 99, 124, 105, 106, 113, 109, 111, 132, 103, 100, 101, 255, 37, 53, 
236, 78, 103, 135, 126, 107, 114, 108, 123, 105, 106, 113, 109, 111, 132, 255, 6, 56, 236, 74, 
138 })]
		public override global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection)
		{
			if ((object) selection == null)
				return this.getMembers();
			if ((object) selection is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange) (object) selection;
				global::java.util.List list = this.getSelectedMembers(range);
				// An excluding range returns every member the range does not select. The HashSet
				// makes the order of this result unspecified.
				if (range.getSign() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING)
				{
					global::java.util.HashSet hashSet = new global::java.util.HashSet();
					hashSet.addAll((global::java.util.Collection) this.getMembers());
					hashSet.removeAll((global::java.util.Collection) list);
					return new global::java.util.ArrayList((global::java.util.Collection) hashSet);
				}
				return list;
			}
			else
			{
				if ((object) selection is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)
				{
					// The first set collects the members of including ranges, and the second those
					// of excluding ranges.
					global::java.util.HashSet hashSet2 = new global::java.util.HashSet();
					global::java.util.HashSet hashSet3 = new global::java.util.HashSet();
					// Records whether any including range was seen. If none was, the selection
					// starts from the full member list.
					int hasIncluding = 0;
					global::java.util.List components = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)(object)selection).getComponents();
					global::java.util.Iterator iterator = components.iterator();
					while (iterator.hasNext())
					{
						global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent iNAComponent = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent) (object) iterator.next();
						global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range2 = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange) (object) iNAComponent;
						global::java.util.List selectedMembers = this.getSelectedMembers(range2);
						if (range2.getSign() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING)
						{
							hashSet2.addAll((global::java.util.Collection) selectedMembers);
							hasIncluding = 1;
						}
						else
						{
							hashSet3.addAll((global::java.util.Collection) selectedMembers);
						}
					}
					// For example, a list holding only "exclude B" over A, B, C starts from A, B,
					// C and gives A, C. A list holding "include A" and "exclude A" gives an empty
					// result, because exclusions always win.
					if (hasIncluding == 0)
						hashSet2.addAll((global::java.util.Collection) this.getMembers());
					// Exclusions are removed after all inclusions have been collected, so the
					// order of components does not matter.
					hashSet2.removeAll((global::java.util.Collection) hashSet3);
					global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
					// The final walk over the member list restores member order, which the hash
					// sets do not keep.
					global::java.util.Iterator iterator2 = this.getMembers().iterator();
					while (iterator2.hasNext())
					{
						global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember iNAQvStructureMember = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember) (object) iterator2.next();
						if (hashSet2.contains(((object) iNAQvStructureMember)))
							arrayList.add(((object) iNAQvStructureMember));
					}
					return arrayList;
				}
				if ((object) selection is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAIntersect)
				{
					global::java.util.List components2 = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAIntersect)(object)selection).getComponents();
					// Stays null until the first part has been processed, so the first part seeds
					// the result and later parts narrow it.
					object intersection = null;
					global::java.util.Iterator iterator3 = components2.iterator();
					while (iterator3.hasNext())
					{
						global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent iNAComponent2 = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent) (object) iterator3.next();
						global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range3 = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange) (object) iNAComponent2;
						object selectedMembers2 = this.getSelectedMembers(range3);
						// An excluding part is turned into its complement over all members before
						// it is intersected.
						if (range3.getSign() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING)
						{
							global::java.util.ArrayList arrayList2 = new global::java.util.ArrayList((global::java.util.Collection) this.getMembers());
							arrayList2.removeAll((global::java.util.Collection)((global::java.util.List)selectedMembers2));
							selectedMembers2 = arrayList2;
						}
						if (intersection == null)
						{
							// A copy is taken so that retainAll does not change the list the range
							// helper returned.
							intersection = new global::java.util.ArrayList((global::java.util.Collection)((global::java.util.List)selectedMembers2));
						}
						else
						{
							((global::java.util.List) intersection).retainAll((global::java.util.Collection) selectedMembers2);
						}
					}
					// An intersect with no parts yields an empty list, not all members.
					if (intersection == null)
						intersection = global::java.util.Collections.emptyList();
					return (global::java.util.List) intersection;
				}
				if ((object) selection is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAUnion)
				{
					// The LinkedHashSet drops duplicates and keeps the order in which members are
					// first found, part by part.
					global::java.util.LinkedHashSet linkedHashSet = new global::java.util.LinkedHashSet(this.getMembers().size());
					global::java.util.List components3 = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAUnion)(object)selection).getComponents();
					global::java.util.Iterator iterator4 = components3.iterator();
					while (iterator4.hasNext())
					{
						global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent iNAComponent3 = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent) (object) iterator4.next();
						global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range4 = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange) (object) iNAComponent3;
						global::java.util.List selectedMembers3 = this.getSelectedMembers(range4);
						// As with intersect, an excluding part contributes its complement. For
						// example, over A, B, C a union of "exclude A" and "include A" gives B, C,
						// A.
						if (range4.getSign() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING)
						{
							global::java.util.ArrayList arrayList3 = new global::java.util.ArrayList((global::java.util.Collection) this.getMembers());
							arrayList3.removeAll((global::java.util.Collection) selectedMembers3);
							selectedMembers3 = arrayList3;
						}
						linkedHashSet.addAll((global::java.util.Collection) selectedMembers3);
					}
					// The result is a new list, independent of the set.
					return new global::java.util.ArrayList((global::java.util.Collection) linkedHashSet);
				}
				else
				{
					throw new global::java.lang.UnsupportedOperationException("Unknown component type");
				}
			}
		}
		
		// Creates the capabilities object on first use and returns the same instance afterwards.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 171, 107, 140 })]
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula.INAFormulaCapabilities getFormulaCapabilities()
		{
			if (this.formulaCapabilities == null)
			{
				this.formulaCapabilities = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula.INAFormulaCapabilities(this);
			}
			return this.formulaCapabilities;
		}
		
		// Brings the members of one member type in line with the given list of active elements.
		// First, every listed member of that type that is not active is removed from the cache,
		// the member list and the hierarchy roots, and the query view is notified of each removal.
		// Then every active element that is missing is appended to the list, and to the roots when
		// a hierarchy is assigned. For example, members [M1, F1, F2] with active formulas [F2, F3]
		// become [M1, F2, F3].
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 231, 135, 115, 114, 120, 103, 236, 60, 232, 73, 120, 113, 114, 107, 215, 
104, 114, 231, 54, 232, 78, 108 })]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/MemberType;Lcom/sap/ip/bi/base/application/base/IModifiableListBase<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristicMember;>;)V")]
		protected internal virtual void updateMembersForType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, global::dramevel.ip.bi.@base.application.@base.IModifiableListBase activeElements)
		{
			this.getMembers();
			// The loop runs backwards because removeMemberFromCache takes entries out of the list
			// being indexed; a forward loop would skip the entry after each removal.
			for (int i = this.getMembers().size() - 1; i >= 0; i += -1)
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember iProviderInfoObjectMember = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember) (object) this.getMembers().get(i);
				// Members of other types are never removed here, whatever the active list holds.
				if (iProviderInfoObjectMember.getType() == memberType && !((global::java.util.List) activeElements).contains(((object) iProviderInfoObjectMember)))
				{
					// The removal happens before the notification, so the query view is told after
					// the member is already gone.
					this.removeMemberFromCache(iProviderInfoObjectMember);
					((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)this).getQueryView().notifyStructureMemberRemoval(iProviderInfoObjectMember);
				}
			}
			global::java.util.Iterator iterator = ((global::java.util.List) activeElements).iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember iProviderQvCharacteristicMember = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember) (object) iterator.next();
				// New members are appended at the end of the list, after every existing member.
				if (!this.getMembers().contains(((object) iProviderQvCharacteristicMember)))
				{
					this.getMembers().add((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember)(object)iProviderQvCharacteristicMember);
					if (this.hierarchy != null)
					{
						// The root nodes of the hierarchy are kept in step with the member list,
						// but only for members that are new to the list.
						this.hierarchy.getRootNodes().add((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember)(object)iProviderQvCharacteristicMember);
					}
				}
				string name = iProviderQvCharacteristicMember.getName();
				// The cache is checked separately, because a member can already be in the list but
				// not yet cached. A member whose name is cached under another object is left as it
				// is.
				if (!this.getMemberCache().containsKey(((object) name)))
				{
					this.addMemberToCache((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember) iProviderQvCharacteristicMember);
				}
			}
			((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)this).getQueryView().getDataCells();
		}
		
		// Removes a member from the name cache, from the member list and from the hierarchy root
		// nodes, each only where it is present. A null member is ignored. The cache entry is
		// removed by name, so it is dropped even when it points to another object with the same
		// name.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 142, 127, 8, 146, 119, 173, 127, 8, 146 })]
		protected internal virtual void removeMemberFromCache(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member)
		{
			if (member != null && member.getName() != null && this.getMemberCache().containsKey(((object) member.getName())))
			{
				this.getMemberCache().remove(((object) member.getName()));
			}
			if (member != null && this.getMembers().contains(((object) member)))
			{
				this.getMembers().remove(((object) member));
			}
			if (member != null && this.hierarchy != null && this.hierarchy.getRootNodes().contains(((object) member)))
			{
				this.hierarchy.getRootNodes().remove(((object) member));
			}
		}
		
		// Adds post-aggregation fields when the member's data cell has a detail calculation. The
		// dimension list is built from the innermost characteristics of the rows axis, the columns
		// axis, or both, depending on the calculation direction. RANK and RANK_OLYMPIC also set
		// the PostAggregation kind. Other detail calculations get only the dimension list.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 58, 103, 104, 112, 102, 127, 1, 145, 111, 114, 111, 110, 113, 133, 114, 
229, 56, 235, 77, 127, 1, 113, 111, 114, 111, 110, 113, 133, 114, 229, 56, 235, 77, 
109, 112, 113, 117, 177 })]
		private void addListCalculationInformation(global::dramevel.ip.bi.bics.json.api.IJsonObject json, global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember structureMember)
		{
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView queryView = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)this).getQueryView();
			// The query view is expected to return a data cell for every structure member, because
			// its result is used without a null check.
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvDataCell dataCell = queryView.getDataCell(structureMember);
			if (dataCell.getDetailCalculation() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE)
			{
				global::dramevel.ip.bi.bics.json.api.IJsonArray iJsonArray = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
				// DEFAULT collects dimensions from both axes, rows first. ROWS_AXIS collects from
				// the rows only.
				if (dataCell.getCalculationDirection() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection.DEFAULT || dataCell.getCalculationDirection() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection.ROWS_AXIS)
				{
					global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList characteristics = queryView.getAxis(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getCharacteristics();
					// The walk starts at the innermost characteristic, the last one on the axis,
					// and moves outward.
					for (int i = ((global::java.util.List) characteristics).size() - 1; i >= 0; i += -1)
					{
						if (((global::java.util.List) characteristics).get(i) is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic)
						{
							global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic iNAQvCharacteristic = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic) (object) ((global::java.util.List) characteristics).get(i);
							// Each characteristic reached is added, the hidden ones included.
							iJsonArray.put(((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)iNAQvCharacteristic).getName());
							// A hidden characteristic lets the walk go on to the next one outward.
							// The first visible characteristic ends it. For example, rows
							// [Country, Measures, City, Store] with Store hidden give ["Store",
							// "City"], while with Store visible they give ["Store"].
							if (iNAQvCharacteristic.getResultVisibility() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)
							{
								continue;
							}
							break;
						}
						// The walk also stops when it reaches a structure, so characteristics
						// outside the structure are not added. Entries of any other type are
						// skipped.
						if (((global::java.util.List) characteristics).get(i) is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure)
						{
							break;
						}
					}
				}
				// The columns axis is walked the same way, and its names are appended after any
				// row names.
				if (dataCell.getCalculationDirection() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection.DEFAULT || dataCell.getCalculationDirection() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection.COLUMNS_AXIS)
				{
					global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList characteristics2 = queryView.getAxis(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).getCharacteristics();
					for (int i = ((global::java.util.List) characteristics2).size() - 1; i >= 0; i += -1)
					{
						if (((global::java.util.List) characteristics2).get(i) is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic)
						{
							global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic iNAQvCharacteristic = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic) (object) ((global::java.util.List) characteristics2).get(i);
							iJsonArray.put(((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)iNAQvCharacteristic).getName());
							if (iNAQvCharacteristic.getResultVisibility() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)
							{
								continue;
							}
							break;
						}
						if (((global::java.util.List) characteristics2).get(i) is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure)
						{
							break;
						}
					}
				}
				// The key is written even when both walks found nothing, in which case it holds an
				// empty array.
				json.put("PostAggregationDimensions", iJsonArray);
				if (dataCell.getDetailCalculation() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.RANK)
				{
					// RANK is sent as "RANK_DENSE"; RANK_OLYMPIC keeps its own name.
					json.put("PostAggregation", "RANK_DENSE");
				}
				else if (dataCell.getDetailCalculation() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.RANK_OLYMPIC)
				{
					json.put("PostAggregation", "RANK_OLYMPIC");
				}
			}
		}
		
		// Adds exception-aggregation fields only when the data cell supports exception
		// aggregation, has a mode set, and lists at least one characteristic. DEVIATION is written
		// as "STANDARD_DEVIATION"; every other mode is written under its own name. The
		// characteristic names are written in the data cell's order.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 41, 109, 159, 8, 127, 12, 109, 134, 108, 101, 109, 14, 200, 141 })]
		private void addExceptionAggregationInformation(global::dramevel.ip.bi.bics.json.api.IJsonObject json, global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember structureMember)
		{
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvDataCell dataCell = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)this).getQueryView().getDataCell(structureMember);
			// The checks run in this order, so the mode is read only when exception aggregation is
			// supported.
			if (dataCell.supportsExceptionAggregation() && dataCell.getExceptionAggregationMode() != null && ((global::java.util.List) dataCell.getExceptionAggregationCharacteristics()).size() > 0)
			{
				// The mode is compared with Equals, and only DEVIATION is renamed.
				string aggregationMode = (!dataCell.getExceptionAggregationMode().Equals(((object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.DEVIATION)))?dataCell.getExceptionAggregationMode().getName():"STANDARD_DEVIATION";
				json.put("ExceptionAggregation", aggregationMode);
				global::dramevel.ip.bi.bics.json.api.IJsonArray iJsonArray = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
				global::java.util.Iterator iterator = ((global::java.util.List) dataCell.getExceptionAggregationCharacteristics()).iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic iProviderQvCharacteristic = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic) (object) iterator.next();
					iJsonArray.put(iProviderQvCharacteristic.getName());
				}
				json.put("ExceptionAggregationDimensions", iJsonArray);
			}
		}
		
		// Returns the hierarchy list itself, the same list setHierarchy checks membership against.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvStructureHierarchy;>;")]
		public virtual global::java.util.List getMdHierarchies()
		{
			return this.mdHierarchies;
		}
		
		// True exactly when the hierarchy field is non-null.
		public virtual bool isHierarchyAssigned()
		{
			if (this.hierarchy != null)
			{
				return true;
			}
			return false;
		}
		
		// Returns the active hierarchy, or null when none is set.
		public override global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy getHierarchy()
		{
			return this.hierarchy;
		}
		
		// A structure offers no result set sorting, so this returns null.
		public override global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting getResultSetSorting()
		{
			return null;
		}
		
		// Returns the SELECTION-mode capabilities built in the constructor.
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getSelectionStateCapabilities()
		{
			return this.SELECTION_STATE_CAPABILITIES;
		}
		
		// Each call returns a new restriction bound to this structure. Creating a restriction does
		// not add it to getRestrictions.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(730)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.restriction.INAQvRestriction createRestriction(){
			return new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.restriction.INAQvRestriction(this);
		}
		
		// Returns the MEMBERACCESS-mode capabilities built in the constructor.
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			return this.MEMBER_ACCESS_SELECTION_CAPABILITIES;
		}
		
		// The escaping patterns and the list of formula value types are built once and shared by
		// all instances.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 120, 101, 143, 207, 207 })]
		static INAQvStructure()
		{
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic.ue();
			// This set includes the asterisk, so escaping with it makes the asterisk literal.
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure.SPECIAL_REGEX_CHARS = global::java.util.regex.Pattern.compile("[{}()\\[\\].*+?^$\\\\|]");
			// This set is the same as the one above without the asterisk.
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure.SPECIAL_REGEX_CHARS_PATTERN = global::java.util.regex.Pattern.compile("[{}()\\[\\].+?^$\\\\|]");
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure.formulaValueTypes = global::java.util.Collections.singletonList(((object) global::dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE));
		}
		
		// Sets up capabilities only. Members, hierarchies and display folders stay unset, so
		// getMembers returns null on an instance built this way.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 77, 233, 54, 235, 75, 145, 111, 111 })]
		protected internal INAQvStructure(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selector)
			: base(selector)
		{
			// Like every structure, this one supports drill down.
			this.RESULTSET_ACCESS_MODES_NOT_SUPPORTED = "ResultSetAccessModes not supported for Structures";
			this.capabilities.add(((object) global::dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.DRILL_DOWN));
			this.MEMBER_ACCESS_SELECTION_CAPABILITIES = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAStructureSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.CapabilityMode.MEMBERACCESS);
			this.SELECTION_STATE_CAPABILITIES = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAStructureSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.CapabilityMode.SELECTION);
		}
		
		// Builds the structure from its dimension JSON. The order matters: hierarchies must exist
		// before the default hierarchy can be looked up and activated, and members are loaded
		// after that. The selection capabilities are assigned last.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 90, 234, 41, 235, 88, 113, 113, 113, 113, 112, 151, 103, 111, 143 })]
		public INAQvStructure(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selector, global::dramevel.ip.bi.bics.json.api.IJsonObject customDimensionJSON)
			: base(selector, customDimensionJSON)
		{
			this.RESULTSET_ACCESS_MODES_NOT_SUPPORTED = "ResultSetAccessModes not supported for Structures";
			this.capabilities.add(((object) global::dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.DRILL_DOWN));
			// "Name" and "Description" are read with getString; whether missing keys throw depends
			// on the JSON library.
			this.inaName = customDimensionJSON.getString("Name");
			this.text = customDimensionJSON.getString("Description");
			// createHierarchies has to run before setHierarchy, because setHierarchy only accepts
			// hierarchies already in mdHierarchies.
			this.createHierarchies(customDimensionJSON.getJSONArray("Hierarchies"));
			// A default hierarchy name that matches no hierarchy gives null, and setHierarchy
			// ignores it.
			if (customDimensionJSON.has("DefaultHierarchy"))
			{
				this.setHierarchy(this.getMdHierarchy(customDimensionJSON.getString("DefaultHierarchy")));
			}
			// initializeMembers runs after the hierarchy is set.
			this.initializeMembers(customDimensionJSON);
			this.MEMBER_ACCESS_SELECTION_CAPABILITIES = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAStructureSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.CapabilityMode.MEMBERACCESS);
			this.SELECTION_STATE_CAPABILITIES = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAStructureSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.CapabilityMode.SELECTION);
		}
		
		// Structure members are identified by string keys.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(168)]
		public override global::dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
		{
			return global::dramevel.ip.bi.@base.application.@base.ValueType.STRING;
		}
		
		// Every structure member has a text, which the text-presentation filters compare against.
		public override bool haveMembersText()
		{
			return true;
		}
		
		public override string getInaName()
		{
			return this.inaName;
		}
		
		// A structure has no base characteristic, so this returns null.
		public override global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic getBaseMdCharacteristic()
		{
			return null;
		}

		public override bool isSharedCharacteristic()
		{
			return false;
		}
		
		// Reports that the structure holds key figures.
		public virtual bool containsKeyfigures()
		{
			return true;
		}
		
		public override bool isStructure()
		{
			return true;
		}
		
		// Caps the number of members returned. A limit of zero or less, or one at least as large
		// as the list, returns the full list. Otherwise the result is a subList view that reflects
		// changes to the underlying member list. For example, a limit of 2 on five members gives
		// the first two.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 161, 120, 137 })]
		public override global::java.util.List getMembers(int maxMembers)
		{
			if (maxMembers <= 0 || maxMembers >= this.members.size())
			{
				return this.getMembers();
			}
			return this.members.subList(0, maxMembers);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 68, 104, 115, 139 })]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;")]
		public override global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers)
		{
			// The selection is resolved first, and the limit then keeps the leading members in the
			// order that resolution produced.
			global::java.util.List members = this.getMembers(selection);
			if (maxMembers > 0 && maxMembers < members.size())
			{
				return members.subList(0, maxMembers);
			}
			return members;
		}
		
		// Space-restricted searches are not supported on structures and always throw.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(447)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		public override global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection, int maxMembers)
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		// The overload without a limit also always throws.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(452)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		public override global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection)
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		// Looks a member up by name in the cache. For a blended structure, a cache miss falls back
		// to a scan that compares getName(false) for each member, so a member can be found by its
		// unqualified name. Otherwise the result is null when the name is unknown.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 87, 114, 177, 125, 114, 2, 232, 70 })]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getMember(string name)
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember iProviderInfoObjectMember = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember) (object) this.getMemberCache().get(((object) name));
			// The scan runs only on a miss and only when the structure is blended.
			if (iProviderInfoObjectMember == null && this.isBlended())
			{
				global::java.util.Iterator iterator = this.getMembers().iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember iNAQvStructureMember = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember) (object) iterator.next();
					if (global::java.lang.String.instancehelper_equals(iNAQvStructureMember.getName(false), ((object) name)))
					{
						return iNAQvStructureMember;
					}
				}
			}
			return iProviderInfoObjectMember;
		}
		
		// Maps each name to its cached member, in the order of the names. An unknown name yields a
		// null entry, so the result has the same size as the input.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 102, 102, 120, 56, 168 })]
		public override global::java.util.List getMembers(global::java.util.List names)
		{
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			global::java.util.Iterator iterator = names.iterator();
			while (iterator.hasNext())
			{
				string name = (string) (object) iterator.next();
				arrayList.add(((object) (global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)(object)this.getMemberCache().get(((object) name))));
			}
			return arrayList;
		}
		
		// Resolves the component list stored for this structure in the query view's selection
		// state. When none exists, getMembers(null) returns all members.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Collection<+Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 113, 108, 108, 114 })]
		public virtual global::java.util.Collection getMembersInSelectionState()
		{
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection selectionState = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)this).getQueryView().getSelectionState();
			global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList components = selectionState.getCartesianProduct().getComponents();
			// The lookup uses the fixed external name returned by getName as the key.
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList iNAComponentList = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList) ((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList) components).get(this.getName());
			return this.getMembers((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent) iNAComponentList);
		}
		
		// Returns the component list for this structure from the selection state, creating it and
		// adding it to the cartesian product components on first access, so later lookups find the
		// same instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 125, 108, 108, 114, 102, 109, 136 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList getSelectionState()
		{
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection selectionState = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)this).getQueryView().getSelectionState();
			global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList components = selectionState.getCartesianProduct().getComponents();
			// As in getMembersInSelectionState, the lookup is keyed by getName.
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList iNAComponentList = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList) components.get(this.getName());
			if (iNAComponentList == null)
			{
				iNAComponentList = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList(((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject)(object)this).getSessionAnchor(), this);
				components.add(((object) iNAComponentList));
			}
			return iNAComponentList;
		}
		
		// Result visibility cannot be changed on a structure; the call returns false and leaves
		// the state unchanged.
		public override bool setResultVisibility(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility resultVisibility)
		{
			return false;
		}
		
		public virtual bool supportsNewRestrictions()
		{
			return true;
		}
		
		public virtual bool supportsNewFormulas()
		{
			return true;
		}
		
		// Structures do not offer the special members the base class can supply.
		protected internal override bool supportsSpecialMembers()
		{
			return false;
		}
		
		// Returns the shared list, which holds only DOUBLE.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/base/ValueType;>;")]
		public virtual global::java.util.List getFormulaValueTypes()
		{
			return global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure.formulaValueTypes;
		}
		
		// The operators come from the formula capabilities, which are created on the first call.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$FormulaOperator;>;")]
		[global::IKVM.Attributes.LineNumberTable(537)]
		public virtual global::java.util.List getFormulaOperators()
		{
			return this.getFormulaCapabilities().getSupportedOperators();
		}
		
		// No formula variables are offered; each call returns the shared empty list.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(549)]
		public virtual global::java.util.List getFormulaVariables()
		{
			return global::java.util.Collections.emptyList();
		}
		
		// Each call creates a new formula bound to this structure. It becomes a member only after
		// it is added to getFormulaMembers.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(554)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormula createFormula()
		{
			return new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula.INAQvFormula(this);
		}
		
		// Creates the formula list on first access. This object is registered for LIST_CHANGED and
		// object-state events on it, so later additions and removals reach onEvent and update the
		// member list through updateMembersForType.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/formula/INAQvFormula;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 189, 107, 113, 113, 140 })]
		public virtual global::java.util.List getFormulaMembers()
		{
			if (this.activeFormulas == null)
			{
				this.activeFormulas = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject)(object)this).getSessionAnchor());
				((global::dramevel.ip.bi.@base.@event.IEventSource)this.activeFormulas).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, ((global::dramevel.ip.bi.@base.@event.IEventListener) this));
				((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)this.activeFormulas).registerListObjectStateChangedListener(this);
			}
			return this.activeFormulas;
		}
		
		// Typed input for structure members is read as text, not as a key.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(569)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getMemberPresentationForInputString()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT;
		}
		
		// A change to the formula or restriction list first brings the members of that type up to
		// date. Every event, including one from either list, is then forwarded to the query view.
		// The source is matched by object identity.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 204, 103, 119, 113, 124, 145, 108 })]
		public override void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			object sourceObject = @event.getSourceObject();
			// The null check keeps a null event source from matching a list that has not been
			// created yet.
			if (((object) sourceObject) == ((object) this.activeFormulas) && this.activeFormulas != null)
			{
				this.updateMembersForType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FORMULA, this.activeFormulas);
			}
			else if (((object) sourceObject) == ((object) this.restrictions) && this.restrictions != null)
			{
				this.updateMembersForType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESTRICTION, this.restrictions);
			}
			((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)(object)this).getQueryView().onEvent(@event);
		}
		
		// Empties the formula and restriction lists if they exist. Lists that were never created
		// stay uncreated.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 217, 107, 139, 107, 171 })]
		public virtual void resetForInitializationAfterVariableSubmit()
		{
			if (this.activeFormulas != null)
			{
				((global::dramevel.ip.bi.@base.application.@base.IModifiableList)this.activeFormulas).clear();
			}
			if (this.restrictions != null)
			{
				((global::dramevel.ip.bi.@base.application.@base.IModifiableList)this.restrictions).clear();
			}
		}
		
		// Creates the restriction list on first access, with the same event wiring as the formula
		// list, so that changes update the RESTRICTION members.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/restriction/IProviderQvRestriction;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 109, 107, 113, 113, 140 })]
		public virtual global::dramevel.ip.bi.@base.application.@base.IModifiableList getRestrictions()
		{
			if (this.restrictions == null)
			{
				this.restrictions = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject)(object)this).getSessionAnchor());
				((global::dramevel.ip.bi.@base.@event.IEventSource)this.restrictions).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, ((global::dramevel.ip.bi.@base.@event.IEventListener) this));
				((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)this.restrictions).registerListObjectStateChangedListener(this);
			}
			return this.restrictions;
		}
		
		// A characteristic gets new restricted-key-figure capabilities on each call. Any other
		// info object gets the shared empty capabilities instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 119, 107, 147 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject)
		{
			if ((object) infoObject is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic)
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.restriction.INAQvRestrictedKeyFigureSelectionCapabilities.cgq();
				return new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.restriction.INAQvRestrictedKeyFigureSelectionCapabilities((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic) (object) infoObject);
			}
			return global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAEmptySelectionCapabilities.INSTANCE;
		}
		
		// Moves a cache entry from the old name to the new name, but only when the old name
		// currently maps to this exact member object. Otherwise the cache is left unchanged, and
		// an existing entry under the new name is overwritten when the move does happen.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 126, 127, 4, 109, 142 })]
		public virtual void updateMemberCache(string oldName, string newName, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member)
		{
			// The identity check makes sure that renaming one member never takes another member's
			// cache slot.
			if (this.getMemberCache().containsKey(((object) oldName)) && ((object) this.getMemberCache().get(((object) oldName))) == ((object) member))
			{
				this.getMemberCache().remove(((object) oldName));
				this.getMemberCache().put(((object) newName), ((object) member));
			}
		}
		
		// Stores the blended structure without further checks; passing null clears it.
		public virtual void setBlendedStructure(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INAQvBlendedStructure blendedStructure)
		{
			this.blendedStructure = blendedStructure;
		}
		
		// Creates the member-access sorting on first call and subscribes to its state changes. The
		// sorting type is fixed when it is created: HIERARCHY if a hierarchy is assigned and
		// active at that moment, otherwise MEMBERS. Assigning a hierarchy later does not change an
		// existing sorting's type.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 163, 107, 127, 12, 119, 145 })]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting getMemberAccessSorting()
		{
			if (this.memberAccessSorting == null)
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type type = (!this.isHierarchyAssigned() || !this.getHierarchy().isActive())?global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS:global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY;
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvSorting.isw();
				this.memberAccessSorting = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvSorting(this, type, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
				this.memberAccessSorting.registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, ((global::dramevel.ip.bi.@base.@event.IEventListener) this));
			}
			return this.memberAccessSorting;
		}
		
		// The version and due date are ignored, and the lookup is by name only.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(800)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy getMdHierarchy(string name, string version, global::java.util.Date dueDate)
		{
			return this.getMdHierarchy(name);
		}
		
		// Reports that an active hierarchy is not mandatory.
		public virtual bool isActiveHierarchyMandatory()
		{
			return false;
		}
		
		// Returns null, because structure hierarchies have no due date here.
		public virtual global::java.util.Date getHierarchyDueDate()
		{
			return null;
		}
		
		// Does nothing, because this class keeps no due date.
		public virtual void setHierarchyDueDate(global::java.util.Date dueDate)
		{
		}
		
		public virtual bool isTechnicalNodeType()
		{
			return false;
		}
		
		// Inserts the restriction into the member list at the given index, shifting later members
		// along. Unlike addMemberToCache, this does not touch the name cache or the hierarchy root
		// nodes, and an index outside 0 to size makes the list throw.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 221, 109 })]
		public virtual void addMember(int newIndex, global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.restriction.INAQvRestriction inaQvRestriction)
		{
            members.add(newIndex, (object)inaQvRestriction);
		}
		
		public virtual bool supportsDisplayFolders()
		{
			return true;
		}
		
		// Returns the folders built during initializeMembers, or null if they were never built.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;>;")]
		public virtual global::java.util.List getRootDisplayFolders()
		{
			return this.rootDisplayFolders;
		}
		
		public override bool supportsResultSetAccessModes()
		{
			return false;
		}
		
		// Result set access modes are not supported on structures, so this always throws.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(867)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvResultSetAccessMode;>;")]
		public override global::java.util.List getResultSetAccessModes()
		{
			throw new global::java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for Structures");
		}
		
		// Always throws, like the other access-mode methods.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(872)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode getDefaultResultSetAccessMode()
		{
			throw new global::java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for Structures");
		}
		
		// Always throws.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(877)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode getResultSetAccessMode()
		{
			throw new global::java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for Structures");
		}
		
		// Always throws, and no mode is stored.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(882)]
		public override void setResultSetAccessMode(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode mode)
		{
			throw new global::java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for Structures");
		}
		
		// Forwards to getResultSetSorting, so it returns null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getResultSetSorting", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting __n9030530e0e9c40149e25642e()
		{
			return this.getResultSetSorting();
		}

        // Forwards to getSelectionStateCapabilities.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.NameSig("getSelectionStateCapabilities", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities;")]
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities __ne00ba8742c057650edad1d9b()
		{
			return this.getSelectionStateCapabilities();
		}

        // Forwards to createRestriction, so each call gives a new restriction.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[IKVM.Attributes.NameSig("createRestriction", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction;")]
		[IKVM.Attributes.LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction __ne3457040d34d54118feb0fad()
		{
			return this.createRestriction();
		}
		
		// Forwards to getMemberAccessSelectionCapabilities.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.NameSig("getMemberAccessSelectionCapabilities", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities;")]
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities __nabc133dee23973bfe43a6e7b()
		{
			return this.getMemberAccessSelectionCapabilities();
		}
		
		// Forwards to getHierarchy and returns the active hierarchy under the selector interface
		// type.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[IKVM.Attributes.NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy __ne23368ef237622a8f58a7d22()
		{
			return this.getHierarchy();
		}

        // Returns the active hierarchy under the query-view hierarchy type.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[IKVM.Attributes.NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy getQvHierarchyBridge()
		{
			return this.getHierarchy();
		}

        // Forwards to the name-only hierarchy lookup.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.NameSig("getMdHierarchy", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy;")]
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy __n2f557a37e22c3c678f962716(string s)
		{
			return this.getMdHierarchy(s);
		}
		
		// The interface call goes through the forwarding method above and ends at
		// getResultSetSorting.
		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic.getResultSetSorting()
		{
			return this.__n9030530e0e9c40149e25642e();
		}

		[IKVM.Attributes.HideFromJava]
		global::java.util.List dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport.getResultSetPresentations()
		{
			return this.__nce2bcecfae180c39b663785d();
		}
		
		// The interface call ends at createRestriction through the forwarding method.
		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport.createRestriction()
		{
			return this.__ne3457040d34d54118feb0fad();
		}

		// The interface call ends at getHierarchy through the forwarding method.
		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport.getHierarchy()
		{
			return this.__ne23368ef237622a8f58a7d22();
		}

		// The interface call ends at getMdHierarchy(string) through the forwarding method.
		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport.getMdHierarchy(string a)
		{
			return this.__n2f557a37e22c3c678f962716(a);
		}
		
		// Both hierarchy interfaces route to the same forwarding method, so both return the same
		// active hierarchy.
		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType.getHierarchy()
		{
			return this.__ne23368ef237622a8f58a7d22();
		}
	}
}
