using System;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.@event;
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection
{
	public class ProviderRange : ProviderComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStatePosition
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getLow()
		{
			if (lowIsInitial)
			{
				return null;
			}
			if (memberLow != null)
			{
				return memberLow;
			}
			string low = state.getString("LOW");
			if (state.getBoolean("LOW_IS_EXIT_VARIABLE"))
			{
				return ((IProviderMemberExitSupport) infoObject).getMembersExit(low);
			}
			string high = state.getString("HIGH");
			// With EQUAL, a non-empty HIGH means LOW is a hierarchy node. In that case HIGH holds
			// the node type name written by SetLowForced. For any other EQUAL member, SetLowForced
			// clears HIGH.
			if (getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL && high != null && java.lang.String.instancehelper_length(high) > 0)
			{
				IProviderNodeType nt = null;
				if (infoObject is IProviderHierarchySupport)
				{
					IProviderHierarchySupport hierarchySupport = (IProviderHierarchySupport) infoObject;
					// Without fix, the first metadata hierarchy is assigned to the characteristic
					// if none is assigned yet. This changes the characteristic itself, not only
					// this range.
					if (!fix)
					{
						if (!hierarchySupport.isHierarchyAssigned())
						{
							java.util.List mdHierarchies = hierarchySupport.getMdHierarchies();
							if (mdHierarchies.size() > 0)
							{
								hierarchySupport.setHierarchy((IProviderMdHierarchy) mdHierarchies.get(0));
							}
						}
						
						if (hierarchySupport.isHierarchyAssigned())
						{
							nt = hierarchySupport.getHierarchy().getNodeType(state.getString("HIGH"));
						}
					}
					else
					{
						// With fix, the hierarchy is looked up by the name, version and due date
						// stored by SetLowForced. The assigned hierarchy is used only if its name
						// matches; otherwise the fix selection hierarchy is used.
						IProviderMdHierarchy mdHierarchy = ((IProviderMdHierarchySupport) hierarchySupport).getMdHierarchy(state.getString("HIERARCHY_NAME"), state.getString("HIERARCHY_VERSION"), state.getCalendarDay("HIERARCHY_DUEDATE"));
						if (hierarchySupport.isHierarchyAssigned() && mdHierarchy != null && java.lang.String.instancehelper_equals(mdHierarchy.getName(), hierarchySupport.getHierarchy().getName()))
						{
							nt = hierarchySupport.getHierarchy().getNodeType(state.getString("HIGH"));
						}
						
						if (nt == null)
						{
							IProviderHierarchy hierarchy = infoObject.getFixSelectionHierarchy(mdHierarchy);
							nt = hierarchy.getNodeType(state.getString("HIGH"));
						}
					}
				}
				if (nt != null && nt is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)
				{
					if (nt is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNodeType)
					{
						Presentation bicsPresentation = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationRsbolToBics(state.getInt("PRESENTATION"));
						memberLow = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNodeType) nt).getMember(low, bicsPresentation);
					}
					else
					{
						memberLow = ((IProviderMemberAccessSupport) nt).getMember(low);
					}
					// If the node type cannot resolve LOW, lookup falls through to the plain
					// member resolution below.
					if (memberLow != null)
					{
						return memberLow;
					}
				}
			}
			// An unset PRESENTATION defaults to KEY_NOT_COMPOUND for compound characteristics and
			// KEY otherwise.
			Presentation presentation = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationRsbolToBics(state.getInt("PRESENTATION"));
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
			// Read-ahead members are used only until setHigh or set clears the list. After that
			// every lookup goes to the characteristic directly.
			if (readAheadMembers != null)
			{
				memberLow = infoObject.getCachedMember(low, infoObject.simplifyPresentation(presentation));
			}
			else
			{
				memberLow = ((ProviderCharacteristic) infoObject).getMember(low, presentation);
			}
			// In this compound mode with a not-compound presentation, the resolved member is
			// replaced by a literal carrying its DISPLAY_KEY_NOT_COMPOUND value. The cache
			// interface is tried before the plain presentation interface.
			if (infoObject.isCompound() && infoObject.getNonUniqueSelectionMode() == 2)
			{
				if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND || presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND)
				{
					Selection.RangeOperator op = getOperator();
					if (op == Selection.RangeOperator.EQUAL || op == Selection.RangeOperator.GREATER_EQUAL || op == Selection.RangeOperator.GREATER_THAN || op == Selection.RangeOperator.LESS_EQUAL || op == Selection.RangeOperator.LESS_THAN || op == Selection.RangeOperator.NOT_EQUAL)
					{
						string strValue;
						if (memberLow is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberCacheSupport)
						{
							strValue = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberCacheSupport) memberLow).getCachedValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
							if (strValue != null)
							{
								memberLow = infoObject.createPresentationLiteralMember();
								((IProviderLiteralMember) memberLow).setValue(Presentation.DISPLAY_KEY_NOT_COMPOUND, strValue);
							}
						}
						else if (memberLow is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport)
						{
							strValue = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) memberLow).getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
							if (strValue != null)
							{
								memberLow = infoObject.createPresentationLiteralMember();
								((IProviderLiteralMember) memberLow).setValue(Presentation.DISPLAY_KEY_NOT_COMPOUND, strValue);
							}
						}
					}
				}
			}
			// This fallback wraps the raw LOW string in a literal, so this path never returns null
			// once low is set.
			if (memberLow == null)
			{
				memberLow = infoObject.createPresentationLiteralMember();
				((IProviderLiteralMember) memberLow).setValue(presentation, low);
			}
			
			// The result is cached in memberLow. Later calls return it without reading the state
			// again until memberLow is replaced.
			return memberLow;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual Selection.RangeSign getSign()
		{
			if (java.lang.String.instancehelper_equals("E", state.getString("SIGN")))
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING;
			}
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setSign(Selection.RangeSign sign)
		{
			if (getSign() != sign)
			{
				if (sign == Selection.RangeSign.INCLUDING)
				{
					state.set("SIGN", "I");
				}
				else
				{
					state.set("SIGN", "E");
				}
				// set low is necessary because of old_low_position
				SetLowForced(getLow(), true);
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getHigh()
		{
			if (highIsInitial)
			{
				return null;
			}
			// EQUAL has no high bound, even when HIGH is filled. In that case HIGH carries the
			// node type name of a hierarchy-node low.
			if (getOperator() == Selection.RangeOperator.EQUAL)
			{
				return null;
			}
			if (memberHigh != null)
			{
				return memberHigh;
			}
			Presentation presentation = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationRsbolToBics(state.getInt("PRESENTATION"));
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
			string high = state.getString("HIGH");
			// A missing HIGH is treated as an empty string, so the member lookup and the literal
			// fallback never receive null.
			if (high == null)
			{
				high = "";
			}
			if (state.getBoolean("HIGH_IS_EXIT_VARIABLE"))
			{
				return ((IProviderMemberExitSupport) infoObject).getMembersExit(high);
			}
			if (readAheadMembers != null)
			{
				memberHigh = infoObject.getCachedMember(high, infoObject.simplifyPresentation(presentation));
			}
			else
			{
				memberHigh = ((ProviderCharacteristic) infoObject).getMember(high, presentation);
			}
			// This applies the same compound not-compound literal replacement as getLow, for the
			// high bound.
			if (infoObject.isCompound() && infoObject.getNonUniqueSelectionMode() == 2)
			{
				if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND || presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND)
				{
					Selection.RangeOperator op = getOperator();
					if (op == Selection.RangeOperator.EQUAL || op == Selection.RangeOperator.GREATER_EQUAL || op == Selection.RangeOperator.GREATER_THAN || op == Selection.RangeOperator.LESS_EQUAL || op == Selection.RangeOperator.LESS_THAN || op == Selection.RangeOperator.NOT_EQUAL)
					{
						string strValue;
						if (memberHigh is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberCacheSupport)
						{
							strValue = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberCacheSupport) memberHigh).getCachedValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
							if (strValue != null)
							{
								memberHigh = infoObject.createPresentationLiteralMember();
								((IProviderLiteralMember) memberHigh).setValue(Presentation.DISPLAY_KEY_NOT_COMPOUND, strValue);
							}
						}
						else if (memberHigh is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport)
						{
							strValue = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) memberHigh).getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
							if (strValue != null)
							{
								memberHigh = infoObject.createPresentationLiteralMember();
								((IProviderLiteralMember) memberHigh).setValue(Presentation.DISPLAY_KEY_NOT_COMPOUND, strValue);
							}
						}
					}
				}
			}
			// This wraps the raw HIGH string in a literal, so getHigh returns null only when high
			// is initial or the operator is EQUAL.
			if (memberHigh == null)
			{
				memberHigh = infoObject.createPresentationLiteralMember();
				((IProviderLiteralMember) memberHigh).setValue(presentation, high);
			}
			
			return memberHigh;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual Selection.RangeOperator getOperator()
		{
			// The cached field takes precedence over the OPERATOR state key. The state key is only
			// converted when the field is null.
			if (@operator != null)
			{
				return @operator;
			}
			string s = state.getString("OPERATOR");
			
			return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.SelectionOperator.convertToBics(s);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setOperator(Selection.RangeOperator @operator)
		{
			if (getOperator() != @operator)
			{
				this.@operator = @operator;
				if (@operator == Selection.RangeOperator.EQUAL)
				{
					state.set("OPERATOR", "EQ");
				}
				else if (@operator == Selection.RangeOperator.BETWEEN)
				{
					state.set("OPERATOR", "BT");
				}
				else if (@operator == Selection.RangeOperator.LESS_EQUAL)
				{
					state.set("OPERATOR", "LE");
				}
				else if (@operator == Selection.RangeOperator.LESS_THAN)
				{
					state.set("OPERATOR", "LT");
				}
				else if (@operator == Selection.RangeOperator.GREATER_EQUAL)
				{
					state.set("OPERATOR", "GE");
				}
				else if (@operator == Selection.RangeOperator.GREATER_THAN)
				{
					state.set("OPERATOR", "GT");
				}
				else if (@operator == Selection.RangeOperator.CONTAINS_PATTERN)
				{
					state.set("OPERATOR", "CP");
				}
				else if (@operator == Selection.RangeOperator.NOT_EQUAL)
				{
					state.set("OPERATOR", "NE");
				}
				else if (@operator == Selection.RangeOperator.NOT_BETWEEN)
				{
					state.set("OPERATOR", "NB");
				}
				else if (@operator == Selection.RangeOperator.NOT_CONTAINS_PATTERN)
				{
					state.set("OPERATOR", "NP");
				}
				else
				{
					BicsResourceBwRuntimeException.hst();
					throw new BicsResourceBwRuntimeException("InvalidSelectionOperator", new System.Object[]{@operator});
				}
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		public virtual int getSelectionStatePosition()
		{
			return selectionStatePosition;
		}
		public virtual void  setSelectionStatePosition(int position)
		{
			this.selectionStatePosition = position;
		}
		private IProviderInfoObjectMember memberLow = null;
		private IProviderInfoObjectMember memberHigh = null;
		/// <summary>
		/// -1 means no selection state position has been assigned.
		/// </summary>
		private int selectionStatePosition = - 1;
		private Selection.RangeOperator @operator;
		private bool lowIsInitial;
		private bool highIsInitial;
		private java.util.List readAheadMembers;
		private int descendantsLevel;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ProviderRange(ProviderInfoObject infoObject, IRfcProxy rfcProxy):base(infoObject, rfcProxy)
		{
			// A new range is an including EQUAL with both bounds initial, so getLow and getHigh
			// return null until a bound is set.
			state.set("SIGN", "I");
			state.set("OPERATOR", java.lang.String.valueOf((object) "EQ"));
			this.@operator = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
			this.lowIsInitial = true;
			this.highIsInitial = true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setLow(IProviderInfoObjectMember member)
		{
			SetLowForced(member, false);
		}
		// this method can be called even if member is null
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void  SetLowForced(IProviderInfoObjectMember member, bool forced)
		{
			int intForced = forced?1:0;
			
			// Compare defined infoObject and infoObject of member. Exception is necessary because Bi_selector is able to create Zselections
			if (member != null && infoObject.Equals(member.getInfoObject()) == false && java.lang.String.instancehelper_equals(member.getInfoObject().getName(), infoObject.getName()) == false)
			{
				BicsResourceBwRuntimeException.hst();
				throw new BicsResourceBwRuntimeException("InvalidSelectionMember", new System.Object[]{"AttributeMember"});
			}
			if (member == null)
			{
				// Clearing an already initial low does nothing and raises no event. lowIsInitial
				// makes getLow return null whatever memberLow still holds.
				if (lowIsInitial == false)
				{
					state.set("LOW", "");
					state.set("HIERARCHY_NAME", "");
					state.set("HIERARCHY_VERSION", "");
					state.set("HIERARCHY_DUEDATE", "");
					
					state.set("LOW_IS_EXIT_VARIABLE", false);
					lowIsInitial = true;
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
			else if (!member.Equals(getLow()) || intForced != 0)
			{
				// The old literal's listener is removed so that later edits of the replaced
				// literal no longer rewrite LOW through onEvent.
				if (memberLow != null)
				{
					if (memberLow is ProviderLiteralMember)
					{
						((ProviderLiteralMember) memberLow).unregisterEventListener(EventTypes.STATE_CHANGED, this);
						memberLow = null;
					}
				}
				memberLow = member;
				// Only an including EQUAL stores a node as a node. The hierarchy name, version and
				// due date are kept so getLow can find the node type again.
				if (@operator == Selection.RangeOperator.EQUAL && getSign() == Selection.RangeSign.INCLUDING && member.getType().isNode() && member is IProviderStructureMember == false)
				{
					state.set("PRESENTATION", java.lang.String.valueOf(0));
					ProviderNode pn = (ProviderNode) member;
					state.set("LOW", ((IProviderPresentationMemberSupport) pn).getValue(infoObject.getMemberPresentationForSelection(getType())));
					state.set("HIGH", ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode) pn).getNodeType().getName());
					// The descendants level shares HIGH_EXIT_SHIFT with setHighShift and
					// setDescendantLevel. Whichever of them writes last wins.
					state.set("HIGH_EXIT_SHIFT", descendantsLevel);
					IProviderHierarchy ph = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode) pn).getNodeType().getHierarchy();
					state.set("HIERARCHY_NAME", ph.getHierarchyName());
					state.set("HIERARCHY_VERSION", ph.getVersion());
					state.set("HIERARCHY_DUEDATE", ph.getDueDate());
					state.set("HIGH_IS_EXIT_VARIABLE", false);
				
					state.set("LOW_IS_EXIT_VARIABLE", false);
				}
				else
				{
					if (member.getType() == MemberType.SINGLE_MEMBER_EXIT)
					{
						state.set("LOW_IS_EXIT_VARIABLE", true);
						state.set("LOW", member.getName());
					}
					else if (member.getType() == MemberType.MEMBER_EXITS)
					{
						// A set of member exits is only valid as an including EQUAL low.
						if (this.@operator != Selection.RangeOperator.EQUAL || this.getSign() != Selection.RangeSign.INCLUDING)
						{
							BicsProgrammErrorException.fly();
							throw new BicsProgrammErrorException();
						}
						state.set("LOW_IS_EXIT_VARIABLE", true);
						state.set("LOW", member.getName());
					}
					else
					{
						if (member.getType() == MemberType.LITERAL_MEMBER)
						{
							((ProviderLiteralMember) memberLow).registerEventListener(EventTypes.STATE_CHANGED, this);
							Presentation literalPresentation = ((IProviderLiteralMember) member).getPresentation();
							// For a variable characteristic that is not a hierarchy node variable,
							// a DISPLAY_KEY_NOT_COMPOUND literal is stored as DISPLAY_KEY. Its
							// value is copied into that presentation so the literal and
							// PRESENTATION agree.
							if (literalPresentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND && infoObject is ProviderVariableCharacteristic)
							{
								bool hierarchyNodeVariable = ((ProviderVariableCharacteristic) infoObject).isHierarchyNodevariable();
								if (hierarchyNodeVariable == false)
								{
									state.set("PRESENTATION", java.lang.String.valueOf(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Presentation.convert(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY)));
									
									((ProviderLiteralMember) memberLow).setValue(Presentation.DISPLAY_KEY, ((ProviderLiteralMember) memberLow).getValue(((ProviderLiteralMember) memberLow).getPresentation()));
								}
								else
								{
									state.set("PRESENTATION", java.lang.String.valueOf(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Presentation.convert(literalPresentation)));
								}
							}
							else
							{
								state.set("PRESENTATION", java.lang.String.valueOf(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Presentation.convert(literalPresentation)));
							}
							setAttributeName(member);
						
							// "L" marks the low as a literal, as distinct from true for exit
							// variables and false for plain members.
							state.set("LOW_IS_EXIT_VARIABLE", "L");
							state.set("LOW", member.getName());
							// A plain high member is re-read in the literal's presentation, so
							// both bounds share the single PRESENTATION key.
							if (memberHigh != null && memberHigh.getType() == MemberType.MEMBER && memberHigh is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport)
							{
								state.set("HIGH", ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) memberHigh).getValue(literalPresentation));
							}
						}
						else
						{
							Presentation presentation = infoObject.getMemberPresentationForSelection(getType());
							// An excluding EQUAL always stores LOW as KEY. A literal high
							// overrides this, because both bounds must share one presentation.
							if (getSign() == Selection.RangeSign.EXCLUDING && getOperator() == Selection.RangeOperator.EQUAL)
							{
								presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
							}
							if (memberHigh != null && memberHigh.getType() == MemberType.LITERAL_MEMBER)
							{
								presentation = ((IProviderLiteralMember) memberHigh).getPresentation();
							}
							state.set("LOW", ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) member).getValue(presentation));
							setAttributeName(member);
						
							state.set("PRESENTATION", java.lang.String.valueOf(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Presentation.convert(presentation)));
							state.set("LOW_IS_EXIT_VARIABLE", false);
							
							// The high bound is rewritten in the chosen presentation, keeping HIGH
							// consistent with PRESENTATION.
							if (memberHigh != null)
							{
								if (memberHigh.getType() == MemberType.MEMBER)
								{
									if (memberHigh is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport)
									{
										state.set("HIGH", ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) memberHigh).getValue(presentation));
									}
								}
								else if (memberHigh.getType() == MemberType.LITERAL_MEMBER)
								{
									state.set("HIGH", memberHigh.getName());
								}
							}
						}
					}
					// reset high data in eq in state and save and instance variable (=same semantic as in ABAP)
					if (@operator == Selection.RangeOperator.EQUAL)
					{
						state.set("HIGH", "");
						state.set("HIGH_IS_EXIT_VARIABLE", false);
						if (memberHigh != null && memberHigh is ProviderLiteralMember)
						{
							((ProviderLiteralMember) memberHigh).unregisterEventListener(EventTypes.STATE_CHANGED, this);
							memberHigh = null;
						}
					}
				}
				// signal, low is not initial
				lowIsInitial = false;
				raiseEvent(EventTypes.STATE_CHANGED);
			}
			
		}
		/// <summary> Returns the type of this <code>ProviderSelectionComponent</code>.</summary>
		/// <returns> Type SINGLE_MEMBER, INTERVAL, or RANGE.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Selection.ComponentType getType()
		{
			// Including EQUAL gives SINGLE_MEMBER, including BETWEEN gives INTERVAL, and every
			// other combination gives RANGE. For example, an excluding EQUAL is RANGE.
			if (getOperator() == Selection.RangeOperator.EQUAL && getSign() == Selection.RangeSign.INCLUDING)
			{
				return Selection.ComponentType.SINGLE_MEMBER;
			}
			else if (getOperator() == Selection.RangeOperator.BETWEEN && getSign() == Selection.RangeSign.INCLUDING)
			{
				// although NOT_BETWEEN is not included, this line is correct.
				return Selection.ComponentType.INTERVAL;
			}
			return Selection.ComponentType.RANGE;
		}
		
		/// <summary> Sets the attribute name in dependence if given member is an attribute or not.
		/// The name is used for addition select statements which requires a leading 0BIC/ZBIC...
		/// </summary>
		/// <param name="member">:the member that is used to distinguish between attributes and chars
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void  setAttributeName(IProviderInfoObjectMember member)
		{
			if (member.getInfoObject() is IProviderAttribute)
			{
				state.set("ATTRIBUTE_NAME", member.getInfoObject().getName());
			}
		}
		/// <summary> Returns the current selection member.</summary>
		/// <returns> the selection member.
		/// </returns>
		/// <throws>  BicsDa_BiResourceException Occurring technical problems are passed to the outside bics layer by *                             BicsDa_BiResourceExceptions. This gives information about the originating error. The actual exceptions can be obtained with the getNested() method  </throws>
		/// <throws>  BicsDa_ProviderException If the provider cannot fulfill the request. </throws>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IProviderInfoObjectMember get()
		{
			// A single member exists only for EQUAL. Any other operator throws instead of
			// returning the low bound.
			if (getOperator() != Selection.RangeOperator.EQUAL)
			{
				BicsResourceBwRuntimeException.hst();
				throw new BicsResourceBwRuntimeException("InvalidRangeOperator", new System.Object[]{getOperator()});
			}
			return getLow();
		}
		
		/// <summary> Returns the position of the low member in the hierarchy package.
		/// For RANGE components only.
		/// </summary>
		/// <returns> the position relative to the reference node, 
		/// Negative values mean: the position is lower than the reference node,
		/// Positive values mean: the position is higher than the reference node.
		/// </returns>
		/// <throws>  BicsDa_ProviderException If the provider cannot fulfill the request. </throws>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getLowShift()
		{
			// This reads LOW_EXIT_SHIFT straight from the state. Nothing in this class sets it
			// except setLowShift and setShift.
			return state.getInt("LOW_EXIT_SHIFT");
		}
		
		/// <summary> 
		/// Returns the position of the high member in the hierarchy package.
		/// For RANGE components only.
		/// </summary>
		/// <returns> the position relative to the reference node, 
		/// Negative values mean: the position is lower than the reference node,
		/// Positive values mean: the position is higaher than the reference node.
		/// </returns>
		/// <throws>  BicsDa_ProviderException If the provider cannot fulfill the request. </throws>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getHighShift()
		{
			return state.getInt("HIGH_EXIT_SHIFT");
		}
		
		/// <summary> Sets the position of the low member in the hierarchy package.
		/// For RANGE components only.
		/// </summary>
		/// <param name="shift">: the position to be set, relative to the reference node, 
		/// Negative values mean: the position is lower than the reference node,
		/// Positive values mean: the position is higher than the reference node.
		/// </param>
		/// <throws>  BicsDa_ProviderException If the provider cannot fulfill the request. </throws>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setLowShift(int shift)
		{
			// An unchanged shift raises no event.
			if (shift != this.getLowShift())
			{
				state.set("LOW_EXIT_SHIFT", shift);
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		
		// A range read from a row of the selection: the operator and the bounds come from the row.
		public ProviderRange(ProviderInfoObject infoObject, IRfcStructure selectionState, bool fix, java.util.List readAheadMembers) : base(infoObject, selectionState, fix)
		{
			this.readAheadMembers = readAheadMembers;
		}

		/// <summary> 
		/// Constructs a new <code>ProviderRange</code>,<br> 
		/// containing a list of read ahead members.
		/// </summary>
		/// <param name="infoObject">: the infoObject to which this <code>ProviderRange</code> belongs.
		/// </param>
		/// <param name="rfcProxy">: for communication with the ABAP provider
		/// </param>
		/// <param name="readAheadMembers">: list of read ahead members
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ProviderRange(ProviderInfoObject infoObject, IRfcProxy rfcProxy, java.util.List readAheadMembers):this(infoObject, rfcProxy)
		{
			// This repeats the chained constructor's defaults and adds the read-ahead list, which
			// only getLow and getHigh consult.
			state.set("SIGN", "I");
			state.set("OPERATOR", java.lang.String.valueOf((object) "EQ"));
			this.@operator = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
			this.readAheadMembers = readAheadMembers;
			this.lowIsInitial = true;
			this.highIsInitial = true;
		}
		
		/// <summary> Sets the members for the high bound of the interval or the ones specified 
		/// by the operator parameter. A value for high bound has to be set if operator 
		/// is different from <code>BicsDa_Selection_Constants.EQUAL</code>.
		/// </summary>
		/// <param name="member">: 
		/// For all operators of the <code>BicsDa_Selection_Constants.RangeOperator</code> type 
		/// and for <code>BicsDa_Selection_Constants.SINGLE_MEMBER</code>, 
		/// <code>BicsDa_Selection_Constants.INTERVAL</code> component types:
		/// 
		/// A already existing instance of the  <code>dataaccess.provider.selector.InfoObjectMember</code> interface supported by the provider, 
		/// taken from the result set or created with <code>dataaccess.provider.selector.factory.SelectionFactory.createInfoObjectMember()</code>.
		/// 
		/// Hierarchy related supported optional types for range high are  
		/// <code>dataaccess.provider.selector.optional.IProviderMemberPath</code>, 
		/// <code>dataaccess.provider.selector.optional.IProviderMemberPosition</code>, 
		/// <code>and dataaccess.provider.selector.optional.IProviderMemberLevel</code>.
		/// 
		/// For component types BicsDa_Selection_Constants.MEMBERS at non hierarchical info objects in 
		/// <code>dataaccess.provider.selector.InfoObjectSelection</code> and for BicsDa_Selection_Constants.MEMBERS_OF_NODETYPE at 
		/// non hierarchical info objects in <code>dataaccess.provider.selector.hierarchy.HierarchySelection</code>, it is 
		/// possible to create a <code>dataaccess.provider.selector.members.MultipleMembers</code> object with 
		/// <code>dataaccess.provider.selector.factory.SelectionFactory.createMultipleMembers()</code>  to select more than one member. Members are added to the multiple
		/// member object successively and are either all EXCLUDING or become all INCLUDING with
		/// <code>dataaccess.provider.selector.members.IProviderMultipleMembers.setSign()</code>.
		/// The operator has to be BicsDa_Selection_Constants.EQUAL and sign BicsDa_Selection_Constants.INCLUDING or BicsDa_Selection_Constants.EXCLUDING.
		/// 
		/// For component type of BicsDa_Selection_Constants.HIERARCHY_NODES at hierarchies of 
		/// <code>dataaccess.provider.selector.hierarchy.HierarchySelection</code>, 
		/// it is possilbe to create a <code>dataaccess.provider.selector.hierarchy.members.HierarchyMultipleNodes</code> object with 
		/// <code>dataaccess.provider.selector.factory.SelectionFactory.createHierarchyMultipleNodes()</code> to select more than one hierarchy node.
		/// Hierarchy nodes then has to be added to the multiple nodes object successively
		///in the order as they shall appear at the ABAP provider for consecutive invocations
		/// of high bound set/get. Each is either EXCLUDING or becomes all INCLUDING with
		/// <code>dataaccess.provider.selector.hierarchy.members.HierarchyMultipleNodes.setSign()</code>.
		/// The operator has to be BicsDa_Selection_Constants.EQUAL and sign BicsDa_Selection_Constants.INCLUDING or BicsDa_Selection_Constants.EXCLUDING.
		/// 
		/// For component type BicsDa_Selection_Constants.INTERVAL the expected high bound interval has to
		/// be set in addition to the low bound interval with <code>setLow()</code>.
		/// 
		///Exit variables can be set instead of actual high members, if 
		/// supported by the provider. The method
		/// <code> dataaccess.provider.selector.optional.member.IProviderMemberExitSupport.supportsVariables()</code> 
		/// determines whether variable members are supported or not.
		/// In this case BicsDa_Selection_Constants.MEMBER_EXITS (false or true, if supported) can be set at 
		/// the optionally supported
		///<code>dataaccess.provider.selector.optional.member.IProviderMemberExitSupport</code> 
		///interface only for non-hierarchy ranges and BicsDa_Selection_Constants.SINGLE_MEMBER_EXIT at 
		///at a <code>IProviderSingleMemberExit</code> object. Of
		///course member exits can be combined with actual or variable members to form a union member and to set
		///it at the <code>setHigh()</code> method.
		///
		///BicsDa_Selection_Constants.MEMBER_EXITS and BicsDa_Selection_Constants.SINGLE_MEMBER_EXIT can only be set for BicsDa_Selection_Constants.INTERVAL or 
		///BicsDa_Selection_Constants.SINGLE_MEMBER  components.    
		/// 
		/// All members that are components of a <code>InfoObjectSelection</code> object  taken from the 
		/// ProviderParameter.result.Edm set have to be converted via 
		/// <code>dataaccess.provider.selector.InfoObjectSelection.convertMember(member)</code>
		/// before they are assigned to a selection.
		/// 
		/// Unsupported optional members will cause a 
		/// ProviderNotSupportedException to be thrown by this method.
		/// 
		///The optional ProviderInterface BicsDa_Selection_Member.IProviderMemberPosition , BicsDa_Selection_Member.IProviderMemberPath, and BicsDa_Selection_Member.IProviderMemberLevel are not supported in the ABAP OLAP workbench InfoObjectSelection.
		/// </param>
		/// <throws>  BicsDa_BiResourceException Occurring technical problems are passed to the outside bics layer by *                             BicsDa_BiResourceExceptions. This gives information about the originating error. The actual exceptions can be obtained with the getNested() method  </throws>
		/// <throws>  BicsDa_ProviderException If the provider cannot fulfill the request. </throws>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setHigh(IProviderInfoObjectMember member)
		{
			// The read-ahead list is dropped before validation, so it is gone even when this call
			// throws.
			readAheadMembers = null;
			
			// EQUAL ranges have no high bound; a high can only be set after switching the
			// operator.
			if (getOperator() == Selection.RangeOperator.EQUAL)
			{
				BicsResourceBwRuntimeException.hst();
				throw new BicsResourceBwRuntimeException("InvalidRangeOperator", new System.Object[]{Selection.RangeOperator.EQUAL});
			}
			
			// Compare defined infoObject and infoObject of member. Exception is necessary because Bi_selector is able to create Zselections
			if (member != null && infoObject.Equals(member.getInfoObject()) == false && java.lang.String.instancehelper_equals(member.getInfoObject().getName(), infoObject.getName()) == false)
			{
				BicsResourceBwRuntimeException.hst();
				throw new BicsResourceBwRuntimeException("InvalidSelectionMember", new System.Object[]{"AttributeMember"});
			}
			if (member == null)
			{
				// Clearing an already initial high does nothing and raises no event.
				if (highIsInitial == false)
				{
					state.set("HIGH", "");
					state.set("HIGH_IS_EXIT_VARIABLE", false);
					highIsInitial = true;
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
			else if (!member.Equals(this.getHigh()))
			{
				// unregister literal member if existing because change of literal member -> presentation of ranges is changed 
				if (memberHigh != null && memberHigh is ProviderLiteralMember)
				{
					((ProviderLiteralMember) memberHigh).unregisterEventListener(EventTypes.STATE_CHANGED, this);
				}
				// Hierarchy nodes are accepted only as a low bound.
				if (member.getType() == MemberType.HIERARCHY_NODE)
				{
					BicsResourceBwRuntimeException.hst();
					throw new BicsResourceBwRuntimeException("InvalidSelectionMember", new System.Object[]{"HierarchyNode"});
				}
				memberHigh = member;
				// A single exit variable is stored by name; a set of member exits is rejected for
				// the high bound.
				if (member is ProviderSingleMemberExit)
				{
					state.set("HIGH_IS_EXIT_VARIABLE", true);
					state.set("HIGH", member.getName());
				}
				else if (member is ProviderMembersExit)
				{
					BicsProgrammErrorException.fly();
					throw new BicsProgrammErrorException();
				}
				else
				{
					if (member.getType() == MemberType.LITERAL_MEMBER)
					{
						((ProviderLiteralMember) memberHigh).registerEventListener(EventTypes.STATE_CHANGED, this);
						Presentation literalPresentation = ((IProviderLiteralMember) member).getPresentation();
						state.set("PRESENTATION", java.lang.String.valueOf(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Presentation.convert(literalPresentation)));
						state.set("HIGH_IS_EXIT_VARIABLE", "L");
						state.set("HIGH", member.getName());
						// A plain low member is re-read in the literal's presentation so both
						// bounds share PRESENTATION.
						if (memberLow != null && memberLow.getType() == MemberType.MEMBER && memberLow is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport)
						{
							state.set("LOW", ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) memberLow).getValue(literalPresentation));
						}
					}
					else
					{
						Presentation presentation = infoObject.getMemberPresentationForSelection(getType());
						// A literal low dictates the presentation, because it cannot be converted
						// to another one.
						if (memberLow != null && memberLow.getType() == MemberType.LITERAL_MEMBER)
						{
							presentation = ((IProviderLiteralMember) memberLow).getPresentation();
						}
						state.set("HIGH", ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) member).getValue(presentation));
						state.set("PRESENTATION", java.lang.String.valueOf(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Presentation.convert(presentation)));
						state.set("HIGH_IS_EXIT_VARIABLE", false);
						if (memberLow != null && memberLow is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport)
						{
							if (memberLow.getType() == MemberType.MEMBER)
							{
								state.set("LOW", ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) memberLow).getValue(presentation));
							}
							else if (memberLow.getType() == MemberType.LITERAL_MEMBER)
							{
								state.set("LOW", memberLow.getName());
							}
						}
					}
				}
				// signal, high is not initial
				highIsInitial = false;
				raiseEvent(EventTypes.STATE_CHANGED);
			}
			
		}
		
		/// <summary> 
		/// Sets the selection member. For <code>EQUAL</code> components only.
		/// This method participates in read ahead selection handling.
		/// </summary>
		/// <param name="member">: the member.
		/// </param>
		/// <throws>  BicsDa_BiResourceException Occurring technical problems are passed to the outside bics layer by *                             BicsDa_BiResourceExceptions. This gives information about the originating error. The actual exceptions can be obtained with the getNested() method  </throws>
		/// <throws>  BicsDa_ProviderException If the provider cannot fulfill the request. </throws>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  set(IProviderInfoObjectMember member)
		{
			if (getOperator() != Selection.RangeOperator.EQUAL)
			{
				BicsResourceBwRuntimeException.hst();
				throw new BicsResourceBwRuntimeException("InvalidRangeOperator", new System.Object[]{getOperator()});
			}
			// call set low because behavior is same as get()
			setLow(member);
			// The read-ahead list is cleared only after setLow, so the equality check inside
			// setLow can still resolve the current low from the cached members.
			readAheadMembers = null;
		}
		
		/// <summary> Signals the listener about an event and passes through the <code>IEvent</code> object. Is called because of the registration at the low and high bound for hierarchy nodes.</summary>
		/// <param name="event">the event received from the
		/// <code>IEventDispatcher</code>.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  onEvent(IEvent @event)
		{
			// Literal bounds notify this listener when they change; their names are copied back
			// into LOW and HIGH before the event is forwarded.
			if (memberLow != null)
			{
				state.set("LOW", memberLow.getName());
			}
			if (memberHigh != null)
			{
				state.set("HIGH", memberHigh.getName());
			}
			raiseEvent(@event.getType());
		}
		
		/// <summary> Creates a String representation of the current
		/// <code>ProviderRange</code>. Result will look like:
		/// "{COMPONENT_TYPE}: operator (EQUAL or BETWEEN) sign (INCLUDING or EXCLUDING) value1, value2"
		/// 
		/// </summary>
		/// <returns>a String representation of the current
		/// <code>ProviderRange</code>
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.String ToString()
		{
			// For SINGLE_MEMBER, get() is equal to getLow(), because the type implies EQUAL.
			if (getType() == Selection.ComponentType.SINGLE_MEMBER)
			{
				return new java.lang.StringBuilder().append((object) getType()).append(": ").append((object) get()).ToString();
			}
			else if (getType() == Selection.ComponentType.INTERVAL)
			{
				return new java.lang.StringBuilder().append((object) getType()).append(": ").append((object) getLow()).append(", ").append((object) getHigh()).ToString();
			}
			return new java.lang.StringBuilder().append((object) getType()).append(": ").append((object) getOperator()).append(" ").append((object) getSign()).append(" ").append((object) getLow()).append(", ").append((object) getHigh()).ToString();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setHighShift(int shift)
		{
			// An unchanged shift raises no event.
			if (shift != this.getHighShift())
			{
				state.set("HIGH_EXIT_SHIFT", shift);
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getShift()
		{
			// The generic shift is the low bound's shift.
			return getLowShift();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setShift(int shift)
		{
			setLowShift(shift);
		}
		/// <summary> Returns true if the low bound is set.
		/// </summary>
		/// <returns> true if low bound is set.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool isValid()
		{
			// Once low is set, getLow falls back to a literal, so this is false only for an
			// initial low or an exit lookup that returns null.
			if (this.getLow() != null)
			{
				return true;
			}
			return false;
		}
		public virtual int getDescendantsLevel()
		{
			return descendantsLevel;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setDescendantLevel(int level)
		{
			// This writes the same HIGH_EXIT_SHIFT key as setHighShift. The field also feeds later
			// node lows set through SetLowForced.
			if (level != descendantsLevel)
			{
				descendantsLevel = level;
				state.set("HIGH_EXIT_SHIFT", level);
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
	}
}
