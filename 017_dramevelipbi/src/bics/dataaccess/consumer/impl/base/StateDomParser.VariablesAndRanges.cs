/*
 * Restores saved state from a DOM reader into live objects: axis settings, variable values and
 * selection components such as ranges, intervals, single members and nested component lists. Each
 * parser that descends calls firstChild, walks siblings in a do/while on next, then calls
 * childrenCompleted; these calls must stay paired so the reader returns to the parent level for
 * the caller. Most parsers return whether they changed their target, and parseQvAxis ORs those
 * results into one flag. parseVariable dispatches on variable type and parseComponent on component
 * type. Character member variables and component lists pass an IComponentList read-ahead list down
 * to the member parsers, and parseComponentList hands the collected components to
 * ComponentMembersReader in one batch.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.exceptions;
using Selection = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.base.IStateDomParser"})]
	public partial class StateDomParser : Object, IStateDomParser
	{
		// Applies each known child element of the axis node to the axis and returns true if
		// something changed; unknown element names are skipped. A node with no children clears any
		// existing characteristics. SYMMETRIC_DRILL_MODE is applied without setting the change
		// flag, while a HIERARCHY or CUSTOM_PARAMETERS element sets it even when its content
		// matches the current state.
		[LineNumberTable(new byte[] {
			158, 187, 67, 130, 107, 113, 107, 130, 101, 166, 135, 176, 167, 191, 1, 117, 
			109, 143, 167, 117, 141, 116, 104, 130, 117, 108, 117, 107, 109, 109, 104, 162, 
			117, 109, 116, 104, 130, 117, 135, 108, 103, 130, 117, 107, 166, 135, 112, 108, 
			117, 108, 117, 141, 136, 134, 98, 117, 118, 138, 130, 139, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool parseQvAxis(IQvAxisInternal axis, IDomReader domReader, bool defaultState)
		{
			// Kept as 0/1 and used only when parsing the custom parameter container.
			int num = (defaultState ? 1 : 0);
			// Change flag, set to 1 or ORed with results as the children are read.
			int num2 = 0;
			if (!domReader.hasChildren())
			{
				// Clears characteristics only if some exist, so an already empty axis reports no
				// change.
				if (axis.getCharacteristics().size() > 0)
				{
					axis.getCharacteristics().clear();
					num2 = 1;
				}
			}
			else
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					int hierarchyDrillLevel;
					if (String.instancehelper_equals(name, (object)"CHARACTERISTICS"))
					{
						// The drill level is saved because replacing the characteristic list can
						// change it as a side effect.
						hierarchyDrillLevel = axis.getHierarchyDrillLevel();
						// Characteristic names are resolved against the query view's drill-down
						// characteristics; readListObjectReferences always returns true, so this
						// element always marks a change.
						num2 |= (readListObjectReferences(domReader, "CHARACTERISTIC", axis.getCharacteristics(), axis.getQueryView().getCharacteristicsForDrillDown()) ? 1 : 0);
						int num3 = ((axis.getHierarchyDrillLevel() != hierarchyDrillLevel) ? 1 : 0);
						int num4 = axis.getCharacteristics().size();
						// Restores the saved level only if the list update changed it and the new
						// list is long enough. Example: saved level 3, update moves it to 1; with
						// 4 characteristics the level goes back to 3, with 2 it stays at 1.
						if (num3 != 0 && num4 >= hierarchyDrillLevel)
						{
							axis.setHierarchyDrillLevel(hierarchyDrillLevel);
						}
					}
					else if (String.instancehelper_equals(name, (object)"RESULT_POSITION"))
					{
						// An unrecognised alignment string gives null, which is ignored.
						Alignment alignment = Alignment.@get(domReader.getString());
						if (alignment != null && (object)alignment != (object)axis.getResultAlignment())
						{
							axis.setResultAlignment(alignment);
							num2 = 1;
						}
					}
					else if (String.instancehelper_equals(name, (object)"SYMMETRIC_DRILL_MODE"))
					{
						axis.setSymmetricDrillMode(domReader.getBoolean());
					}
					else if (String.instancehelper_equals(name, (object)"ZERO_SUPPRESSION_TARGET"))
					{
						// The element is ignored on axes that do not support zero suppression
						// targets.
						if (axis.supportsZeroSuppressionTargets())
						{
							ZeroSuppressionTarget zeroSuppressionTarget = ZeroSuppressionTarget.@get(domReader.getString());
							if ((object)zeroSuppressionTarget != (object)axis.getZeroTupleSuppressionTarget())
							{
								axis.setZeroTupleSuppressionTarget(zeroSuppressionTarget);
								num2 = 1;
							}
						}
					}
					else if (String.instancehelper_equals(name, (object)"ZERO_SUPPRESSION_MODE"))
					{
						ZeroSuppressionMode zeroSuppressionMode = ZeroSuppressionMode.@get(domReader.getString());
						if (zeroSuppressionMode != null && (object)zeroSuppressionMode != (object)axis.getZeroTupleSuppressionMode())
						{
							axis.setZeroTupleSuppressionMode(zeroSuppressionMode);
							num2 = 1;
						}
					}
					else if (String.instancehelper_equals(name, (object)"ZERO_SUPPRESSION_ON_DATA_ENTRY_ENABLED_DATA_CELLS"))
					{
						// The drill level variable is reused here as a 0/1 holder for the boolean
						// from the reader.
						hierarchyDrillLevel = (domReader.getBoolean() ? 1 : 0);
						if ((axis.hasApplyZeroTupleSuppressionOnDataEntryEnabledDataCells() ? 1 : 0) != hierarchyDrillLevel)
						{
							axis.applyZeroTupleSuppressionOnDataEntryEnabledDataCells(hierarchyDrillLevel != 0);
							num2 = 1;
						}
					}
					else if (String.instancehelper_equals(name, (object)"HIERARCHY"))
					{
						// A HIERARCHY element without children is not read, but still marks a
						// change below.
						if (domReader.hasChildren())
						{
							domReader.firstChild();
							do
							{
								name = domReader.getName();
								if (String.instancehelper_equals(name, (object)"text"))
								{
									axis.setAxisText(domReader.getString());
								}
								else if (String.instancehelper_equals(name, (object)"ACTIVE"))
								{
									axis.setHierarchyState(domReader.getBoolean());
								}
								else if (String.instancehelper_equals(name, (object)"DRILL_LEVEL"))
								{
									// Sets the drill level through the variant that keeps existing
									// drill operations.
									axis.setHierarchyDrillLevelKeepDrillOperations((int)domReader.getInt());
								}
							}
							while (domReader.next());
							// Closes the HIERARCHY level so the outer loop continues among the
							// axis children.
							domReader.childrenCompleted();
						}
						num2 = 1;
					}
					else if (String.instancehelper_equals(name, (object)"CUSTOM_PARAMETERS"))
					{
						// Skipped only when the axis has no container and the element has no
						// children, so existing parameters are still parsed against an empty
						// element.
						if (axis.getCustomParameterContainer() != null || domReader.hasChildren())
						{
							parseCustomParameterContainer(axis, domReader, num != 0);
						}
						num2 = 1;
					}
				}
				while (domReader.next());
				// Returns the reader to the axis node's level.
				domReader.childrenCompleted();
			}
			return num2 != 0;
		}

		// Dispatches to the parser for the variable's type; TEXT and PASSWORD share the text
		// parser, and any type not listed returns false without reading.
		[LineNumberTable(new byte[] {
			158, 224, 163, 103, 107, 113, 107, 113, 118, 113, 107, 113, 107, 145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool parseVariable(IVariable variable, IDomReader domReader, bool defaultState)
		{
			int num = (defaultState ? 1 : 0);
			Object variableType = variable.getVariableType();
			if (variableType == VariableType.DOUBLE)
			{
				return parseDoubleVariable((IDoubleVariable)variable, domReader, num != 0);
			}
			if (variableType == VariableType.INTEGER)
			{
				return parseIntegerVariable((IIntegerVariable)variable, domReader, num != 0);
			}
			if (variableType == VariableType.TEXT || variableType == VariableType.PASSWORD)
			{
				return parseTextVariable((ITextVariable)variable, domReader, num != 0);
			}
			if (variableType == VariableType.OBJECT)
			{
				return parseObjectVariable((IObjectVariable)variable, domReader, num != 0);
			}
			return variableType == dramevel.ip.bi.bics.dataaccess.@base.constants.Variable.Type.INFO_OBJECT_MEMBER && parseCharacteristicMemberVariable((ICharacteristicMemberVariable)variable, domReader, num != 0);
		}

		// The literal string NULL in the value attribute sets the null value and always reports a
		// change; otherwise the attribute is read as an integer and set only if it differs.
		[LineNumberTable(new byte[] {
			162, 108, 122, 102, 130, 108, 108, 103, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool parseIntegerVariable(IIntegerVariable variable, IDomReader domReader, bool defaultState)
		{
			if (String.instancehelper_equals("NULL", (object)domReader.getAttributeString("value")))
			{
				variable.setNullValue();
				return true;
			}
			long attributeInt = domReader.getAttributeInt("value");
			if (attributeInt != variable.getValue())
			{
				variable.setValue(attributeInt);
				return true;
			}
			return false;
		}

		// A value attribute takes the single-value path: any held multiple values are cleared, and
		// the method returns false only when the new string equals the current single value.
		// Without the attribute, a multi-value variable reads VALUE entries under a VALUES child.
		// Every path that does not return false early returns true, including a node with neither
		// attribute nor children.
		[LineNumberTable(new byte[] {
			162, 141, 112, 108, 123, 139, 113, 130, 103, 123, 103, 102, 102, 117, 107, 134, 
			117, 141, 104, 102, 173, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool parseTextVariable(ITextVariable variable, IDomReader domReader, bool defaultState)
		{
			if (domReader.hasAttribute("value"))
			{
				string attributeString = domReader.getAttributeString("value");
				if (variable.supportsMultipleValues() && !variable.getValues().isEmpty())
				{
					// The multiple values are cleared before the equality test, so they are
					// dropped even when the method then returns false.
					variable.getValues().clear();
				}
				if (String.instancehelper_equals(attributeString, (object)variable.getValue()))
				{
					return false;
				}
				variable.setValue(attributeString);
			}
			else if (variable.supportsMultipleValues() && domReader.hasChildren())
			{
				// The single value is reset so only the list of values holds content.
				variable.setValue(null);
				ArrayList arrayList = new ArrayList();
				domReader.firstChild();
				// Only the first child is inspected; if it is not a VALUES element with children,
				// nothing is read, but the level is still closed.
				if (String.instancehelper_equals("VALUES", (object)domReader.getName()) && domReader.hasChildren())
				{
					domReader.firstChild();
					do
					{
						if (String.instancehelper_equals("VALUE", (object)domReader.getName()))
						{
							arrayList.add((object)domReader.getString());
						}
					}
					while (domReader.next());
					domReader.childrenCompleted();
					// Brings the variable's values list in line with the collected strings.
					performDelta(arrayList, variable.getValues());
				}
				// Closes the level opened by the first firstChild call, matching the inner
				// childrenCompleted for the VALUES level.
				domReader.childrenCompleted();
			}
			return true;
		}

		// Returns false without changes when the value attribute is missing; otherwise resolves
		// the string to an object through the variable and sets it if it differs by reference.
		[LineNumberTable(new byte[] {
			162, 122, 112, 162, 108, 130, 114, 136, 108, 103, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool parseObjectVariable(IObjectVariable variable, IDomReader domReader, bool defaultState)
		{
			if (!domReader.hasAttribute("value"))
			{
				return false;
			}
			string attributeString = domReader.getAttributeString("value");
			IObject @object = null;
			// The length test holds for every string, so any non-null value, including an empty
			// one, is looked up; a null attribute string leaves the target object null.
			if (attributeString != null && String.instancehelper_length(attributeString) >= 0)
			{
				@object = variable.getObject(attributeString);
			}
			if (variable.getObject() != @object)
			{
				variable.setObject(@object);
				return true;
			}
			return false;
		}

		// With children, the first SELECTIONS child is parsed into the variable's selection, which
		// is then validated, and that parse result is returned. Without children, a type attribute
		// equal to the OBJECT type name plus a value attribute sets the input string. These paths
		// and all others return false.
		[LineNumberTable(new byte[] {
			158, 199, 163, 107, 166, 149, 108, 209, 98, 107, 109, 121, 103, 194, 109, 176, 
			102, 130, 139, 102, 255, 21, 70, 112, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool parseCharacteristicMemberVariable(ICharacteristicMemberVariable variable, IDomReader domReader, bool defaultState)
		{
			int num = (defaultState ? 1 : 0);
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					if (String.instancehelper_equals("SELECTIONS", (object)domReader.getName()))
					{
						// A fresh list from the characteristic is passed as the read-ahead list
						// for members found in the selection.
						IComponentList iComponentList = (IComponentList)variable.getCharacteristic().createSelectionComponentList();
						int num2 = (parseComponent(variable.getSelection(), domReader, num != 0, iComponentList, false) ? 1 : 0);
						// Strict validation flag; it is cleared when the application property
						// allows invalid variable values, which is only checked for processor
						// variables.
						int num3 = 1;
						if (variable is IProcessorVariable)
						{
							IVariableProcessor processor = ((IProcessorVariable)variable).getProcessor();
							int num4 = (processor.getApplication().getProperties().getBooleanValue(ApplicationProperties.PROPERTY_ALLOW_INVALID_VARIABLE_VALUES, false) ? 1 : 0);
							if (num4 != 0)
							{
								num3 = 0;
							}
						}
						ISelectionCapabilities selectionStateCapabilities = variable.getCharacteristic().getSelectionStateCapabilities();
						variable.getSelection().validate(selectionStateCapabilities, true, num3 != 0);
						// Closes the child level here because the early return skips the
						// childrenCompleted after the loop.
						domReader.childrenCompleted();
						return num2 != 0;
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			else if (domReader.hasAttribute("type") && String.instancehelper_equals(domReader.getAttributeString("type"), (object)VariableType.OBJECT.getName()) && domReader.hasAttribute("value"))
			{
				((IInputEnabled)variable).setInputString(domReader.getAttributeString("value"));
			}
			return false;
		}

		// Dispatches on component type; a characteristic selection goes to parseComponentList,
		// which takes no allow flag, and any other type returns false.
		[LineNumberTable(new byte[] {
			158, 129, 134, 103, 107, 116, 107, 116, 107, 116, 107, 147
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool parseComponent(IComponent component, IDomReader domReader, bool defaultState, IComponentList readAheadSelection, bool allowEvenNotExistingValues)
		{
			int num = (defaultState ? 1 : 0);
			int num2 = (allowEvenNotExistingValues ? 1 : 0);
			Object type = component.getType();
			if (type == Selection.ComponentType.RANGE)
			{
				return parseRange((IRange)component, domReader, num != 0, readAheadSelection, num2 != 0);
			}
			if (type == Selection.ComponentType.INTERVAL)
			{
				return parseInterval((IInterval)component, domReader, num != 0, readAheadSelection, num2 != 0);
			}
			if (type == Selection.ComponentType.SINGLE_MEMBER)
			{
				return parseSingleMember((ISingleMember)component, domReader, num != 0, readAheadSelection, num2 != 0);
			}
			return type == Selection.ComponentType.CHARACTERISTIC_SELECTION && parseComponentList((IComponentListBase)component, domReader, num != 0, readAheadSelection);
		}

		// Resolves each child named listObjectName through sourceList by its text and passes the
		// found objects to performDelta with targetList. Names that resolve to null are dropped,
		// and a node with no children still passes an empty list. Always returns true.
		[LineNumberTable(new byte[] {
			177, 215, 166, 107, 134, 145, 110, 102, 168, 104, 166, 136
		})]
		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/lang/String;Lcom/sap/ip/bi/base/application/base/IModifiableList;Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<*>;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool readListObjectReferences(IDomReader domReader, string listObjectName, IModifiableList targetList, IUnmodifiableList sourceList)
		{
			ArrayList arrayList = new ArrayList();
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					if (String.instancehelper_equals(listObjectName, (object)domReader.getName()))
					{
						object obj = sourceList.get(domReader.getString());
						if (obj != null)
						{
							((List)arrayList).add(obj);
						}
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			performDelta(arrayList, targetList);
			return true;
		}

		// Needs children and a recognised operator attribute, else returns false. SIGN, VALUE,
		// LOW_VALUE and HIGH_VALUE children are collected first, and nothing is applied unless a
		// sign was read. A sign change alone counts as a change. BETWEEN needs both bounds; other
		// operators use VALUE as the low bound.
		[LineNumberTable(new byte[] {
			158, 90, 131, 107, 145, 102, 98, 98, 99, 131, 166, 136, 113, 108, 118, 109, 
			118, 108, 118, 141, 139, 134, 102, 131, 108, 103, 163, 107, 109, 127, 6, 103, 
			103, 104, 163, 101, 103, 121, 103, 104, 227, 69, 227, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool parseRange(IRange range, IDomReader domReader, bool defaultState, IComponentList readAheadSelection, bool allowNotExistingValues)
		{
			// Passed to getMemberFromChildren for each VALUE, LOW_VALUE and HIGH_VALUE child.
			int num = (allowNotExistingValues ? 1 : 0);
			if (domReader.hasChildren())
			{
				Selection.RangeOperator rangeOperator = Selection.RangeOperator.@get(domReader.getAttributeString("operator"));
				if (rangeOperator != null)
				{
					Selection.RangeSign rangeSign = null;
					IInfoObjectMember lowMember = null;
					IInfoObjectMember highMember = null;
					IInfoObjectMember valueMember = null;
					domReader.firstChild();
					do
					{
						string name = domReader.getName();
						if (String.instancehelper_equals("SIGN", (object)name))
						{
							rangeSign = Selection.RangeSign.@get(domReader.getString());
						}
						else if (String.instancehelper_equals("VALUE", (object)name))
						{
							valueMember = getMemberFromChildren(range, domReader, readAheadSelection, num != 0);
						}
						else if (String.instancehelper_equals("LOW_VALUE", (object)name))
						{
							lowMember = getMemberFromChildren(range, domReader, readAheadSelection, num != 0);
						}
						else if (String.instancehelper_equals("HIGH_VALUE", (object)name))
						{
							highMember = getMemberFromChildren(range, domReader, readAheadSelection, num != 0);
						}
					}
					while (domReader.next());
					// The level is closed before applying values, so returns below leave the
					// reader at the range node's level.
					domReader.childrenCompleted();
					if (rangeSign != null)
					{
						int num2 = 0;
						if ((object)rangeSign != (object)range.getSign())
						{
							range.setSign(rangeSign);
							num2 = 1;
						}
						if (rangeOperator == Selection.RangeOperator.BETWEEN)
						{
							// If either bound is missing, operator and bounds stay as they were,
							// though the sign may already have been updated. Members are compared
							// by reference.
							if (lowMember != null && highMember != null && ((object)range.getOperator() != (object)rangeOperator || range.getLow() != lowMember || range.getHigh() != highMember))
							{
								range.setOperator(rangeOperator);
								range.setLow(lowMember);
								range.setHigh(highMember);
								num2 = 1;
							}
						}
						else if (valueMember != null && ((object)range.getOperator() != (object)rangeOperator || range.getLow() != valueMember))
						{
							// For non-BETWEEN operators the single value goes into the low bound;
							// the high bound is not touched.
							range.setOperator(rangeOperator);
							range.setLow(valueMember);
							num2 = 1;
						}
						return num2 != 0;
					}
				}
			}
			return false;
		}

		// Reads LOW_VALUE and HIGH_VALUE children and applies them only when both resolve and at
		// least one differs by reference from the current bound; otherwise the interval is
		// unchanged and false is returned.
		[LineNumberTable(new byte[] {
			158, 97, 163, 107, 98, 130, 134, 103, 112, 108, 117, 140, 104, 102, 108, 120, 
			103, 103, 194
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool parseInterval(IInterval interval, IDomReader domReader, bool defaultState, IComponentList readAheadSelection, bool allowNotExistingValues)
		{
			int num = (allowNotExistingValues ? 1 : 0);
			if (domReader.hasChildren())
			{
				IInfoObjectMember lowMember = null;
				IInfoObjectMember highMember = null;
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					if (String.instancehelper_equals("LOW_VALUE", (object)name))
					{
						lowMember = getMemberFromChildren(interval, domReader, readAheadSelection, num != 0);
					}
					else if (String.instancehelper_equals("HIGH_VALUE", (object)name))
					{
						highMember = getMemberFromChildren(interval, domReader, readAheadSelection, num != 0);
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
				if (lowMember != null && highMember != null && (interval.getLow() != lowMember || interval.getHigh() != highMember))
				{
					interval.setLow(lowMember);
					interval.setHigh(highMember);
					return true;
				}
			}
			return false;
		}

		[LineNumberTable(new byte[] {
			158, 105, 99, 130, 112, 114, 101, 167, 107, 166, 117, 145, 102, 108, 103, 162, 
			165, 136, 166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool parseSingleMember(ISingleMember singleMember, IDomReader domReader, bool defaultState, IComponentList readAheadSelection, bool allowNotExistingValues)
		{
			int num = (allowNotExistingValues ? 1 : 0);
			int num2 = 0;
			// Set before reading children, to 0 when the attribute is absent; this update is not
			// counted as a change.
			singleMember.setDescendantLevel((!domReader.hasAttribute("descendantsLevel")) ? 0 : (int)domReader.getAttributeInt("descendantsLevel"));
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					// The first MEMBER child that resolves to a member ends the loop; children
					// that resolve to null let the loop continue.
					if (String.instancehelper_equals("MEMBER", (object)domReader.getName()))
					{
						IInfoObjectMember infoObjectMember = getInfoObjectMember(singleMember.getInfoObject(), domReader, readAheadSelection, num != 0);
						if (infoObjectMember != null)
						{
							if (infoObjectMember == singleMember.get())
							{
								// Same member instance: leave without marking a change.
								break;
							}
							singleMember.set(infoObjectMember);
							num2 = 1;
							break;
						}
					}
				}
				while (domReader.next());
				// Reached after a break too, so the child level is always closed.
				domReader.childrenCompleted();
			}
			return num2 != 0;
		}

		// Replaces the list's components with those built from SELECTION children, which may sit
		// inside nested SELECTIONS groups. Invalid selections produce a warning message instead of
		// a component. Collected components get their members read ahead in one batch before being
		// added. Returns true if the count changed or the list was not empty before.
		[LineNumberTable(new byte[] {
			163, 228, 108, 102, 130, 107, 134, 162, 127, 1, 102, 132, 119, 205, 117, 144, 
			102, 102, 166, 104, 101, 191, 30, 101, 100, 6, 207, 139, 198, 102, 103, 114, 
			122, 111, 186, 205, 119, 162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool parseComponentList(IComponentListBase componentList, IDomReader domReader, bool defaultState, IComponentList readAheadSelection)
		{
			// Size captured before clear so the result can compare old and new counts.
			int num = ((List)((IComponentList)componentList).getComponents()).size();
			componentList.clear();
			ArrayList arrayList = null;
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				// Number of nested SELECTIONS levels currently open.
				int num2 = 0;
				while (true)
				{
					// Entering a group moves to its first child, which the SELECTION test below
					// then examines in the same pass.
					if (String.instancehelper_equals("SELECTIONS", (object)domReader.getName()) && domReader.hasChildren())
					{
						domReader.firstChild();
						num2++;
						// A read-ahead list is created once when none was passed in, except for
						// structure info objects.
						if (readAheadSelection == null && !(((IComponent)componentList).getInfoObject() is IStructure))
						{
							readAheadSelection = (IComponentList)((IComponent)componentList).getInfoObject().createSelectionComponentList();
						}
					}
					if (String.instancehelper_equals("SELECTION", (object)domReader.getName()))
					{
						IComponent component = createSelectionComponent(((IComponent)componentList).getInfoObject(), domReader, readAheadSelection);
						if (component != null)
						{
							if (arrayList == null)
							{
								arrayList = new ArrayList();
							}
							arrayList.add((object)component);
						}
						else
						{
							((IMessageProducer)((IComponent)componentList).getInfoObject().getSelector().getMessageManagerBase()).addMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(BicsBaseRuntimeException).TypeHandle), "InvalidSelection", new object[] { ((IComponent)componentList).getInfoObject().getName() });
						}
					}
					// When the current group has no further siblings, its levels are closed so
					// next continues at the parent. Example: SELECTIONS holding two SELECTION
					// elements; after the second, the count drops from 1 to 0 and next moves to
					// the sibling of SELECTIONS.
					while (num2 > 0 && !domReader.hasMoreElements())
					{
						num2--;
						domReader.childrenCompleted();
					}
					if (!domReader.next())
					{
						break;
					}
				}
				// Closes the level opened by the first firstChild call.
				domReader.childrenCompleted();
			}
			if (arrayList != null)
			{
				if (readAheadSelection != null && ((List)readAheadSelection.getComponents()).size() > 0)
				{
					((IMessageProducer)((IComponent)componentList).getInfoObject().getSelector().getMessageManager()).deactivateMessageCollecting();
					// Runs only when the read-ahead list holds components; message collecting is
					// switched off just before this call and back on right after it.
					ComponentMembersReader.readAheadMembers(arrayList, readAheadSelection, ((IComponent)componentList).getInfoObject());
					((IMessageProducer)((IComponent)componentList).getInfoObject().getSelector().getMessageManager()).activateMessageCollecting();
				}
				((IComponentList)componentList).getComponents().addAll(arrayList);
			}
			// Because the list is cleared and refilled, a list that had components reports true
			// even when rebuilt identically. Example: old 0 and new 0 gives false; old 2 and new 2
			// gives true.
			if (num != ((List)((IComponentList)componentList).getComponents()).size() || num != 0)
			{
				return true;
			}
			return false;
		}
	}
}
