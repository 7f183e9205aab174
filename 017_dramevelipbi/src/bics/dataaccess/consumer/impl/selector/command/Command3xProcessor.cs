/*
 * Turns a filter command into selections on characteristics of the selector passed at
 * construction. processCommand delegates to setFilter and reports PROCESSED only if at least one
 * characteristic received a new selection. setFilter gathers the indices of the filter value and
 * operator parameters and groups them by characteristic name. For each index it builds a single
 * member or a range, then replaces that characteristic's selection with what was built. When
 * collapsing is on, a query-view characteristic that received a selection is also removed from its
 * axis.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.parameter;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ICommand3xProcessor" })]
	public class Command3xProcessor : Object, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ICommand3xProcessor, global::dramevel.ip.bi.@base.command.ICommandProcessor, global::dramevel.ip.bi.@base.command.ICommandProcessorIdentifier
	{
		// Source of the characteristics looked up by the command's FILTER_IOBJNM names; setFilter
		// changes their selection state in place.
		internal global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selectionObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 181, 104, 103 })]
		public Command3xProcessor(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selectionObject)
		{
			this.selectionObject = selectionObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 0, 168, 102, 173 })]
		public virtual global::dramevel.ip.bi.@base.command.ICommandResult processCommand(global::dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			// A false result covers two cases: a command with no filter parameters, and one whose
			// filters produced no components for any characteristic.
			bool filterSet = setFilter(command);
			if (filterSet)
			{
				return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.PROCESSED);
			}
			return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			17, 130, 141, 112, 204, 130, 113, 205, 104, 136,
			101, 137, 127, 79, 143, 109, 233, 57, 236, 77,
			107, 194, 134, 101, 104, 99, 99, 131, 101, 142,
			135, 127, 4, 99, 101, 180, 103, 103, 197, 143,
			147, 99, 103, 99, 197, 137, 229, 69, 127, 4,
			99, 101, 180, 142, 229, 69, 167, 135, 119, 127,
			2, 199, 135, 119, 148, 113, 103, 118, 103, 118,
			103, 118, 103, 118, 103, 118, 103, 118, 199, 131,
			119, 116, 124, 180, 131, 119, 116, 124, 180, 131,
			119, 180, 131, 119, 180, 131, 119, 180, 131, 119,
			222, 122, 199, 110, 135, 115, 144, 103, 139, 103,
			201, 229, 69, 108, 103, 103, 101, 103, 167, 99,
			131, 108, 103, 107, 108, 107, 172, 127, 43, 166,
			108, 105, 184, 101, 103, 105, 117, 108, 105, 181,
			103, 105, 112, 108, 105, 176, 152, 103, 159, 5,
			133, 103, 115, 105, 105, 159, 5, 108, 103, 105,
			143, 101, 239, 159, 46, 236, 160, 219, 127, 1,
			113, 142, 101, 62, 201, 130, 114, 217, 226, 159,
			16, 236, 160, 243
		})]
		internal virtual bool setFilter(global::dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			// Set to 1 once any characteristic's selection has been replaced; the final result is
			// only whether that happened.
			int count = 0;
			// Collapsing defaults to on; FILTER_COLLAPSE, when present, overrides FILTER_COLLAPS.
			int toCollaps = command.getBooleanValueWithDefault("FILTER_COLLAPS", true) ?1 : 0;
			if (command.exists("FILTER_COLLAPSE"))
			{
				toCollaps = command.getBooleanValue("FILTER_COLLAPSE") ?1 : 0;
			}
			// The name at index 0 is the default characteristic for every index that has no
			// FILTER_IOBJNM of its own.
			string ioName = null;
			if (command.exists("FILTER_IOBJNM", 0))
			{
				ioName = command.getValue("FILTER_IOBJNM", 0);
			}
			global::java.util.ArrayList indexList = new global::java.util.ArrayList(10);
			global::dramevel.ip.bi.@base.parameter.ParameterEnumeration parameters = command.getParameters();
			for (; parameters.hasMoreElements(); )
			{
				global::dramevel.ip.bi.@base.parameter.IParameter parameter = parameters.nextElement();
				// Only these five names mark an index as a filter entry, so an index that carries
				// only FILTER_VALUE_LOW or FILTER_SIGN is not collected. An index already in the
				// list is skipped, so each index appears once.
				if (String.instancehelper_equalsIgnoreCase("FILTER_VALUE", parameter.getName()) || String.instancehelper_equalsIgnoreCase("FILTER_VALUE_EXT", parameter.getName()) || String.instancehelper_equalsIgnoreCase("FILTER_OPERATOR", parameter.getName()) || String.instancehelper_equalsIgnoreCase("FILTER_VALUE_HIGH", parameter.getName()) || String.instancehelper_equalsIgnoreCase("FILTER_VALUE_HIGH_EXT", parameter.getName()))
				{
					global::java.lang.Integer index = new global::java.lang.Integer(command.getIndex(parameter));
					if (!indexList.contains((object)index))
					{
						indexList.@add((object)index);
					}
				}
			}
			if (indexList.size() == 0)
			{
				return false;
			}
			// Sorting makes each pass take the lowest remaining index as the head of its group.
			global::java.util.Collections.sort((global::java.util.List)indexList);
			// Each pass handles one characteristic: it removes the head index and every later
			// index with the same name, and leaves the rest for later passes. The first index
			// visited is always removed, so the loop ends. Example: indices 1 (A), 2 (B) and 3 (A)
			// give a pass for A with 1 and 3, then a pass for B with 2.
			while (indexList.size() > 0)
			{
				global::java.util.Iterator iter = ((global::java.util.AbstractList)indexList).iterator();
				string groupIoName = null;
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = null;
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList componentList = null;
				for (; iter.hasNext(); )
				{
					global::java.lang.Integer index2 = (global::java.lang.Integer)iter.next();
					// With no group yet, this index decides the characteristic. An index with no
					// name, or whose characteristic is missing or lacks selection state, is
					// dropped, and the next index tries.
					if (groupIoName == null)
					{
						// Index 0's own FILTER_IOBJNM is already held in ioName, so index 0 always
						// falls back to it.
						if (index2.intValue() != 0 && command.exists("FILTER_IOBJNM", index2.intValue()))
						{
							groupIoName = command.getValue("FILTER_IOBJNM", index2.intValue());
						}
						else
						{
							groupIoName = ioName;
						}
						if (groupIoName == null)
						{
							iter.@remove();
							continue;
						}
						characteristic = selectionObject.getCharacteristic(groupIoName);
						if (characteristic == null || !characteristic.supportsSelectionState())
						{
							groupIoName = null;
							iter.@remove();
							characteristic = null;
							continue;
						}
						// A fresh list collects this group's members and ranges; it is written to
						// the characteristic only after the pass.
						componentList = characteristic.createSelectionComponentList();
					}
					else
					{
						string curIoName;
						if (index2.intValue() == 0 || !command.exists("FILTER_IOBJNM", index2.intValue()))
						{
							curIoName = ioName;
						}
						else
						{
							curIoName = command.getValue("FILTER_IOBJNM", index2.intValue());
						}
						// Names are compared ignoring case; an index for another characteristic
						// stays in the list for a later pass.
						if (!String.instancehelper_equalsIgnoreCase(groupIoName, curIoName))
						{
							continue;
						}
					}
					iter.@remove();
					global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign sign = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING;
					// The sign is excluding only if FILTER_SIGN starts with an upper-case E; any
					// other sign, or none, includes.
					if (command.exists("FILTER_SIGN", index2.intValue()) && String.instancehelper_startsWith(command.getValue("FILTER_SIGN", index2.intValue()), "E"))
					{
						sign = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING;
					}
					global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
					if (command.exists("FILTER_OPERATOR", index2.intValue()))
					{
						string operatorValue = command.getValue("FILTER_OPERATOR", index2.intValue());
						// An operator code not listed here leaves the operator at EQUAL.
						if (String.instancehelper_equalsIgnoreCase("EQ", operatorValue))
						{
							@operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
						}
						else if (String.instancehelper_equalsIgnoreCase("LT", operatorValue))
						{
							@operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN;
						}
						else if (String.instancehelper_equalsIgnoreCase("LE", operatorValue))
						{
							@operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL;
						}
						else if (String.instancehelper_equalsIgnoreCase("GT", operatorValue))
						{
							@operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN;
						}
						else if (String.instancehelper_equalsIgnoreCase("GE", operatorValue))
						{
							@operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL;
						}
						else if (String.instancehelper_equalsIgnoreCase("BT", operatorValue))
						{
							@operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN;
						}
						else if (String.instancehelper_equalsIgnoreCase("CP", operatorValue))
						{
							@operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN;
						}
					}
					string value = null;
					// FILTER_VALUE takes precedence over FILTER_VALUE_LOW, and the _EXT variants
					// follow the same order.
					if (command.exists("FILTER_VALUE", index2.intValue()))
					{
						value = command.getValue("FILTER_VALUE", index2.intValue());
					}
					else if (command.exists("FILTER_VALUE_LOW", index2.intValue()))
					{
						value = command.getValue("FILTER_VALUE_LOW", index2.intValue());
					}
					string value_ext = null;
					if (command.exists("FILTER_VALUE_EXT", index2.intValue()))
					{
						value_ext = command.getValue("FILTER_VALUE_EXT", index2.intValue());
					}
					else if (command.exists("FILTER_VALUE_LOW_EXT", index2.intValue()))
					{
						value_ext = command.getValue("FILTER_VALUE_LOW_EXT", index2.intValue());
					}
					string valueHigh = null;
					if (command.exists("FILTER_VALUE_HIGH", index2.intValue()))
					{
						valueHigh = command.getValue("FILTER_VALUE_HIGH", index2.intValue());
					}
					string valueHigh_ext = null;
					if (command.exists("FILTER_VALUE_HIGH_EXT", index2.intValue()))
					{
						valueHigh_ext = command.getValue("FILTER_VALUE_HIGH_EXT", index2.intValue());
					}
					string nodeIoName = null;
					if (command.exists("FILTER_NODE_IOBJNM", index2.intValue()))
					{
						nodeIoName = command.getValue("FILTER_NODE_IOBJNM", index2.intValue());
					}
					int valueExit = 0;
					if (command.exists("FILTER_VALUE_TYPE", index2.intValue()))
					{
						// Only the value type VARIABLE_EXIT, in any case, switches the equality
						// lookup to the characteristic's exit members.
						valueExit = String.instancehelper_equalsIgnoreCase("VARIABLE_EXIT", command.getValue("FILTER_VALUE_TYPE", index2.intValue())) ?1 : 0;
					}
					// An equality filter with any high value becomes a range. FILTER_OPERATOR EQ
					// with FILTER_VALUE 100 and FILTER_VALUE_HIGH 200 yields BETWEEN 100 and 200.
					if (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL == @operator && (valueHigh != null || valueHigh_ext != null))
					{
						@operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN;
					}
					if (characteristic != null && componentList != null)
					{
						// A hierarchy node filter adds the node member for the value directly and
						// ignores sign and operator. It is skipped without an assigned hierarchy,
						// a value, a matching node type or a matching member.
						if (nodeIoName != null)
						{
							if (characteristic.isHierarchyAssigned())
							{
								if (value != null)
								{
									global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType nodeType = characteristic.getHierarchy().getNodeType(nodeIoName);
									if (nodeType != null)
									{
										global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)nodeType).getMember(value);
										if (member != null)
										{
											componentList.addMember(member);
										}
									}
								}
							}
						}
						else
						{
							global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation from;
							global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation to;
							// Compound characteristics use the NOT_COMPOUND presentations for the
							// literal values set below; plain values go in as keys and _EXT values
							// as display keys.
							if (characteristic.isCompound())
							{
								from = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND;
								to = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND;
							}
							else
							{
								from = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
								to = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
							}
							object low = null;
							global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember high = null;
							// For equality the value is resolved to an existing member, while
							// other operators get literal members that hold the raw text.
							if (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL == @operator)
							{
								if (valueExit != 0)
								{
									low = characteristic.getMembersExit(value);
								}
								else if (value != null)
								{
									low = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)characteristic).getMember(value);
								}
								else if (value_ext != null)
								{
									// Exceptions that map to java.lang.Exception are swallowed so
									// the literal fallback below applies; other exceptions
									// propagate.
									try
									{
										low = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)characteristic).getMember(value_ext);
									}
									catch (global::System.Exception ex)
									{
										if (global::java.lang.Throwable.__map(ex, typeof(global::java.lang.Exception), true) == null)
										{
											throw;
										}
									}
									if (low == null)
									{
										// This fallback literal uses DISPLAY_KEY even for compound
										// characteristics.
										low = characteristic.createPresentationLiteralMember();
										((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)low).setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, value_ext);
									}
								}
							}
							else
							{
								if (value != null)
								{
									low = characteristic.createPresentationLiteralMember();
									((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)low).setValue(from, value);
								}
								else if (value_ext != null)
								{
									low = characteristic.createPresentationLiteralMember();
									((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)low).setValue(to, value_ext);
								}
								if (valueHigh != null)
								{
									high = characteristic.createPresentationLiteralMember();
									((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)high).setValue(from, valueHigh);
								}
								else if (valueHigh_ext != null)
								{
									high = characteristic.createPresentationLiteralMember();
									((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)high).setValue(to, valueHigh_ext);
								}
							}
							// An including equality adds the member itself; every other case,
							// including an excluding equality, becomes a range.
							if (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL == @operator && global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING == sign)
							{
								if (low != null)
								{
									componentList.addMember((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)low);
								}
							}
							else if (low != null)
							{
								global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange range = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange)((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)characteristic).createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE);
								range.setSign(sign);
								range.setOperator(@operator);
								range.setLow((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)low);
								// A BETWEEN range without a high value is dropped rather than
								// added with only a low bound.
								if (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN == @operator)
								{
									if (high != null)
									{
										range.setHigh(high);
										componentList.getComponents().@add((object)range);
									}
								}
								else
								{
									componentList.getComponents().@add((object)range);
								}
							}
						}
					}
				}
				// Only a group that built at least one component touches the characteristic, so a
				// filter whose values all failed to resolve leaves the previous selection as it
				// was.
				if (componentList != null && characteristic != null && ((global::java.util.List)componentList.getComponents()).size() > 0)
				{
					// The existing selection is cleared first, so the filter replaces it rather
					// than adding to it.
					characteristic.getSelectionState().getComponents().clear();
					global::java.util.Iterator iter3 = ((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)componentList.getComponents()).unmodifiableIterator();
					for (; iter3.hasNext(); )
					{
						characteristic.getSelectionState().getComponents().@add((object)(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)iter3.next());
					}
					count = 1;
					// Collapsing removes the filtered characteristic from its axis, and applies
					// only to query-view characteristics, which have an axis.
					if (toCollaps != 0 && characteristic is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)
					{
						((global::dramevel.ip.bi.@base.application.@base.IModifiableList)((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)characteristic).getAxis().getCharacteristics()).@remove((object)characteristic);
					}
				}
			}
			return count != 0;
		}

		// This processor reports null as its name.
		public virtual string getName()
		{
			return null;
		}
	}
}
