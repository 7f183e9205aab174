/*
 * Models one condition of a design-time selection: a sign, an operator and a low and high end. It
 * keeps the persisted form as strings in the inherited `state` record and caches the resolved
 * member objects in fields. The setters turn enum values and members into state codes such as
 * "I"/"E", "EQ"/"BT" and presentation-encoded values. The getters rebuild members from those
 * strings only when needed: first through hierarchy nodes, then the read-ahead list, then a new
 * literal member. Call order matters: choose the operator before setting the high end, because
 * setHigh throws under EQUAL and setting the low end under EQUAL clears HIGH.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;

#pragma warning disable 109, 1591

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtRange", "dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtSingleMember"})]
	public class ProviderDtRange : ProviderDtComponent, dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtRange, dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent, dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtSingleMember
	{
		
		// Cached low member. When it is null and lowIsInitial is false, getLow rebuilds it from
		// the LOW, HIGH and PRESENTATION strings in state.
		private dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember memberLow;
		
		// Cached high member. It is rebuilt by getHigh from the HIGH string when null, but only
		// while the operator is not EQUAL.
		private dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember memberHigh;
		
		// Operator cache that getOperator returns directly. The table-row constructor leaves it
		// null, so getOperator then parses the OPERATOR code from state on every call.
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator;
		
		// While true, getLow returns null without reading state. The public constructor sets it,
		// and the table-row constructor leaves it at the bool default false, so rows read back
		// their stored LOW.
		private bool lowIsInitial;
		
		// Same rule as lowIsInitial, but for getHigh and the HIGH field.
		private bool highIsInitial;

        // Members passed in by the table-row constructor. getLow and getHigh scan it for a value
        // matching the stored string before creating a literal, and set() discards it.
        [Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;>;")]
		private global::java.util.List readAheadMembers;
		
		// Creates an empty component: including sign and EQ operator, with both ends flagged
		// initial so getLow, getHigh and get return null until a setter runs.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcProxy;)V")]
		[LineNumberTable(new byte[] { 7, 234, 50, 135, 231, 77, 117, 122, 107, 103, 103 })]
		public ProviderDtRange(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject infoObject, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy)
			: base(infoObject, rfcProxy)
		{
			memberLow = null;
			memberHigh = null;
			// "I" is what setSign writes for INCLUDING. getSign treats anything other than "E" as
			// including.
			state.set("SIGN", "I");
			state.set("OPERATOR", global::java.lang.String.valueOf("EQ"));
			// The field is set alongside the state code so that getOperator returns EQUAL from the
			// field without parsing.
			@operator = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
			lowIsInitial = true;
			highIsInitial = true;
		}
		
		// Writes the operator to the field and its two-letter code to OPERATOR. It does nothing
		// when the value already equals getOperator(). It does not touch LOW, HIGH or the cached
		// members, so switching to EQUAL leaves HIGH stored; getHigh still returns null under
		// EQUAL.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			51, 140, 103, 107, 117, 112, 117, 112, 117, 112, 
			117, 112, 117, 112, 117, 112, 117, 127, 7, 129, 
			191, 0
		})]
		public virtual void setOperator(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator)
		{
			// Comparing against getOperator() rather than the field means a row-loaded component
			// with a null field is compared with the operator parsed from state.
			if (getOperator() != @operator)
			{
				this.@operator = @operator;
				// Each branch writes the code that getOperator later parses back through
				// convertToBics when the field is null; for example, BETWEEN is stored as "BT".
				if (@operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL)
				{
					state.set("OPERATOR", "EQ");
				}
				else if (@operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN)
				{
					state.set("OPERATOR", "BT");
				}
				else if (@operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL)
				{
					state.set("OPERATOR", "LE");
				}
				else if (@operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN)
				{
					state.set("OPERATOR", "LT");
				}
				else if (@operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL)
				{
					state.set("OPERATOR", "GE");
				}
				else if (@operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN)
				{
					state.set("OPERATOR", "GT");
				}
				else if (@operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN)
				{
					state.set("OPERATOR", "CP");
				}
				else
				{
					// NOT_EQUAL, NOT_BETWEEN and NOT_CONTAINS_PATTERN are stored as NE, NB and NP.
					// Any other operator throws after the field has already changed.
					if (@operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_EQUAL || @operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN || @operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_CONTAINS_PATTERN)
					{
						state.set("OPERATOR", @operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_EQUAL ? "NE" : @operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN ? "NB" : "NP");
						return;
					}
					dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
					throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidSelectionOperator", @operator);
				}
			}
		}
		
		// Writes "E" for any sign other than INCLUDING, then forces the current low to be written
		// again, because how LOW is encoded depends on the sign.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			30, 108, 107, 117, 101, 149, 141
		})]
		public virtual void setSign(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign sign)
		{
			// A sign equal to the current one leaves state and the low end untouched.
			if (getSign() != sign)
			{
				if (sign == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING)
				{
					state.set("SIGN", "I");
				}
				else
				{
					state.set("SIGN", "E");
				}
				// Example: with EQ, an including sign and a hierarchy node as low, LOW holds the
				// node value and HIGH holds the node-type name. Switching to EXCLUDING sends the
				// same node through the general branch, which writes LOW as its KEY value and
				// clears HIGH. When low is initial, getLow returns null and the forced call does
				// nothing.
				setLowForced(getLow(), val: true);
			}
		}

        // Builds a component from a fetched table row, passing the row and its proxy to the base.
        // The SIGN and OPERATOR defaults of the public constructor are not written here. Both
        // initial flags stay false, so the getters resolve members from whatever strings state
        // holds.
        [MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTableRow;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;>;)V")]
		[LineNumberTable(new byte[] { 16, 240, 41, 135, 231, 86, 103 })]
		internal ProviderDtRange(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject infoObject, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow tableRow, global::java.util.List list)
			: base(infoObject, tableRow.getRfcProxy(), tableRow)
		{
			memberLow = null;
			memberHigh = null;
			readAheadMembers = list;
		}
		
		// Only the exact string "E" yields EXCLUDING. Any other SIGN content, including an absent
		// one, reads as INCLUDING.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 22, 127, 0, 134 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign getSign()
		{
			if (global::java.lang.String.instancehelper_equals("E", state.getString("SIGN")))
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING;
			}
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING;
		}
		
		// Resolves the low end lazily and caches it in memberLow. Once lowIsInitial is false it
		// never returns null, because the last fallback always creates a literal member. Under EQ
		// with a non-empty HIGH on a characteristic, HIGH is read as a node-type name and LOW as
		// the member name inside it. Otherwise the order is variable member, read-ahead match,
		// then literal.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			78, 107, 130, 107, 199, 177, 113, 127, 3, 98, 
			112, 108, 118, 107, 112, 115, 103, 111, 107, 167, 
			149, 127, 6, 107, 199, 114, 103, 119, 107, 167, 
			159, 1, 106, 103, 111, 107, 231, 58, 233, 77, 
			127, 11, 210, 119, 103, 112, 103, 101, 231, 70, 
			139, 117, 116, 116, 232, 61, 247, 75, 139, 113, 
			147
		})]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember getLow()
		{
			if (lowIsInitial)
			{
				return null;
			}
			if (memberLow != null)
			{
				return memberLow;
			}
			string lowValue = state.getString("LOW");
			string highValue = state.getString("HIGH");
			// A non-empty HIGH under EQ is the marker that setLowForced leaves for hierarchy
			// nodes, since it writes the node-type name there. Plain EQ values have HIGH cleared.
			if (getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL && highValue != null && global::java.lang.String.instancehelper_length(highValue) > 0 && infoObject is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristic)
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristic providerDtCharacteristic = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristic)infoObject;
				// This presentation may be null. Unlike the later path, it is passed to getMember
				// without any KEY fallback.
				dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationRsbolToBics(state.getInt("PRESENTATION"));
				if (providerDtCharacteristic.isHierarchyAssigned())
				{
					// A fixed assigned hierarchy is searched directly by node type. A variable
					// hierarchy is searched through every hierarchy bearing its name, unless that
					// name is itself a variable, in which case both are skipped.
					if (!providerDtCharacteristic.getHierarchy().isVariableHierarchy())
					{
						dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType nodeType = providerDtCharacteristic.getHierarchy().getFixHierarchy().getNodeType(highValue);
						if (nodeType != null)
						{
							memberLow = nodeType.getMember(lowValue, presentation);
							if (memberLow != null)
							{
								return memberLow;
							}
						}
					}
					else if (!providerDtCharacteristic.getHierarchy().getVariableHierarchy().isNameVariable())
					{
						memberLow = searchNodeInHierarchies(providerDtCharacteristic.getHierarchies(providerDtCharacteristic.getHierarchy().getVariableHierarchy().getName()), highValue, lowValue, presentation);
						if (memberLow != null)
						{
							return memberLow;
						}
					}
				}
				// Next, the hierarchy recorded by setLowForced in HIERARCHY_NAME is tried. An
				// empty string still performs the lookup; only null skips it.
				string hierarchyName = state.getString("HIERARCHY_NAME");
				if (hierarchyName != null)
				{
					memberLow = searchNodeInHierarchies(providerDtCharacteristic.getHierarchies(hierarchyName), highValue, lowValue, presentation);
					if (memberLow != null)
					{
						return memberLow;
					}
				}
				// As a last resort, every hierarchy of the characteristic is scanned in order, and
				// the first node type that yields the member wins.
				global::java.util.Iterator iterator = providerDtCharacteristic.getHierarchies().iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy providerDtHierarchy = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy)iterator.next();
					dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType hierarchyNodeType = providerDtHierarchy.getNodeType(highValue);
					if (hierarchyNodeType != null)
					{
						memberLow = hierarchyNodeType.getMember(lowValue, presentation);
						if (memberLow != null)
						{
							return memberLow;
						}
					}
				}
			}
			// hasField guards rows that lack the flag. A variable member built from the raw LOW
			// string makes memberLow non-null, so the read-ahead scan and the literal fallback
			// below are skipped.
			if (state.hasField("LOW_IS_VARIABLE") && state.getBoolean("LOW_IS_VARIABLE"))
			{
				memberLow = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable.ProviderDtVariableMember(infoObject, lowValue);
			}
			// When the stored presentation converts to null, compound info objects fall back to
			// KEY_NOT_COMPOUND and others to KEY.
			dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation valuePresentation = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationRsbolToBics(state.getInt("PRESENTATION"));
			if (valuePresentation == null)
			{
				if (infoObject.isCompound())
				{
					valuePresentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND;
				}
				else
				{
					valuePresentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
				}
			}
			// Linear scan that stops at the first member whose value in this presentation equals
			// LOW. For example, with KEY and LOW "1000", the first member whose getValue(KEY) is
			// "1000" becomes the low end.
			if (readAheadMembers != null)
			{
				int index = 0;
				int count = readAheadMembers.size();
				while (index < count && memberLow == null)
				{
					dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerDtInfoObjectMember = (dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember)readAheadMembers.get(index);
					if (global::java.lang.String.instancehelper_equals(lowValue, providerDtInfoObjectMember.getValue(valuePresentation)))
					{
						memberLow = providerDtInfoObjectMember;
					}
					index++;
				}
			}
			// With no match, a literal member carries the raw string in the chosen presentation.
			// Because it is cached, repeated calls return the same literal object.
			if (memberLow == null)
			{
				memberLow = infoObject.createPresentationLiteralMember();
				((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMember)memberLow).setValue(valuePresentation, lowValue);
			}
			return memberLow;
		}
		
		// Central writer for the low end. setLow calls it with val false, which skips members
		// equal to the current low. setSign calls it with val true, forcing a rewrite because the
		// encoding can change while the member stays the same. Null clears LOW and the hierarchy
		// fields and marks low initial, but leaves HIGH alone.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 69, 67, 102, 107, 117, 117, 117, 117, 113, 
			135, 133, 118, 127, 22, 255, 4, 69, 183, 123, 
			199, 135, 159, 28, 150, 103, 127, 8, 123, 108, 
			118, 150, 113, 113, 133, 144, 113, 118, 149, 127, 
			1, 144, 113, 118, 149, 108, 187, 117, 150, 159, 
			1, 156, 133, 146, 127, 1, 134, 127, 1, 145, 
			151, 123, 145, 107, 149, 124, 154, 251, 70, 112, 
			117, 145, 123, 199, 167
		})]
		private void setLowForced(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember member, bool val)
		{
			// Clearing happens only once; when low is already initial, a null member leaves state
			// untouched.
			if (member == null)
			{
				if (!lowIsInitial)
				{
					state.set("LOW", "");
					state.set("HIERARCHY_NAME", "");
					state.set("HIERARCHY_VERSION", "");
					state.set("HIERARCHY_DUEDATE", "");
					state.set("LOW_IS_EXIT_VARIABLE", false);
					lowIsInitial = true;
				}
			}
			else
			{
                // Accepts members of this info object, or hierarchy nodes whose node type belongs
                // to a hierarchy of this characteristic. Any other member throws before state
                // changes.
                if (!infoObject.Equals(member.getInfoObject()) && (!(member.getInfoObject() is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType) || !((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType)member.getInfoObject()).getHierarchy().getCharacteristic().Equals(infoObject)))
				{
					dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
					throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidSelectionMember", "AttributeMember");
				}
				// getLow() may rebuild and cache memberLow from state just to make this
				// comparison, before the cache is replaced below.
				if (!((global::java.lang.Object)member).Equals(getLow()) || val)
				{
					if (memberLow != null && memberLow is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtLiteralMember)
					{
						memberLow = null;
					}
					memberLow = member;
					// An including EQ on a hierarchy node (other than a structure member) is
					// stored as a node reference: PRESENTATION "0", LOW as the node value, HIGH as
					// the node-type name, plus the hierarchy name and version. getLow reads this
					// form back through its hierarchy search.
					if (@operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL && getSign() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING && member.getType().isNode() && !(member is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructureMember))
					{
						state.set("PRESENTATION", global::java.lang.String.valueOf(0));
						dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode providerDtNode = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode)member;
						state.set("LOW", providerDtNode.getValue(infoObject.getMemberPresentationForSelection(getType())));
						state.set("HIGH", providerDtNode.getNodeType().getName());
						dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy hierarchy = providerDtNode.getNodeType().getHierarchy();
						state.set("HIERARCHY_NAME", hierarchy.getName());
						state.set("HIERARCHY_VERSION", hierarchy.getVersion());
						state.set("HIGH_IS_EXIT_VARIABLE", false);
						state.set("LOW_IS_EXIT_VARIABLE", false);
					}
					else
					{
						// Single exit variables store their name in LOW with the exit flag set
						// true, instead of a presentation-encoded value.
						if (member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SINGLE_MEMBER_EXIT)
						{
							state.set("LOW_IS_EXIT_VARIABLE", true);
							state.set("LOW", member.getName());
						}
						else if (member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER_EXITS)
						{
							// Multi-member exits are allowed only in an including EQ condition;
							// any other combination throws.
							if (@operator != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL || getSign() != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING)
							{
								dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                                throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException();
                            }
							state.set("LOW_IS_EXIT_VARIABLE", true);
							state.set("LOW", member.getName());
						}
						else
						{
							dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;
							// A literal brings its own presentation, which also becomes
							// PRESENTATION. The exit flag is set to the string "L". A plain MEMBER
							// high end is re-encoded in the same presentation so both ends agree.
							if (member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
							{
								presentation = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtLiteralMember)member).getPresentation();
								state.set("PRESENTATION", global::java.lang.String.valueOf(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Presentation.convert(presentation)));
								state.set("LOW_IS_EXIT_VARIABLE", "L");
								state.set("LOW", member.getName());
								if (memberHigh != null && memberHigh.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER)
								{
									state.set("HIGH", memberHigh.getValue(presentation));
								}
							}
							else
							{
								// Other members use the info object's presentation for the current
								// component type. An excluding EQ forces KEY, and a literal high
								// end's presentation overrides both, so LOW and HIGH share the one
								// PRESENTATION value.
								presentation = infoObject.getMemberPresentationForSelection(getType());
								if (getSign() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING && getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL)
								{
									presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
								}
								if (memberHigh != null && memberHigh.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
								{
									presentation = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtLiteralMember)memberHigh).getPresentation();
								}
								state.set("LOW", member.getValue(presentation));
								state.set("PRESENTATION", global::java.lang.String.valueOf(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Presentation.convert(presentation)));
								state.set("LOW_IS_EXIT_VARIABLE", false);
								// HIGH is rewritten with the new presentation when high is a plain
								// member. A literal high end writes its name instead.
								if (memberHigh != null)
								{
									if (memberHigh.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER)
									{
										state.set("HIGH", memberHigh.getValue(presentation));
									}
									else if (memberHigh.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
									{
										state.set("HIGH", memberHigh.getName());
									}
								}
							}
						}
						// For non-node members under EQ, HIGH and its exit flag are cleared and a
						// cached literal high is dropped. A non-literal cached high end stays, but
						// getHigh returns null while the operator is EQUAL.
						if (@operator == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL)
						{
							state.set("HIGH", "");
							state.set("HIGH_IS_EXIT_VARIABLE", false);
							if (memberHigh != null && memberHigh is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtLiteralMember)
							{
								memberHigh = null;
							}
						}
					}
					// The flag is cleared only after one of the write branches above completes.
					lowIsInitial = false;
				}
			}
		}
		
		// Returns the cached operator. When the field is null, it converts the OPERATOR code from
		// state on each call without caching the result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 42, 107, 135, 113 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator getOperator()
		{
			if (@operator != null)
			{
				return @operator;
			}
			string operatorCode = state.getString("OPERATOR");
			return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.SelectionOperator.convertToBics(operatorCode);
		}

        // Walks the hierarchies in list order. For each, it looks up the node type named
        // nodeValue, then asks it for memberName. It returns the first non-null member, or null
        // for an empty list or no match.
        [MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hierarchy/ProviderDtHierarchy;>;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;")]
		[LineNumberTable(new byte[] { 160, 108, 120, 104, 102, 106, 102, 226, 59, 232, 73 })]
		private global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember searchNodeInHierarchies(global::java.util.List list, string nodeValue, string memberName, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			global::java.util.Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy providerDtHierarchy = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy)iterator.next();
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType nodeType = providerDtHierarchy.getNodeType(nodeValue);
				if (nodeType != null)
				{
					dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember member = nodeType.getMember(memberName, presentation);
					if (member != null)
					{
						return member;
					}
				}
			}
			return null;
		}
		
		// Classifies the condition: an including EQ is SINGLE_MEMBER, an including BT is INTERVAL,
		// and everything else is RANGE. For example, an excluding EQ or an including LE gives
		// RANGE. setLowForced and setHigh use this type to pick the member presentation.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 95, 107, 102, 107, 134 })]
		public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
		{
			if (isSingleMember())
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER;
			}
			if (isInterval())
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL;
			}
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE;
		}
		
		// Resolves the high end lazily, like getLow but without any hierarchy-node search. It
		// returns null while initial or under EQ, even if HIGH still holds a string such as the
		// node-type name written for hierarchy nodes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 122, 107, 162, 112, 162, 107, 135, 145, 127, 
			11, 210, 118, 102, 112, 102, 101, 230, 70, 139, 
			115, 115, 115, 232, 61, 243, 74, 139, 113, 146
		})]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember getHigh()
		{
			if (highIsInitial)
			{
				return null;
			}
			if (getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL)
			{
				return null;
			}
			if (memberHigh != null)
			{
				return memberHigh;
			}
			string highValue = state.getString("HIGH");
			// As in getLow, a variable member built from the raw HIGH string skips the scan and
			// literal fallback below.
			if (state.hasField("HIGH_IS_VARIABLE") && state.getBoolean("HIGH_IS_VARIABLE"))
			{
				memberHigh = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable.ProviderDtVariableMember(infoObject, highValue);
			}
			// The same null fallback to KEY_NOT_COMPOUND or KEY applies as for the low end, so
			// both ends are matched in one presentation.
			dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationRsbolToBics(state.getInt("PRESENTATION"));
			if (presentation == null)
			{
				if (infoObject.isCompound())
				{
					presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND;
				}
				else
				{
					presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
				}
			}
			// The first read-ahead member whose value equals HIGH in that presentation wins;
			// otherwise a literal member is created and cached.
			if (readAheadMembers != null)
			{
				int index = 0;
				int count = readAheadMembers.size();
				while (index < count && memberHigh == null)
				{
					dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerDtInfoObjectMember = (dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember)readAheadMembers.get(index);
					if (global::java.lang.String.instancehelper_equals(highValue, providerDtInfoObjectMember.getValue(presentation)))
					{
						memberHigh = providerDtInfoObjectMember;
					}
					index++;
				}
			}
			if (memberHigh == null)
			{
				memberHigh = infoObject.createPresentationLiteralMember();
				((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMember)memberHigh).setValue(presentation, highValue);
			}
			return memberHigh;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(479)]
		private bool isSingleMember()
		{
			// Both conditions are required: an excluding EQ is not a single member.
			if (getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL && getSign() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING)
			{
				return true;
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(475)]
		private bool isInterval()
		{
			// Only an including BETWEEN counts as an interval; NOT_BETWEEN or an excluding BT fall
			// through to RANGE in getType.
			if (getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN && getSign() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING)
			{
				return true;
			}
			return false;
		}
		
		// Non-forced path: a member equal to the current low end causes no state change.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 173, 104 })]
		public virtual void setLow(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember member)
		{
			setLowForced(member, val: false);
		}
		
		// Single-member view of the condition. It is valid only under EQ and returns the low end,
		// which holds the one value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 114, 112, 159, 5 })]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember get()
		{
			if (getOperator() != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL)
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
				throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidRangeOperator", getOperator());
			}
			return getLow();
		}
		
		// Sets the upper bound. It throws under EQ, for members of another info object (without
		// the hierarchy-node exception that the low side allows), and for hierarchy nodes. Null
		// clears HIGH once and marks high initial.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 32, 112, 223, 4, 102, 107, 117, 113, 135, 
			101, 118, 191, 4, 145, 112, 223, 4, 135, 144, 
			108, 123, 117, 150, 159, 1, 156, 133, 114, 127, 
			1, 145, 119, 123, 145, 107, 149, 124, 154, 219, 
			167
		})]
		public virtual void setHigh(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember member)
		{
			if (getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL)
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
				throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidRangeOperator", dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
			}
			if (member == null)
			{
				if (!highIsInitial)
				{
					state.set("HIGH", "");
					state.set("HIGH_IS_EXIT_VARIABLE", false);
					highIsInitial = true;
				}
			}
			else
			{
				if (!infoObject.Equals(member.getInfoObject()))
				{
					dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
					throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidSelectionMember", "AttributeMember");
				}
				// getHigh() may resolve and cache memberHigh from state before this comparison. A
				// member equal to the current high end leaves state as it is.
				if (!((global::java.lang.Object)member).Equals(getHigh()))
				{
					if (member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE)
					{
						dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
						throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidSelectionMember", "HierarchyNode");
					}
					memberHigh = member;
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;
					// A literal high end sets PRESENTATION from its own presentation and the exit
					// flag to "L". A plain MEMBER low end is re-encoded in that presentation so
					// both ends stay consistent.
					if (member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
					{
						presentation = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtLiteralMember)member).getPresentation();
						state.set("PRESENTATION", global::java.lang.String.valueOf(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Presentation.convert(presentation)));
						state.set("HIGH_IS_EXIT_VARIABLE", "L");
						state.set("HIGH", member.getName());
						if (memberLow != null && memberLow.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER)
						{
							state.set("LOW", memberLow.getValue(presentation));
						}
					}
					else
					{
						// Other members use the presentation for the current component type,
						// unless the low end is a literal. In that case its presentation is used,
						// mirroring setLowForced. LOW is then rewritten in the same presentation.
						presentation = infoObject.getMemberPresentationForSelection(getType());
						if (memberLow != null && memberLow.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
						{
							presentation = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtLiteralMember)memberLow).getPresentation();
						}
						state.set("HIGH", member.getValue(presentation));
						state.set("PRESENTATION", global::java.lang.String.valueOf(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Presentation.convert(presentation)));
						state.set("HIGH_IS_EXIT_VARIABLE", false);
						if (memberLow != null)
						{
							if (memberLow.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER)
							{
								state.set("LOW", memberLow.getValue(presentation));
							}
							else if (memberLow.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
							{
								state.set("LOW", memberLow.getName());
							}
						}
					}
					// Cleared only after HIGH has been written, so a rejected member leaves the
					// initial flag as it was.
					highIsInitial = false;
				}
			}
		}
		
		// Single-member setter. It requires EQ, delegates to setLow, then drops the read-ahead
		// list so any later rebuild of the ends from state falls through to variable or literal
		// members.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 122, 112, 159, 5, 103, 103 })]
		public virtual void set(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember member)
		{
			if (getOperator() != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL)
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
				throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidRangeOperator", getOperator());
			}
			setLow(member);
			readAheadMembers = null;
		}
		
		// Formats by component type. A single member prints the type and get(), which is valid
		// here because the type implies EQ. An interval prints low and high. Any other type adds
		// operator and sign, and a null end is appended through StringBuilder as "null".
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[] { 161, 131, 112, 127, 14, 112, 159, 35 })]
		public override string ToString()
		{
			// getType is re-evaluated for each check and each append, which re-reads operator and
			// sign from the field or state each time.
			if (getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
			{
				return new global::java.lang.StringBuilder().append(getType()).append(": ").append(@get())
				.ToString();
			}
			if (getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL)
			{
				return new global::java.lang.StringBuilder().append(getType()).append(": ").append(getLow())
				.append(", ")
				.append(getHigh())
				.ToString();
			}
			return new global::java.lang.StringBuilder().append(getType()).append(": ").append(getOperator())
			.append(" ")
			.append(getSign())
			.append(" ")
			.append(getLow())
			.append(", ")
			.append(getHigh())
			.ToString();
		}
		
		// Explicit interface implementation that forwards to the inherited getInfoObject, so
		// callers holding the component interface get the same object.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent.getInfoObject()
		{
			return getInfoObject();
		}
	}
}
