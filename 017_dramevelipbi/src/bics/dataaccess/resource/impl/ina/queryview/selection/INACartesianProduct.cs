/*
 * Holds a selection as a list of per-characteristic component lists that are combined with "And",
 * and is itself that list, since getComponents returns this. parseJson reads a JSON object with
 * Code "And" and a SubSelections array. It resolves each SetOperand field name to a characteristic
 * through the owning query view, then merges the operand into that characteristic's existing
 * component list or into a new one. getJSONObject writes the same shape back, keeping only
 * components that pass isReleventForCharacteristics, and isEmptySelection applies the same check.
 */
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection {

public class INACartesianProduct : ModifiableList, IProviderCartesianProduct, IProviderSelectionComponent {

	/// <summary>
	/// Query view that parseJson uses to resolve field names; it stays null when the one-argument
	/// constructor is used.
	/// </summary>
	internal INAQueryView selector;

	/// <summary>
	/// Returns the instance itself, so adding to or removing from the result changes this product
	/// directly.
	/// </summary>
	public virtual ModifiableList getComponents() {
		return this;
	}

	/// <summary>
	/// Collects only the INAComponentList entries whose info object equals the argument, skipping
	/// every other component kind, and returns a new list that is empty when nothing matches;
	/// parseJson reuses the first match so repeated operands for one characteristic land in the
	/// same list.
	/// </summary>
	public virtual global::java.util.List getComponentsForInfoObject(INAInfoObject infoObject) {
		global::java.util.List list = getComponents();
		global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
		global::java.util.Iterator iterator = list.iterator();
		while (iterator.hasNext()) {
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent iProviderComponent = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent)(object)iterator.next();
			if ((object)iProviderComponent is INAComponentList) {
				INAComponentList iNAComponentList = (INAComponentList)(object)iProviderComponent;
				if (((global::java.lang.Object)iNAComponentList.getInfoObject()).Equals((object)infoObject)) {
					arrayList.@add((object)iNAComponentList);
				}
			}
		}
		return arrayList;
	}

	internal INACartesianProduct(global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchorBuffer, INAQueryView selector) : this(sessionAnchorBuffer) {
		this.selector = selector;
	}

    internal INACartesianProduct(global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor) {
        setup(sessionAnchor, 0);
    }

	/// <summary>
	/// A null filter means any non-empty characteristic list counts as a real selection.
	/// </summary>
	internal virtual bool isEmptySelection() {
		return isEmptySelection(null);
	}

    /// <summary>
    /// Returns false at the first component that is not a characteristic selection, or that is one
    /// and passes the relevance check; an empty product, or one holding only member-less lists,
    /// yields true.
    /// </summary>
    internal virtual bool isEmptySelection(global::java.util.List allowedInfoObjects) {
		global::java.util.List list = getComponents();
		global::java.util.Iterator iterator = list.iterator();
		while (iterator.hasNext()) {
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent iProviderComponent = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent)(object)iterator.next();
			if ((object)iProviderComponent.getType() == (object)Selection.ComponentType.CHARACTERISTIC_SELECTION) {
				if (isReleventForCharacteristics(allowedInfoObjects, (INAComponentList)(object)iProviderComponent)) {
					return false;
				}
			} else {
				return false;
			}
		}
		return true;
	}

    /// <summary>
    /// Builds {"Code":"And","SubSelections":[...]} from the relevant components; for example, with
    /// allowed info objects named only "A" and lists for "A" and "B", only A's list is written.
    /// </summary>
    internal virtual IJsonObject getJSONObject(global::java.util.List allowedInfoObjects, bool addTexts) {
		IJsonObject ijsonObject = JsonService.newJsonObject();
		ijsonObject.put("Code", "And");
		IJsonArray ijsonArray = JsonService.newJsonArray();
		global::java.util.List cleanedComponents = getCleanedComponents(allowedInfoObjects);
		int index = 0;
		global::java.util.Iterator iterator = cleanedComponents.iterator();
		while (iterator.hasNext()) {
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent iProviderComponent = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent)(object)iterator.next();
			if (isReleventForCharacteristics(allowedInfoObjects, (INAComponentList)(object)iProviderComponent)) {
				if ((object)iProviderComponent is INAComponentList) {
					// A list holding exactly one set is written through the set's own JSON,
					// passing whether that set has text members.
					if (((ModifiableList)(INAComponentList)(object)iProviderComponent).size() == 1) {
						INAComponent iNAComponent = (INAComponent)((ModifiableList)(INAComponentList)(object)iProviderComponent).@get(0);
						if ((object)iNAComponent is INAAbstractSet) {
							INAAbstractSet iNAAbstractSet = (INAAbstractSet)(object)iNAComponent;
							IJsonObject jsonObject = iNAAbstractSet.getJSONObject(iNAAbstractSet.hasTextMembers(), addTexts);
							ijsonArray.put(index, jsonObject);
						} else {
							ijsonArray.put(((INAComponentList)(object)iProviderComponent).getJSONObject(addTexts));
						}
					} else {
						ijsonArray.put(((INAComponentList)(object)iProviderComponent).getJSONObject(addTexts));
					}
				} else if ((object)iProviderComponent is INARange) {
					INARange iNARange = (INARange)(object)iProviderComponent;
					INAInfoObject infoObject = iNARange.getInfoObject();
					INAComponentList iNAComponentList = infoObject.createSelectionComponentList();
					((ModifiableList)iNAComponentList).@add((object)iNARange);
					ijsonArray.put(iNAComponentList.getJSONObject(addTexts));
				}
				// Advances only for components that passed the relevance check.
				index++;
			}
		}
		ijsonObject.put("SubSelections", ijsonArray);
		return ijsonObject;
	}

	/// <summary>
	/// Throws when Code is not "And", returns false without changes when SubSelections is missing,
	/// and skips entries that lack a SetOperand.
	/// </summary>
	internal virtual bool parseJson(IJsonObject json) {
		if (!global::java.lang.String.instancehelper_equals(json.getString("Code"), (object)"And")) {
			BicsProgrammErrorException.fly();
			throw new BicsProgrammErrorException("Wrong json object: a cartesian product must have an AND code");
		}
		if (!json.has("SubSelections")) {
			return false;
		}
		IJsonArray jsonArray = json.getJSONArray("SubSelections");
		for (int i = 0; i < jsonArray.length(); i++) {
			if (jsonArray.getJSONObject(i).has("SetOperand")) {
				IJsonObject jsonObject = jsonArray.getJSONObject(i).getJSONObject("SetOperand");
				string fieldName = jsonObject.getString("FieldName");
				// For hierarchy operands whose field name contains brackets, the name is trimmed
				// at both ends before lookup.
				if (jsonObject.has("Hierarchy") && jsonObject.getJSONObject("Hierarchy").has("Name") && fieldName.Contains("[") && fieldName.Contains("]")) {
					fieldName = global::java.lang.String.instancehelper_substring(fieldName, 1, fieldName.Length - 5);
				}
				// Lookup by key attribute comes first, with lookup by name as the fallback; a name
				// that matches neither throws.
				INAQvCharacteristic iNAQvCharacteristic = this.selector.getCharacteristicByKeyAttribute(fieldName);
				if (iNAQvCharacteristic == null) {
					iNAQvCharacteristic = this.selector.getCharacteristicByName(fieldName);
				}
				if (iNAQvCharacteristic != null) {
					global::java.util.List componentsForInfoObject = getComponentsForInfoObject(iNAQvCharacteristic);
					INAComponentList iNAComponentList;
					if (componentsForInfoObject != null && !componentsForInfoObject.isEmpty()) {
						iNAComponentList = (INAComponentList)componentsForInfoObject.@get(0);
					} else {
						iNAComponentList = iNAQvCharacteristic.createSelectionComponentList();
					}
					iNAComponentList.prepareForSelectionMemberAccess(jsonObject);
					iNAComponentList.parseJson(jsonObject);
					// Prevents adding a reused list a second time when it is already a member of
					// this product.
					if (!((ModifiableList)this).contains((object)iNAComponentList)) {
						((ModifiableList)this).@add((object)iNAComponentList);
					}
				} else {
					BicsProgrammErrorException.fly();
					throw new BicsProgrammErrorException("Unknown characteristic " + fieldName);
				}
			}
		}
		return true;
	}

	private global::java.util.List getCleanedComponents(global::java.util.List allowedInfoObjects) {
		return this;
	}

	/// <summary>
	/// An empty list is never relevant, and a null filter accepts everything; otherwise matching is
	/// by info object name, so a list for "A" passes when any allowed object is also named "A".
	/// </summary>
	private bool isReleventForCharacteristics(global::java.util.List allowedInfoObjects, INAComponentList comp) {
		if (comp.getComponents().size() == 0) {
			return false;
		}
		if (allowedInfoObjects == null) {
			return true;
		}
		string name = comp.getInfoObject().getName();
		global::java.util.Iterator iterator = allowedInfoObjects.iterator();
		while (iterator.hasNext()) {
			INAInfoObject iNAInfoObject = (INAInfoObject)(object)iterator.next();
			if (global::java.lang.String.instancehelper_equals(iNAInfoObject.getName(), (object)name)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Identifies this component as the cartesian product kind, as opposed to a characteristic
	/// selection.
	/// </summary>
	public virtual Selection.ComponentType getType() {
		return Selection.ComponentType.CARTESIAN_PRODUCT;
	}

	global::java.util.List IProviderCartesianProduct.getComponents() {
		return getComponents();
	}

}

}
