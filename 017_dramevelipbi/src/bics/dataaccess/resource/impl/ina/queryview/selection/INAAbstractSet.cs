/*
 * Base for selection components that combine child components with a logical OR (union) or AND
 * (intersect) over one info object. Children live in a list created in the constructor and are
 * changed in place through getComponents or by copyContent, which deep-copies another set's
 * children through the info object's factory. getJSONObject turns the range children into a nested
 * Operator/SubSelections JSON tree. getMemberNames, checkAllMembersBelongToQuery and validate walk
 * the children in list order and delegate to each.
 */
using ikvm.runtime;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection {
	public abstract class INAAbstractSet : INAComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderUnion, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderIntersect {
		
		/// <summary>
		/// Child components in insertion order, built with the info object's session anchor;
		/// getComponents returns this same list, so callers change it in place.
		/// </summary>
		private java.util.List components;
		
		public virtual java.util.List getComponents() {
			return components;
		}
		
		// ===========================================================================
		
		internal INAAbstractSet(INAInfoObject infoObject, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType type):base(infoObject,type) {
			components = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(infoObject.getSessionAnchor(), (java.util.List) (new java.util.ArrayList()));
		}
		
		// ===========================================================================
		
		internal virtual dramevel.ip.bi.bics.json.api.IJsonObject getJSONObject(bool descriptions, bool useDerivedTextAttributes) {
            // Produces {"Operator":{"Code":"Or" or "And","SubSelections":[...]}} with one
            // SubSelection per INARange child; children of other types are skipped, and a type
            // other than UNION or INTERSECT leaves Code unset.
            int derived;
            derived = (useDerivedTextAttributes) ? 1 : 0;
            int desc;
            desc = (descriptions) ? 1 : 0;
            dramevel.ip.bi.bics.json.api.IJsonObject hierarchyJson;
            dramevel.ip.bi.bics.json.api.IJsonObject setOperand;
            dramevel.ip.bi.bics.json.api.IJsonArray elements;
            dramevel.ip.bi.bics.json.api.IJsonObject subSelection;
			dramevel.ip.bi.bics.json.api.IJsonObject result;
			result = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			dramevel.ip.bi.bics.json.api.IJsonArray subSelections;
			subSelections = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
			dramevel.ip.bi.bics.json.api.IJsonObject operatorJson;
			operatorJson = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			if (getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.UNION) {
				operatorJson.put("Code", "Or");
			}
			else
			{
			    if (getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERSECT) {
					operatorJson.put("Code", "And");
				}
			}
			java.util.Iterator iterator;
            iterator = getComponents().iterator();
			for (; iterator.hasNext(); ) {
				INAComponent component;
                component = (INAComponent) iterator.next();
				// Each range becomes {"SetOperand":{"Elements":[...],"FieldName":...}}, plus a
				// Hierarchy entry when the set's own info object has a hierarchy.
				if (component is INARange) {
				    setOperand = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
					elements = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
					subSelection = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
					INARange range;
                    range = (INARange) component;
					// Runs before the range is added, so any entries it puts into elements come
					// before the range's own JSON.
					INASelectionUtils.addSpecialMemberSelectionIfApplicable(infoObject, range, elements);
					int unused = 0;
						dramevel.ip.bi.bics.json.api.IJsonObject rangeJson;
						// Passes the derived-text flag through and always false as the second
						// argument.
						rangeJson = ((INARange) component).getJSONObject(derived != 0, unused != 0);
					elements.put(rangeJson);
					setOperand.put("Elements", elements);
					string textField = null;
					string keyField = null;
					INAInfoObject memberInfoObject;
					// The info object of the range's low member decides which field the operand
					// filters on: the set's own info object or one of its attributes.
					memberInfoObject = (INAInfoObject) ((INARange) component).getLow().getInfoObject();
					bool withHierarchies = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy.hasHierarchy(infoObject);
					if (memberInfoObject == infoObject) {
						// With a hierarchy, infoObject must be an INAQvHierarchyCharacteristic;
						// the hierarchy's text and display key become the fields and its name is
						// sent under Hierarchy.
						if (withHierarchies) {
							textField = ((INAQvHierarchyCharacteristic)infoObject).getHierarchyText();
							keyField = ((INAQvHierarchyCharacteristic)infoObject).getHierarchyDisplayKey();
							hierarchyJson = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
							hierarchyJson.put("Name", ((INAQvHierarchyCharacteristic)infoObject).getHierarchy().getName());
							setOperand.put("Hierarchy", hierarchyJson);
						}
						else {
							textField = infoObject.getTextAttribute();
							keyField = infoObject.getKeyAttribute();
						}
					}
					else {
						java.util.List attributes;
						// Here infoObject must be an INAQvCharacteristic; the member's info object
						// is matched by reference against its attributes, and the first match
						// supplies both fields.
						attributes = ((INAQvCharacteristic)infoObject).getAttributes();
						for (int index = 0; index < attributes.size(); index++) {
							INAQvAttribute attribute;
							attribute = (INAQvAttribute) attributes.get(index);
							if (attribute == memberInfoObject) {
								textField = memberInfoObject.getTextAttribute();
								keyField = memberInfoObject.getKeyAttribute();
								break;
							}
						}
						// Throws only when the field that will be used is missing: with
						// descriptions true a null text field throws, otherwise a null key field;
						// e.g. a member whose info object matches no attribute leaves both null
						// and always throws.
						if ((desc == 0 && keyField == null) || (desc != 0 && textField == null)) {
							dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
							throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelection", new object[] {
							    "Inhomogeneous components"
							}));
						}
					}
					// descriptions picks the text field, otherwise the key field; e.g.
					// descriptions=false writes the key attribute.
					if (desc != 0) {
						setOperand.put("FieldName", textField);
					}
					else {
						setOperand.put("FieldName", keyField);
					}
					subSelection.put("SetOperand", setOperand);
					subSelections.put(subSelection);
				}
			}
			operatorJson.put("SubSelections", subSelections);
			result.put("Operator", operatorJson);
			return result;
		}
		
		// ===========================================================================
		
		public override bool useHierarchicalFilter() {
			// A set always reports false, whatever its children.
			return false;
		}
		
		// ===========================================================================
		
		internal virtual bool hasTextMembers() {
			// Decides from the first child alone, which must exist, be an INARange and have an
			// INAQvLiteralMember as its low member; that member's presentation gives the answer.
			INARange firstRange;
            firstRange = (INARange) getComponents().get(0);
			INAQvLiteralMember lowMember;
            lowMember = (INAQvLiteralMember) firstRange.getLow();
			return lowMember.getPresentation().isTextPresentation();
		}
		
		// ===========================================================================
		
		public override void copyContent(INAComponent originalComponent, bool useLiteralMembers) {
            // originalComponent must be an INAAbstractSet; its children are appended to this set's
            // existing ones rather than replacing them.
            int literalMembers;
            literalMembers = (useLiteralMembers) ? 1 : 0;
			INAAbstractSet originalSet;
            originalSet = (INAAbstractSet) originalComponent;
            for (java.util.Iterator iterator = originalSet.getComponents().iterator(); iterator.hasNext(); ) {
				INAComponent originalChild;
                originalChild = (INAComponent) iterator.next();
				INAComponent copiedChild;
                // Each child is rebuilt as a fresh component of the same type by this set's info
                // object and then copied recursively with the same literal-member flag.
                copiedChild = (INAComponent) infoObject.createSelectionComponent(originalChild.getType());
				copiedChild.copyContent(originalChild, literalMembers != 0);
				components.add(copiedChild);
			}
		}
		
		// ===========================================================================
		
		public override java.util.List getMemberNames() {
			// Concatenates each child's names in child order; duplicates across children are kept.
			java.util.ArrayList memberNames;
            memberNames = new java.util.ArrayList();
			for (java.util.Iterator iterator = getComponents().iterator(); iterator.hasNext(); ) {
				INAComponent component;
                component = (INAComponent) iterator.next();
				memberNames.addAll(component.getMemberNames());
			}
			return memberNames;
		}
		
		// ===========================================================================
		
		public override bool checkAllMembersBelongToQuery(INAQueryView queryView) {
			// Stops at the first child that fails; an empty set yields true.
			for (java.util.Iterator iterator = getComponents().iterator(); iterator.hasNext(); ) {
				INAComponent component;
                component = (INAComponent) iterator.next();
				if (!component.checkAllMembersBelongToQuery(queryView)) {
					return false;
				}
			}
			return true;
		}
		
		// ===========================================================================
		
		public override bool validate(bool raiseMessages) {
            int raise;
            raise = (raiseMessages) ? 1 : 0;
			// Stops at the first invalid child, so later children are neither validated nor raise
			// messages; an empty set is valid.
			for (java.util.Iterator iterator = components.iterator(); iterator.hasNext(); ) {
				INAComponent component;
                component = (INAComponent) iterator.next();
				if (!component.validate(raise != 0)) {
					return false;
				}
			}
			return true;
		}
		
	}
}
