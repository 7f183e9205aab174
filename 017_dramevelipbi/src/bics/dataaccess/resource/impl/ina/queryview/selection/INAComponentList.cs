/*
 * Keeps the selection components of one info object in a modifiable list, and converts them to and
 * from a JSON filter structure. parseJson fills the list with ranges read from a SetOperand object
 * and records the hierarchy it names. getJSONObject splits the ranges into key, text and attribute
 * groups, builds a SetOperand for each group, and joins them with Or and And operators. The info
 * object and the hierarchy override (useLocalHierarchy, hierarchyName) are shared state that
 * decides the FieldName and Hierarchy entries written out. validate, cloneForCharacteristic and
 * the member-name helpers all walk the same list, which getComponents returns as itself.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.util;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentListExt", "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentValidation", "dramevel.ip.bi.base.application.base.IObject" })]
	[Signature("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INAComponent;>;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponentListExt;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponentValidation;Lcom/sap/ip/bi/base/application/base/IObject;")]
	public class INAComponentList : dramevel.ip.bi.@base.application.@base.impl.ModifiableList, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentListExt, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentValidation, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, java.util.Collection, java.util.List
	{
		// Returned as-is by isSingleMemberSelection when nodes are not allowed; the shown code
		// only ever assigns it DEFAULT.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.util.TriStateBool singleMemberSelection;

		// Hierarchy name that overrides the info object's own hierarchy, but only while
		// useLocalHierarchy is true; a null name with the flag set turns hierarchy filtering off.
		private string hierarchyName;

		// When false, filters take the hierarchy name from the info object; when true, from
		// hierarchyName, as set by useSpecificHierarchy.
		private bool useLocalHierarchy;

		// The characteristic or attribute that owns this selection; it supplies names, field
		// attributes, hierarchy data and the message manager.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INAInfoObject infoObject;

		[LineNumberTable(new byte[]
		{
			159, 186, 232, 57, 139, 135, 199, 104,
			108, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public INAComponentList(dramevel.ip.bi.@base.service.session.ISessionAnchor application, INAInfoObject infoObject)
		{
			// A new list has no hierarchy override, so filters follow the info object's current
			// hierarchy until useSpecificHierarchy is called.
			this.singleMemberSelection = dramevel.ip.bi.util.TriStateBool.DEFAULT;
			this.hierarchyName = null;
			this.useLocalHierarchy = false;
			this.setup(application, 0);
			// The list registers itself for STATE_CHANGED events on its own base list.
			base.registerEventListener(EventTypes.STATE_CHANGED, this);
			this.infoObject = infoObject;
		}

		// Switches to a local hierarchy. A non-null name replaces the info object's hierarchy in
		// the Hierarchy entry. Null disables hierarchical filtering in getJSONObject: no Hierarchy
		// entry is written, and hierarchy-based field names are skipped in most cases.
		public virtual void useSpecificHierarchy(string hierarchyName)
		{
			this.hierarchyName = hierarchyName;
			this.useLocalHierarchy = true;
		}

		// Returns this list itself, not a copy, so adding to the result changes this selection;
		// cloneForCharacteristic relies on that.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INAComponent;>;")]
		public virtual java.util.List getComponents()
		{
			return this;
		}

		public virtual IProviderInfoObject getInfoObject()
		{
			return this.infoObject;
		}

		// Joins the member names of every component in list order; duplicates across components
		// are kept.
		[LineNumberTable(new byte[]
		{
			160, 244, 102, 125, 45, 168
		})]
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getMemberNames()
		{
			java.util.List list = new java.util.ArrayList();
			java.util.Iterator iterator = this.getComponents().iterator();
			while (iterator.hasNext())
			{
				INAComponent iNAComponent = (INAComponent)iterator.next();
				list.addAll(iNAComponent.getMemberNames());
			}
			return list;
		}

		// Collects the member names referenced by the Elements array so that the info object can
		// load them in one batch. The temporary ranges only fill the name list and are not added
		// to this selection.
		[LineNumberTable(new byte[]
		{
			160, 230, 102, 108, 103, 109, 109, 233,
			61, 237, 69, 139, 141
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void prepareForSelectionMemberAccess(IJsonObject json)
		{
			java.util.List list = new java.util.ArrayList();
			dramevel.ip.bi.bics.json.api.IJsonArray jSONArray = json.getJSONArray("Elements");
			for (int i = 0; i < jSONArray.length(); i++)
			{
				IJsonObject jsonObject = (IJsonObject)jSONArray.get(i);
				INARange iNARange = new INARange(this.infoObject);
				iNARange.prepareForSelectionMemberAccess(jsonObject, list);
			}
			// getMembers is skipped when no element referenced a member.
			if (!list.isEmpty())
			{
				this.infoObject.getMembers(list);
			}
		}

		// Replaces the hierarchy setting and appends one INARange per entry of Elements;
		// components already in the list are kept. The info object must be set, and FieldName must
		// contain its name as a substring, so for an object named X a field X_TEXT passes as well
		// as X.
		[LineNumberTable(new byte[]
		{
			160, 203, 107, 144, 108, 127, 7, 144,
			98, 112, 109, 120, 173, 135, 109, 104,
			112, 109, 106, 233, 60, 241, 70
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void parseJson(IJsonObject setoperandJSON)
		{
			if (this.infoObject == null)
			{
				throw new java.lang.UnsupportedOperationException("Info Object must be set first");
			}
			string fieldName = setoperandJSON.getString("FieldName");
			if (!fieldName.Contains(this.infoObject.getName()))
			{
				throw new java.lang.UnsupportedOperationException("JSON data contains information from a wrong info object");
			}
			// When Hierarchy or its Name is absent, selectedHierarchy stays null, and
			// useSpecificHierarchy(null) then disables hierarchical filtering for later
			// getJSONObject calls.
			string selectedHierarchy = null;
			IJsonObject hierarchyJson;
			if (setoperandJSON.has("Hierarchy"))
			{
				hierarchyJson = setoperandJSON.getJSONObject("Hierarchy");
				if (hierarchyJson != null && hierarchyJson.has("Name"))
				{
					selectedHierarchy = hierarchyJson.getString("Name");
				}
			}
			this.useSpecificHierarchy(selectedHierarchy);
			dramevel.ip.bi.bics.json.api.IJsonArray jSONArray = setoperandJSON.getJSONArray("Elements");
			for (int i = 0; i < jSONArray.length(); i++)
			{
				IJsonObject jsonObject = (IJsonObject)jSONArray.get(i);
				INARange iNARange = new INARange(this.infoObject);
				// Each range receives the same hierarchy name, so all parsed elements are read
				// against one hierarchy.
				iNARange.parseJson(jsonObject, selectedHierarchy);
				this.@add(iNARange);
			}
		}

		// An empty list is valid only when acceptEmptyComponent is true. Null entries are skipped.
		// Because && short-circuits, once one component fails the later components are not
		// validated, and they raise no messages.
		[LineNumberTable(new byte[]
		{
			159, 50, 166, 98, 107, 130, 135, 101,
			109, 103, 251, 61, 232, 70
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool validate(bool acceptEmptyComponent, bool raiseMessages)
		{
			int acceptEmpty = acceptEmptyComponent ? 1 : 0;
			int raise = raiseMessages ? 1 : 0;
			int valid = 1;
			if (this.size() == 0)
			{
				return acceptEmpty != 0;
			}
			java.util.Iterator iterator = this.unmodifiableIterator();
			while (iterator.hasNext())
			{
				INAComponent iNAComponent = (INAComponent)iterator.next();
				if (iNAComponent != null)
				{
					valid = ((valid != 0) && iNAComponent.validate(raise != 0)) ? 1 : 0;
				}
			}
			return valid != 0;
		}

		// Builds the full filter. Key ranges and text ranges of the info object each become a
		// SetOperand, and the two are joined by Or when both exist. For a characteristic, each
		// attribute with ranges here adds its own filter, and all of these go under one And.
		// Example: two attribute filters plus a key filter give And with three SubSelections.
		// Returns null when nothing applies.
		[LineNumberTable(new byte[]
		{
			159, 102, 163, 143, 175, 174, 112, 114,
			135, 104, 112, 106, 109, 105, 106, 240,
			58, 241, 73, 141, 102, 137, 103, 103,
			114, 111, 111, 163
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IJsonObject getJSONObject(bool selectHierachyNodeChildren)
		{
			int selectChildren = selectHierachyNodeChildren ? 1 : 0;
			IJsonObject keyFilter = this.getJSONObject(this.getKeyComponents(), false, selectChildren != 0);
			IJsonObject textFilter = this.getJSONObject(this.getTextComponents(), true, selectChildren != 0);
			IJsonObject combinedJSONFilter = this.getCombinedJSONFilter("Or", keyFilter, textFilter);
			// Attribute ranges are left out of the key and text groups because those groups keep
			// only ranges whose info object is this one; this loop is where attribute ranges reach
			// the output.
			if (this.infoObject is INAQvCharacteristic)
			{
				java.util.List attributes = ((INAQvCharacteristic)this.infoObject).getAttributes();
				dramevel.ip.bi.bics.json.api.IJsonArray jsonArray = JsonService.newJsonArray();
				for (int i = 0; i < attributes.size(); i++)
				{
					INAQvAttribute iNAQvAttribute = (INAQvAttribute)attributes.get(i);
					java.util.List attributeComponents = this.getAttributeComponents(iNAQvAttribute);
					if (attributeComponents.size() > 0)
					{
						// Each attribute builds its own list, so the FieldName and Hierarchy
						// entries follow the attribute's rules rather than this list's.
						INAComponentList iNAComponentList = iNAQvAttribute.createSelectionComponentList();
						iNAComponentList.addAll(attributeComponents);
						jsonArray.put(iNAComponentList.getJSONObject(selectChildren != 0));
					}
				}
				if (jsonArray.length() > 0)
				{
					// With attribute filters present, the key/text filter is appended as the last
					// And operand; when it is null, only the attribute filters are joined.
					if (combinedJSONFilter != null)
					{
						jsonArray.put(combinedJSONFilter);
					}
					IJsonObject result = JsonService.newJsonObject();
					IJsonObject operatorJson = JsonService.newJsonObject();
					operatorJson.put("Code", "And");
					operatorJson.put("SubSelections", jsonArray);
					result.put("Operator", operatorJson);
					return result;
				}
			}
			return combinedJSONFilter;
		}

		// Builds a list for another characteristic through that characteristic's factory and adds
		// a clone of each non-null component. The hierarchy override of this list is not copied;
		// the new list keeps whatever its factory sets.
		[LineNumberTable(new byte[]
		{
			86, 103, 103, 103, 121, 103, 133, 239,
			60, 232, 70
		})]
		[Throws(new string[] { "java.lang.CloneNotSupportedException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual INAComponentList cloneForCharacteristic(INAInfoObject newCharacteristic)
		{
			INAComponentList iNAComponentList = newCharacteristic.createSelectionComponentList();
			java.util.List components = iNAComponentList.getComponents();
			java.util.List ownComponents = this.getComponents();
			java.util.Iterator iterator = ownComponents.iterator();
			while (iterator.hasNext())
			{
				INAComponent iNAComponent = (INAComponent)iterator.next();
				if (iNAComponent != null)
				{
					components.add(iNAComponent.cloneForCharacteristic(newCharacteristic));
				}
			}
			return iNAComponentList;
		}

		// Selects the ranges of this list's own info object that have no text members; other
		// component types and attribute ranges are omitted.
		[LineNumberTable(new byte[]
		{
			19, 102, 120, 127, 18, 8, 232, 69
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INAComponent;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private java.util.List getKeyComponents()
		{
			java.util.List list = new java.util.ArrayList();
			java.util.Iterator iterator = this.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent iNAComponent = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent)iterator.next();
				if (iNAComponent is INARange && ((INARange)iNAComponent).getInfoObject() == this.infoObject && !((INARange)iNAComponent).hasTextMembers())
				{
					list.add(iNAComponent);
				}
			}
			return list;
		}

		// Builds one SetOperand from a list of ranges. The cast to INARange holds because both
		// callers pass only INARange instances. Returns null for a null or empty list. Otherwise
		// it writes the Elements array, an optional ConvertToFlatSelection flag, a FieldName
		// chosen by the rules below, and an optional Hierarchy entry.
		[LineNumberTable(new byte[]
		{
			159, 87, 102, 113, 162, 103, 126, 103,
			135, 135, 123, 105, 113, 127, 30, 133,
			112, 241, 57, 236, 74, 111, 118, 142,
			102, 114, 125, 197, 152, 133, 127, 63,
			125, 127, 9, 125, 223, 2, 125, 197,
			248, 71, 114, 103, 255, 3, 69, 143,
			111
		})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INAComponent;>;ZZ)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject getJSONObject(java.util.List keyComponentList, bool textComponents, bool selectHierarchyNodeChildren)
		{
			int selectChildren = selectHierarchyNodeChildren ? 1 : 0;
			int forTexts = textComponents ? 1 : 0;
			if (keyComponentList == null || keyComponentList.size() == 0)
			{
				return null;
			}
			java.util.ArrayList components = new java.util.ArrayList(keyComponentList);
			// Hierarchy is disabled only in the state left by useSpecificHierarchy(null), for
			// example after parseJson read JSON without a hierarchy name.
			int hierarchyDisabled = (this.useLocalHierarchy && this.hierarchyName == null) ? 1 : 0;
			IJsonObject result = JsonService.newJsonObject();
			IJsonObject setOperand = JsonService.newJsonObject();
			dramevel.ip.bi.bics.json.api.IJsonArray jsonArray = JsonService.newJsonArray();
			java.util.Iterator iterator = ((java.util.List)components).iterator();
			while (iterator.hasNext())
			{
				INAComponent iNAComponent = (INAComponent)iterator.next();
				INARange iNARange = (INARange)iNAComponent;
				// A range with an UNDEFINED operator is left out of Elements and raises a warning
				// naming the info object instead. Elements can therefore be empty while the
				// SetOperand is still returned.
				if (iNARange.getOperator() == Selection.RangeOperator.UNDEFINED)
				{
					((IMessageProducer)((BaseService)this.infoObject.getQueryView()).getMessageManagerBase()).addMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(INAQueryView).TypeHandle), "getmembers_invalid_range_selection", new object[]
					{
						this.infoObject.getName()
					});
				}
				else
				{
					// Any special member selection for the range is put into the array before the
					// range's own element.
					INASelectionUtils.addSpecialMemberSelectionIfApplicable(this.infoObject, iNARange, jsonArray);
					jsonArray.put(iNARange.getJSONObject(selectChildren != 0, hierarchyDisabled != 0));
				}
			}
			setOperand.put("Elements", jsonArray);
			// Only the first component decides the flag; the early return guarantees that a first
			// component exists.
			if (((INAComponent)((java.util.List)components).get(0)).useConvertToFlatSelection())
			{
				setOperand.put("ConvertToFlatSelection", true);
			}
			// Text ranges filter on the hierarchy text field when the filter is hierarchical and
			// not disabled, and on the text attribute otherwise.
			if (forTexts != 0)
			{
				if (this.useHierarchicalFilter(components) && hierarchyDisabled == 0)
				{
					setOperand.put("FieldName", ((INAQvHierarchyCharacteristic)this.infoObject).getHierarchyText());
				}
				else
				{
					setOperand.put("FieldName", this.infoObject.getTextAttribute());
				}
			}
			else if (!((INAQvAbstractCharacteristic)this.infoObject).isVariableCharacteristic() && ((java.util.List)components).size() == 1 && ((java.util.List)components).get(0) != null && ((INARange)((java.util.List)components).get(0)).getLow().getInfoObject() is INAVariableCharacteristic && this.useHierarchicalFilter(components))
			{
				setOperand.put("FieldName", ((INAQvAbstractCharacteristic)this.infoObject).getHierarchyKey());
			}
			else if ((selectChildren != 0 || this.isInVariableDefaultInitialization()) && this.useHierarchicalFilter(components) && hierarchyDisabled == 0)
			{
				setOperand.put("FieldName", ((INAQvAbstractCharacteristic)this.infoObject).getHierarchyKey());
			}
			else if (selectChildren == 0 && INAQvHierarchy.hasHierarchy(this.infoObject) && hierarchyDisabled == 0)
			{
				setOperand.put("FieldName", ((INAQvAbstractCharacteristic)this.infoObject).getHierarchyDisplayKey());
			}
			else
			{
				setOperand.put("FieldName", this.infoObject.getKeyAttribute());
			}
			// The Hierarchy name comes from the local override when useLocalHierarchy is set, and
			// from the info object's current hierarchy otherwise.
			if (this.useHierarchicalFilter(components) && hierarchyDisabled == 0)
			{
				IJsonObject hierarchyJson = JsonService.newJsonObject();
				hierarchyJson.put("Name", this.useLocalHierarchy ? this.hierarchyName : ((IProviderHierarchySupport)this.infoObject).getHierarchy().getName());
				setOperand.put("Hierarchy", hierarchyJson);
			}
			result.put("SetOperand", setOperand);
			return result;
		}

		// Counterpart of getKeyComponents: keeps only the own info object's ranges that do have
		// text members, so every range falls into exactly one of the two groups.
		[LineNumberTable(new byte[]
		{
			29, 102, 120, 127, 18, 8, 232, 69
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INAComponent;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private java.util.List getTextComponents()
		{
			java.util.List list = new java.util.ArrayList();
			java.util.Iterator iterator = this.iterator();
			while (iterator.hasNext())
			{
				INAComponent iNAComponent = (INAComponent)iterator.next();
				if (iNAComponent is INARange && ((INARange)iNAComponent).getInfoObject() == this.infoObject && ((INARange)iNAComponent).hasTextMembers())
				{
					list.add(iNAComponent);
				}
			}
			return list;
		}

		// Joins two filters under an Operator with the given code when both exist. If only one
		// exists it is returned unchanged, and null comes back when both are null.
		[LineNumberTable(new byte[]
		{
			160, 87, 140, 102, 102, 109, 102, 104,
			104, 109, 109, 98, 102, 98, 102, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject getCombinedJSONFilter(string connectOperator, IJsonObject filter1, IJsonObject filter2)
		{
			if (filter1 != null && filter2 != null)
			{
				IJsonObject result = JsonService.newJsonObject();
				IJsonObject operatorJson = JsonService.newJsonObject();
				operatorJson.put("Code", connectOperator);
				dramevel.ip.bi.bics.json.api.IJsonArray jsonArray = JsonService.newJsonArray();
				jsonArray.put(filter1);
				jsonArray.put(filter2);
				operatorJson.put("SubSelections", jsonArray);
				result.put("Operator", operatorJson);
				return result;
			}
			if (filter2 != null)
			{
				return filter2;
			}
			if (filter1 != null)
			{
				return filter1;
			}
			return null;
		}

		// Matches ranges by identity with the attribute object, not by name.
		[LineNumberTable(new byte[]
		{
			39, 102, 120, 124, 8, 232, 69
		})]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvAttribute;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INAComponent;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private java.util.List getAttributeComponents(INAQvAttribute attribute)
		{
			java.util.List list = new java.util.ArrayList();
			java.util.Iterator iterator = this.iterator();
			while (iterator.hasNext())
			{
				INAComponent iNAComponent = (INAComponent)iterator.next();
				if (iNAComponent is INARange && ((INARange)iNAComponent).getInfoObject() == attribute)
				{
					list.add(iNAComponent);
				}
			}
			return list;
		}

		// True only when the info object has a hierarchy and every component asks for a
		// hierarchical filter. One component that does not ask is enough to make the whole group
		// flat.
		[LineNumberTable(new byte[]
		{
			160, 185, 112, 120, 107, 2, 232, 69,
			162
		})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INAComponent;>;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool useHierarchicalFilter(java.util.List keyComponents)
		{
			if (INAQvHierarchy.hasHierarchy(this.infoObject))
			{
				java.util.Iterator iterator = keyComponents.iterator();
				while (iterator.hasNext())
				{
					INAComponent iNAComponent = (INAComponent)iterator.next();
					if (!iNAComponent.useHierarchicalFilter())
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		// True only for a variable characteristic whose query view's variable processor is
		// initializing. The &= does not short-circuit, so the query view lookup runs for every
		// info object.
		[LineNumberTable(new byte[]
		{
			160, 179, 111, 120
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isInVariableDefaultInitialization()
		{
			int result = (this.infoObject is INAVariableCharacteristic) ? 1 : 0;
			result &= (this.infoObject.getQueryView().getVariableProcessorInternal().isInInitialization() ? 1 : 0);
			return result != 0;
		}

		// With allowNode true the answer is always DEFAULT; otherwise the stored field is
		// returned.
		[LineNumberTable(new byte[]
		{
			159, 129, 67, 102, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.util.TriStateBool isSingleMemberSelection(bool allowNode)
		{
			int nodeAllowed = allowNode ? 1 : 0;
			if (nodeAllowed == 0)
			{
				return this.singleMemberSelection;
			}
			return TriStateBool.DEFAULT;
		}

		[LineNumberTable(105)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Selection.ComponentType getType()
		{
			return Selection.ComponentType.CHARACTERISTIC_SELECTION;
		}

		[LineNumberTable(110)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return this.infoObject.getName();
		}

		[LineNumberTable(115)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return this.infoObject.getText();
		}

		[LineNumberTable(120)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternativeName()
		{
			return this.infoObject.hasAlternativeName();
		}

		[LineNumberTable(125)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			return this.infoObject.getAlternativeName();
		}

		// The one-argument form treats an empty list as valid.
		[LineNumberTable(367)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool validate(bool raiseMessages)
		{
			return this.validate(true, raiseMessages);
		}

		// Prints a header with the info object's name and text, then the base list's own string
		// form.
		[LineNumberTable(388)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return new java.lang.StringBuilder("Characteristic selection list:").append(this.infoObject.getName()).append(" ").append(this.infoObject.getText()).append("\n").append(base.ToString()).ToString();
		}

		// The explicit interface members from here to the end forward List, Collection and
		// IUnmodifiableList calls to the inherited list, so every interface view sees the same
		// contents and equality.
		[HideFromJava]
		bool java.util.List.addAll(int index, java.util.Collection c)
		{
			return this.addAll(index, c);
		}

		[HideFromJava]
		bool java.util.List.containsAll(java.util.Collection c)
		{
			return base.containsAll(c);
		}

		[HideFromJava]
		bool java.util.List.Equals(object o)
		{
			return Equals(o);
		}

		[HideFromJava]
		int java.util.List.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		java.util.ListIterator java.util.List.listIterator(int index)
		{
			return this.listIterator(index);
		}

		[HideFromJava]
		bool java.util.List.removeAll(java.util.Collection c)
		{
			return base.removeAll(c);
		}

		[HideFromJava]
		bool java.util.List.retainAll(java.util.Collection c)
		{
			return base.retainAll(c);
		}

		[HideFromJava]
		java.util.List java.util.List.subList(int fromIndex, int toIndex)
		{
			return this.subList(fromIndex, toIndex);
		}

		[HideFromJava]
		object[] java.util.List.toArray(object[] objectA)
		{
			return base.toArray(objectA);
		}

		[HideFromJava]
		bool java.util.Collection.containsAll(java.util.Collection c)
		{
			return base.containsAll(c);
		}

		[HideFromJava]
		bool java.util.Collection.Equals(object o)
		{
			return Equals(o);
		}

		[HideFromJava]
		int java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		bool java.util.Collection.removeAll(java.util.Collection c)
		{
			return base.removeAll(c);
		}

		[HideFromJava]
		bool java.util.Collection.retainAll(java.util.Collection c)
		{
			return base.retainAll(c);
		}

		[HideFromJava]
		object[] java.util.Collection.toArray(object[] objectA)
		{
			return base.toArray(objectA);
		}

		// The IUnmodifiableList forms share the base implementation, so read-only callers see the
		// same elements as List callers.
		[HideFromJava]
		bool dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(java.util.Collection c)
		{
			return base.containsAll(c);
		}

		[HideFromJava]
		object[] dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] objectA)
		{
			return base.toArray(objectA);
		}
	}
}
