/*
 * Represents one line of a result-set axis as an ordered list of tuple elements, one per
 * characteristic on that axis, and derives hierarchy information from them. A tuple is filled
 * once, either from a provider tuple by setupElements or as an aggregation line by
 * setupAggregationTuple. Both walk the elements in order, reuse element objects from a reference
 * or preceding tuple where they can, and record the focus element, drill and group levels, and the
 * overall-result and base-member flags. Display level and drill state are worked out lazily from
 * the focus element and cached until resetDrillState or destroy. Navigation to neighbouring,
 * parent, child and similar tuples goes through the owning axis by m_indexOnAxis, so that index
 * must match the tuple's position on the axis.
 */
using System;
using System.ComponentModel;
using System.Text;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.exceptions;
using DrillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState;
using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples
{
	public class RsAxisTuple : RsAxisTupleBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisHierarchyTupleInfo, IObjectProviderAccess 
	{
		/// <summary>
		/// Elements in characteristic order: position i holds the element for the axis
		/// characteristic with index i. One element object can be shared by several consecutive
		/// tuples.
		/// </summary>
		private IModifiableListBase m_elements;

		/// <summary>
		/// Position of this tuple on its axis. A negative value marks the tuple as invalid, and
		/// previousTuple, nextTuple, compareTo and the data-cell lookup all use it as the line
		/// coordinate.
		/// </summary>
		private int m_indexOnAxis;

		/// <summary>
		/// Running value built by addHashCodeComponent from the internal ids of the members in
		/// element order. getSimilarTuple builds a value the same way and compares it with
		/// getInternalHashCode of other tuples.
		/// </summary>
		private int m_hashCode;

		/// <summary>
		/// True only while every element holds a RESULT member or a structure member.
		/// </summary>
		private bool m_overallResult;

		/// <summary>
		/// Starts true and is cleared by setupElements as soon as an element holds neither a MEMBER
		/// nor a SERVER_BASED_FORMULA member outside a structure characteristic.
		/// </summary>
		private bool m_hasOnlyBaseMembers;

		// The levels and the drill state are kept in bytes; -1 marks a value not worked out yet.
		private byte m_drillLevel;

		/// <summary>
		/// Number of elements whose member is not a result, not counting structure members;
		/// isDetail compares it with the axis maximum.
		/// </summary>
		private byte m_groupLevel;

		/// <summary>
		/// Same count as m_groupLevel, but structure members are included.
		/// </summary>
		private byte m_groupLevelWithStructure;

		/// <summary>
		/// Cached result of getDisplayLevel; 255 read as sbyte is -1, meaning not yet computed.
		/// </summary>
		private byte m_axisHierarchyDisplayLevel;

		/// <summary>
		/// Cached DrillState code from getDrillState; resetDrillState sets it back to 255, which
		/// reads as -1.
		/// </summary>
		private byte m_axisHierarchyDrillState;

		/// <summary>
		/// The last element, in element order, whose member is not a result; it drives drill state,
		/// display level, parent and children.
		/// </summary>
		private RsAxisTupleElement m_axisHierarchyFocusElement;

		public override int getAxisIndex()
		{
			return m_indexOnAxis;
		}

		/// <summary>
		/// Binds the tuple to the axis and the provider tuple and builds one element per provider
		/// element. When referenceTuple is given, elements are taken over from it position by
		/// position while the members match. After the first position that cannot be taken over,
		/// the flag stays cleared, so that element and every later one are newly allocated. The
		/// loop also tracks the focus element, levels, overall result, base members and hash, and
		/// afterwards checks that exactly elementSize provider elements were read.
		/// </summary>
		public virtual void  setupElements(IRsAxisCommon axis, IProviderRsAxisTuple providerAxisTuple, int indexOnAxis, int elementSize, RsAxisTuple referenceTuple, bool isDrillOperation)
		{
			int isDrillOperation_Int = isDrillOperation ? 1 : 0;
			base.setup(axis, providerAxisTuple);
			m_indexOnAxis = indexOnAxis;
			
			// The list is created before the size check, so a tuple with no elements still has an
			// element list and size() returns 0.
			m_elements = NonSortingModifiableList.createNonSortingModifiableList(getSessionAnchor(), elementSize);

			if (elementSize > 0)
			{
				// fill elements
				m_drillLevel = unchecked((byte) (- 1));
				// Events are off while the list is filled element by element and are switched back
				// on only after the loop.
				m_elements.setRaiseEvents(false);
				java.util.List providerElements = getProviderObject().getElements();

				int i = 0;
				// Starts as an overall result; the first element holding neither a RESULT nor a
				// structure member clears it.
				setIsOverallResult(true);
				// Copying is tried only when there is a reference tuple; once the flag is set to 0
				// it is never set back to 1 within this call.
				int isCopyTupleElement_Int = (referenceTuple == null) ? 0 : 1;
				for (int numElements = providerElements.size(); i < numElements; i++)
				{
					IProviderRsAxisTupleElement current = (IProviderRsAxisTupleElement)providerElements.get(i);
					RsAxisTupleElement resultElement = null;
					if (isCopyTupleElement_Int != 0)
					{
						// try to copy element from reference tuple
						RsAxisTupleElement referenceElement = (RsAxisTupleElement)referenceTuple.getElement(i);
						// copy the element, if the member and the other attributes are equal
						IProviderRsAxisTupleElement currentReferenceProvider = referenceElement.getProviderObject();
						// Members are compared with Equals; a mismatch at any position ends
						// copying for this and all later positions.
						if (currentReferenceProvider.getCharacteristicMember().Equals(current.getCharacteristicMember()))
						{
							// For non-node members with hierarchy support, a changed display level
							// can also block copying. Example with the hierarchy active: reference
							// level 1 and current level 0 on a single member keep copying, while
							// current level 2 stops it. Without an active hierarchy and outside a
							// drill operation, a reference level greater than or equal to the
							// current one also stops it.
							if (!current.getCharacteristicMember().getType().isNode() && current is IProviderRsAxisTupleElementHierarchySupport)
							{
								IProviderRsAxisTupleElementHierarchySupport currentHierarchy = (IProviderRsAxisTupleElementHierarchySupport)current;
								IProviderRsAxisTupleElementHierarchySupport currentRefHierarchy = (IProviderRsAxisTupleElementHierarchySupport)currentReferenceProvider;
								if (currentRefHierarchy.getDisplayLevel() != currentHierarchy.getDisplayLevel())
								{
									if (getAxis().getAxis().isHierarchyActive())
									{
										if (!current.getCharacteristicMember().getType().isSingleMember() || currentHierarchy.getDisplayLevel() != 0)
										{
											isCopyTupleElement_Int = 0;
										}
									}
									else if (isDrillOperation_Int != 0)
									{
										// no element of the structure is set as active so the characteristic always has drill level 0
										if (!current.getCharacteristicMember().getType().isSingleMember() || currentHierarchy.getDisplayLevel() != 0)
										{
											isCopyTupleElement_Int = 0;
										}
									}
									else if (!current.getCharacteristicMember().getType().isSingleMember() || currentHierarchy.getDisplayLevel() != 0 || currentRefHierarchy.getDisplayLevel() >= currentHierarchy.getDisplayLevel())
									{
										isCopyTupleElement_Int = 0;
									}
								}
							}
							if (isCopyTupleElement_Int != 0)
							{
								resultElement = referenceElement;
								// A shared element keeps track of the tuples using it. This tuple
								// is added only when the element's last tuple lies before it on
								// the axis; an element whose last tuple is null is not extended.
								if (resultElement.getLastTuple() != null && resultElement.getLastTuple().getAxisIndex() < getAxisIndex())
								{
									resultElement.addTuple(this);
								}
							}
						}
						else
						{
							isCopyTupleElement_Int = 0;
						}
					}
					if (resultElement == null)
					{
						// read element attributes and create an element
						resultElement = getResultSet().allocateRsAxisTupleElement();
						// New elements get their position and a fingerprint created by the axis,
						// and are then registered with the axis's parent-child detection for
						// position i.
						resultElement.setup(this, current, (byte) i, getAxis().createFingerprint());
						getAxis().addToParentChildDetectors(i, resultElement);
					}
					// if drill level is not yet set check if the current element is the focus element (i.e. not a result)
					IQvCharacteristicMember member = resultElement.getCharacteristicMember();
					// A null member is handled as LITERAL_MEMBER, which is not RESULT and not a
					// structure member, so it clears the overall-result flag; it adds nothing to
					// the hash.
					MemberType memberType = MemberType.LITERAL_MEMBER;
					if (member != null)
						memberType = member.getType();
					// Each non-result element overwrites the focus, so the focus ends as the last
					// non-result element. Example: members [Germany, Result, key figure of a
					// structure] give drill level 2, group level with structure 2 and group level
					// 1.
					if (!memberType.isResult())
					{
						m_drillLevel = (byte) i;
						m_axisHierarchyFocusElement = resultElement;
						// increase group level
						m_groupLevelWithStructure = (byte) (m_groupLevelWithStructure + 1);
						if (!(member is IQvStructureMember))
							m_groupLevel = (byte) (m_groupLevel + 1);
					}

					// overall result?
					if (isOverallResult() && !ReferenceEquals(memberType, MemberType.RESULT) && !(member is IQvStructureMember))
					{
						setIsOverallResult(false);
					}
					m_elements.add(resultElement);
					// check base member
					if (!ReferenceEquals(memberType, MemberType.MEMBER) && !ReferenceEquals(memberType, MemberType.SERVER_BASED_FORMULA) && !resultElement.getCharacteristic().isStructure())
					{
						setHasOnlyBaseMembers(false);
					}

					if (member != null)
					{
						// Only non-null members contribute to the hash, in element order.
						m_hashCode = addHashCodeComponent(member.getInternalId(), m_hashCode);
					}
				}
				m_elements.setRaiseEvents(true);
				// Casting to sbyte turns the 255 sentinel back into -1. If no element was a
				// non-result, drill level 0 is used and the first element becomes the focus.
				if ((sbyte) m_drillLevel == - 1)
				{
					m_drillLevel = 0;
					m_axisHierarchyFocusElement = (RsAxisTupleElement)getElement(0);
				}
				// i counts the provider elements read. A provider list whose length differs from
				// elementSize raises error 0002 with the axis text, after its elements have
				// already been added.
				if (i != elementSize)
				{
					throw new BicsBaseRuntimeException("0002", new object[] { getAxis().ToString() });
				}
			}
			else
			{
				// With no elements, the levels are 0, the tuple is not an overall result and no
				// focus element is set.
				m_drillLevel = 0;
				m_groupLevel = 0;
				m_groupLevelWithStructure = 0;
				setIsOverallResult(false);
			}
		}

		public override int getGroupLevel()
		{
			// The sbyte cast reads the stored byte as signed; for counts up to 127 this is the
			// stored count.
			return (sbyte) m_groupLevel;
		}

		/// <summary>
		/// Only the drill-state cache is cleared; the cached display level is kept.
		/// </summary>
		public virtual void  resetDrillState()
		{
			m_axisHierarchyDrillState = unchecked((byte) (- 1));
		}

		public override RsAxisTupleElementBase getElement(int index)
		{
			// index is the characteristic position on the axis; the stored element is cast back to
			// RsAxisTupleElement.
			RsAxisTupleElement retValue = (RsAxisTupleElement)m_elements.get(index);
			return retValue;
		}

		public override bool isOverallResult()
		{
			return m_overallResult;
		}

		public virtual int getGroupLevelWithStructure()
		{
			return (sbyte) m_groupLevelWithStructure;
		}

		/// <summary>
		/// Display level and drill state start at the 255 sentinel, so both are computed on first
		/// use. The base-members flag starts true and is only ever cleared during setup.
		/// </summary>
		public RsAxisTuple()
		{
			m_drillLevel = 0;
			m_hashCode = 0;
			m_axisHierarchyDisplayLevel = unchecked((byte) (- 1));
			m_axisHierarchyDrillState = unchecked((byte) (- 1));
			setIsOverallResult(false);
			setHasOnlyBaseMembers(true);
		}

		/// <summary>
		/// Builds a result line for one aggregated characteristic. Positions before the aggregated
		/// characteristic reuse the previous tuple's elements, so this tuple cannot be the first on
		/// the axis when that index is above 0. From the aggregated position on, each element holds
		/// structure1Member or structure2Member where its characteristic matches, and otherwise the
		/// characteristic's result member for the aggregation type. An equal element from the
		/// previous tuple is reused when isSameAsPrevious allows. The hash code and the
		/// base-members flag are not updated here.
		/// </summary>
		public virtual void  setupAggregationTuple(AxisResultAggregationHelper aggregationHelper, int indexOnAxis, QvCharacteristicResultAggregationType aggregation, IQvCharacteristicMember structure1Member, IQvCharacteristicMember structure2Member)
		{
			RsAxisGeneric axis = aggregationHelper.getAxis();
			base.setup(axis, null);
			m_indexOnAxis = indexOnAxis;
			// The element count is the number of characteristics on the axis, not a provider
			// element count.
			int charCount = axis.getAxis().getCharacteristics().size();
			m_elements = ModifiableList.createModifiableList(getSessionAnchor(), charCount);

			if (charCount > 0)
			{
				// fill elements
				m_drillLevel = unchecked((byte) (- 1));
				m_elements.setRaiseEvents(false);
				setIsOverallResult(true);
				int indexOfAggregatedCharacteristic = aggregationHelper.getCharacteristic().getIndex();
				for (int i = 0; i < charCount; i++)
				{
					RsAxisTupleElement element;
					if (i >= indexOfAggregatedCharacteristic)
					{
						IQvCharacteristicMember member;
						// Characteristics are matched to the structure members by reference
						// identity.
						if (structure1Member != null && ReferenceEquals(axis.getAxis().getCharacteristics().get(i), structure1Member.getCharacteristic()))
						{
							member = structure1Member;
						}
						else if(structure2Member != null && ReferenceEquals(axis.getAxis().getCharacteristics().get(i), structure2Member.getCharacteristic()))
						{
							member = structure2Member;
						}
						else
						{
							member = ((IQvCharacteristic)axis.getAxis().getCharacteristics().get(i)).getResultMember(aggregation);
						}

						// isSameAsPrevious reads this tuple's element at i-1, which is already in
						// m_elements because elements are added in order.
						if (isSameAsPrevious(i, member))
						{
							// reference element from previous tuple
							element = (RsAxisTupleElement)previousTuple().getElement(i);
							// check the live cycle of the referenced element
							// maybe the reference is destroyed and not valid anymore
							if (element.getLastTuple() != null && element.getLastTuple().getAxisIndex() < getAxisIndex())
							{
								element.addTuple(this);
							}
						}
						else
						{
							// New aggregation elements are created directly rather than allocated
							// from the result set; structure elements take their display level
							// from the helper.
							element = new RsAxisTupleElement();

							if (structure1Member != null && ReferenceEquals(axis.getAxis().getCharacteristics().get(i), structure1Member.getCharacteristic()))
							{
								element.setupAggregationTupleElement(this, (byte) i, structure1Member, (byte)aggregationHelper.getDisplayLevel(structure1Member));
							}
							else if (structure2Member != null && ReferenceEquals(axis.getAxis().getCharacteristics().get(i), structure2Member.getCharacteristic()))
							{
								element.setupAggregationTupleElement(this, (byte) i, structure2Member, (byte)aggregationHelper.getDisplayLevel(structure2Member));
							}
							else
							{
								element.setupAggregationTupleElement(this, (byte) i, aggregation);
							}
							getAxis().addToParentChildDetectors(i, element);
						}
					}
					else
					{
						// take over the element of the previous tuple for the characteristics before the aggregated one
						element = (RsAxisTupleElement)previousTuple().getElement(i);
						if (element.getLastTuple() != null && element.getLastTuple().getAxisIndex() < getAxisIndex())
						{
							element.addTuple(this);
						}
					}

					m_elements.add(element);

					// if drill level is not yet set check if the current element is the focus element (i.e. not a result)
					IQvCharacteristicMember geElmember = element.getCharacteristicMember();
					MemberType memberType = MemberType.LITERAL_MEMBER;
					if (geElmember != null)
						memberType = geElmember.getType();
					// Same focus and level bookkeeping as in setupElements, but with no fallback
					// when every element is a result. In that case the drill level stays at the
					// 255 sentinel (read as -1) and the focus stays null.
					if (!memberType.isResult())
					{
						m_drillLevel = (byte) i;
						m_axisHierarchyFocusElement = element;
						// increase group level
						m_groupLevelWithStructure = (byte) (m_groupLevelWithStructure + 1);
						if (!(geElmember is IQvStructureMember))
							m_groupLevel = (byte) (m_groupLevel + 1);
					}

					// overall result?
					if (isOverallResult() && !ReferenceEquals(memberType, MemberType.RESULT) && !(geElmember is IQvStructureMember))
					{
						setIsOverallResult(false);
					}
				}
				m_elements.setRaiseEvents(true);
			}
		}

		/// <summary>
		/// Computes the state from the focus element on the first call and caches its code. If the
		/// focus element is not EXPANDED, the tuple's own state is derived instead. It is
		/// DRILL_DOWN when the focus element spans more than one tuple and COLLAPSED when the focus
		/// is not the last element. Otherwise it is the element's own state, or LEAF when that is
		/// null. Example: three elements with the focus at position 1, used by one tuple, gives
		/// COLLAPSED since 1 &lt; 2.
		/// </summary>
		public virtual DrillState getDrillState()
		{
			if ((sbyte) m_axisHierarchyDrillState == - 1)
			{
				// calculate drill state
				if (m_axisHierarchyFocusElement == null || isOverallResult() && m_axisHierarchyFocusElement.getCharacteristicMember().getType().isResult())
				{
					return DrillState.LEAF;
				}

				DrillState drillState = m_axisHierarchyFocusElement.getDrillState();
				// check the element if it is really expanded, otherwise only take the drill state of the element
				if (!ReferenceEquals(drillState, DrillState.EXPANDED))
				{
					// check if an expanded tuple is existing
					if (!ReferenceEquals(m_axisHierarchyFocusElement.getFirstTuple(), m_axisHierarchyFocusElement.getLastTuple()))
					{
						drillState = DrillState.DRILL_DOWN;
					}
					else if (m_axisHierarchyFocusElement.m_position < size() - 1)
					{
						drillState = DrillState.COLLAPSED;
					}
					else if (drillState == null)
					{
						drillState = DrillState.LEAF;
					}
				}

				m_axisHierarchyDrillState = (byte)drillState.getCode();
				return drillState;
			}
			// Cached path: the stored byte code is turned back into a DrillState.
			return DrillState.get(m_axisHierarchyDrillState);
		}

		/// <summary>
		/// Collapses the tuple by removing the descendants of the focus element and of every
		/// element after it. It tests only the cached code; a code never computed is 255, which is
		/// neither LEAF nor COLLAPSED, so the removal runs.
		/// </summary>
		public virtual void  removeAxisHierarchyDescendantsFromAxis()
		{
			if (m_axisHierarchyDrillState != DrillState.LEAF.getCode() && m_axisHierarchyDrillState != DrillState.COLLAPSED.getCode())
			{
				m_axisHierarchyFocusElement.removeDescendantsFromAxis();
				for (int i = m_axisHierarchyFocusElement.m_position + 1; i < this.size(); i++)
				{
					getElement(i).removeDescendantsFromAxis();
				}

				m_axisHierarchyDrillState = (byte)DrillState.COLLAPSED.getCode();
			}
		}
		public override IUnmodifiableList getElements()
		{
			return m_elements;
		}

		private void  setIsOverallResult(bool status)
		{
			int status_Int = status?1:0;
			m_overallResult = (status_Int != 0);
		}
		private void  setHasOnlyBaseMembers(bool status)
		{
			int status_Int = status ? 1 : 0;
			m_hasOnlyBaseMembers = (status_Int != 0);
		}
		/// <summary>
		/// Combines the previous value shifted left by 8 bits with the member id reduced modulo
		/// 2048, and keeps the result modulo 32768. setupElements and getSimilarTuple both use it,
		/// so the values are comparable only when built in the same element order.
		/// </summary>
		private int addHashCodeComponent(int internalMemberID, int oldHashCode)
		{
			int returnValue = ((oldHashCode << 8) * (internalMemberID % 2048)) % 32768;
			return returnValue;
		}
		/// <summary>
		/// Reuse test for setupAggregationTuple. It is true when a previous tuple exists, its
		/// element before index is the same object as this tuple's (not checked at index 0), and
		/// its element at index has an equal member. Example: at index 2, the previous tuple must
		/// share the element object at position 1 and hold an equal member at position 2.
		/// </summary>
		private bool isSameAsPrevious(int index, IQvCharacteristicMember currentMember)
		{
			RsAxisTupleBase prevTuple = (RsAxisTupleBase)previousTuple();
			if (prevTuple == null)
			{
				return false;
			}
			// check children
			int isSame = (index > 0 && prevTuple.getElement(index-1) != getElement(index-1)) ? 0 : 1;
			// check current
			if (isSame != 0)
			{
				RsAxisTupleElement thisElement = (RsAxisTupleElement)prevTuple.getElement(index);
				isSame &= (thisElement.getCharacteristicMember().Equals(currentMember)) ? 1 : 0;
			}
			return (isSame != 0);
		}

		/// <summary>
		/// Null for an invalid tuple (negative index) or for the first tuple on the axis.
		/// </summary>
		public override IRsAxisTuple previousTuple()
		{
			if (!isValid() || m_indexOnAxis == 0)
			{
				return null;
			}
			else
			{
				return getAxis().getTuple(m_indexOnAxis - 1);
			}
		}
		/// <summary>
		/// A list dropped by destroy counts as having no elements.
		/// </summary>
		public override bool hasElements()
		{
			if (m_elements != null && m_elements.size() > 0)
				return true;
			else
				return false;
		}

		public override bool isValid()
		{
			if (m_indexOnAxis >= 0)
				return true;

			return false;
		}

		/// <summary>
		/// Finds the data cell used for sorting by value. For each structure of the query view, the
		/// member comes from this tuple when the structure sits on this tuple's axis, and otherwise
		/// from the structure's single-member selection. If any structure has neither, null is
		/// returned; with no structures, both arguments stay null. The two array slots are filled
		/// by structure position.
		/// </summary>
		private IQvDataCell getSortingDataCellInternal()
		{
			IQvStructureMember[] structures = new IQvStructureMember[] {null, null};
			IQueryViewInternal view = getQueryView();

			for (int i = 0, structureCount = view.countStructures(); i < structureCount; i++)
			{
				IQvStructureInternal currentStructure = view.getStructure(i);
				// Axis names are compared by reference.
				if (ReferenceEquals(((IQvCharacteristic)currentStructure).getAxis().getAxisName(), getAxis().getAxis().getAxisName()))
				{
					structures[i] = (IQvStructureMember)getElement(currentStructure.getIndex()).getCharacteristicMember();
				}
				else if(((IComponent)currentStructure.getSelectionState()).isSingleMemberSelection())
				{
					structures[i] = (IQvStructureMember)((IComponent)currentStructure.getSelectionState()).getSingleMember();
				}
				else
				{
					return null;
				}
			}
			return view.getDataCell(structures[0], structures[1]);
		}

		/// <summary>
		/// Null for an invalid tuple or for the last tuple on the axis.
		/// </summary>
		public override IRsAxisTuple nextTuple()
		{
			IRsAxisCommon myAxis = getAxis();
			if (!isValid() || m_indexOnAxis + 1 >= myAxis.size())
			{
				return null;
			}
			return myAxis.getTuple(m_indexOnAxis + 1);
		}

		public override IRsAxisTupleBase getPermaObject()
		{
			return this;
		}
		/// <summary>
		/// Orders tuples by their index on the same axis. Tuples of different axes raise
		/// NotSupportedException, and any other IRsAxisTuple implementation raises
		/// InvalidCastException. Example: index 7 against index 3 gives 4.
		/// </summary>
		public override int compareTo(IRsAxisTuple o)
		{
			RsAxisTuple tupleObj = null;
			if (o is RsAxisTuple)
			{
				tupleObj = (RsAxisTuple) o;
				if (getAxis() != tupleObj.getAxis())
				{
					throw new NotSupportedException();
				}
				else
				{
					return m_indexOnAxis - tupleObj.m_indexOnAxis;
				}
			}
			else
			{
				throw new InvalidCastException();
			}
		}	

		/// <summary>
		/// Returns the fields to the constructor's values, including the 255 sentinels, destroys
		/// and drops the element list, and then lets the base class clean up. The index becomes 0,
		/// so a destroyed tuple still passes isValid.
		/// </summary>
		public override void destroy()
		{
			m_groupLevel = 0;
			m_groupLevelWithStructure = 0;
			m_drillLevel = 0;
			m_indexOnAxis = 0;
			m_hashCode = 0;
			m_axisHierarchyDisplayLevel = unchecked((byte) (- 1));
			m_axisHierarchyDrillState = unchecked((byte) (- 1));
			m_axisHierarchyFocusElement = null;
			setIsOverallResult(false);
			setHasOnlyBaseMembers(true);

			if (m_elements != null)
			{
				m_elements.destroy();
				m_elements = null;
			}

			base.destroy();
		}

		public override java.util.Iterator getElementsIterator()
		{
			return m_elements.iterator(); // >>threadsafe - unmodifiable list<<
		}

		public override void setIndexOnAxis(int index)
		{
			m_indexOnAxis = index;
		}

		public override int getDrillLevel()
		{
			return (sbyte) m_drillLevel;
		}

		/// <summary>
		/// Collects data-cell details for this line in two passes. The first reads the result set's
		/// cell grid along this tuple's line. The second, when the other axis allows data entry,
		/// reads the cells crossing this tuple with each data-entry tuple of the other axis. Each
		/// loop stops as soon as addInfo returns true.
		/// </summary>
		public override IRsAxisTupleDataCellDetails getDataCellDetails()
		{
			RsAxisTupleDataCellDetails details = new RsAxisTupleDataCellDetails(getResultSet());

			IResultSetBaseInt resultSet = getResultSet();

			// read datacell information only if the result set contains datacells
			// otherwise the axis can not provide the datacell information (exception is thrown)
			// inside of the axis
			if (resultSet.containsDataCells())
			{
				IRsAxisCommon myAxis = getAxis();
				// calculate the count of the axis over which has to be iterated
				// and the value which has to be added to get the value by index
				int multiSize;
				int multiControl;
				int multiCliesIndex;
				int xCoordinate;
				int yCoordinate;

				// For the columns axis, this tuple fixes x and the loop walks y over the rows; for
				// rows it is the other way round. Example: a rows tuple at index 3 with 4 columns
				// reads cells (0,3), (1,3), (2,3), (3,3) until addInfo returns true.
				if (ReferenceEquals(myAxis.getAxis().getAxisName(), Axis.COLUMNS))
				{
					multiSize = myAxis.getResultSet().getRowsAxis().size();
					multiControl = 1;
					multiCliesIndex = 0;
					xCoordinate = 0;
					yCoordinate = 1;
				}
				else
				{
					multiSize = myAxis.getResultSet().getColumnsAxis().size();
					multiControl = 0;
					multiCliesIndex = 1;
					xCoordinate = 1;
					yCoordinate = 0;
				}

				// The cliesValue == 0 test makes the loop read one cell even when the other axis
				// is empty.
				for (int cliesValue = 0; cliesValue == 0 || cliesValue < multiSize; cliesValue++)
				{
					int x = m_indexOnAxis * yCoordinate + cliesValue * multiCliesIndex;
					int y = m_indexOnAxis * xCoordinate + cliesValue * multiControl;
					IRsDataCellInternal currentDataCell = resultSet.getDataCell(x, y);
					if (details.addInfo(currentDataCell))
					{
						break;
					}
				}
			}

			if (getAxis().getOtherRsAxis().isDataEntryEnabled())
			{
				java.util.Iterator otherIt = getAxis().getOtherRsAxis().getDataEntryTuplesIterator();
				while (otherIt.hasNext())
				{
					IRsAxisTuple otherTuple = (IRsAxisTuple)otherIt.next();
					IRsDataCellBase dataCell;
					// The argument order of getDataCell follows the axis: this tuple is passed as
					// the column tuple on the columns axis and as the row tuple otherwise.
					if (ReferenceEquals(getAxis().getAxis().getAxisName(), Axis.COLUMNS))
					{
						dataCell = (IRsDataCellBase)((IResultSetBase)resultSet).getDataCell(this, otherTuple);
						if (details.addInfo(dataCell))
						{
							break;
						}
					}
					else
					{
						dataCell = (IRsDataCellBase)((IResultSetBase)resultSet).getDataCell(otherTuple, this);
						if (details.addInfo(dataCell))
						{
							break;
						}
					}
				}
			}
			return details;
		}

		/// <summary>
		/// Looks for the tuple on this axis whose members equal this tuple's once the ones given in
		/// differences are replaced. Members of characteristics on other axes are ignored. If none
		/// is on this axis, or every replacement equals the current member, this tuple is returned.
		/// Otherwise the expected hash and group level are computed and the axis is searched
		/// outward from this tuple, returning the first match or null.
		/// </summary>
		public override RsAxisTupleBase getSimilarTuple(IQvCharacteristicMember[] differences)
		{
			// create map of differences
			ICharacteristicMember[] differencesMap = null;
			int tupleSize = size();
			//
			// find index of focus drill element -> calculate drill level 
			int drillLevel = (sbyte) m_groupLevel;
			//
			// try to retrieve a similar tuple, all the other member
			// have to be the same as in the current tuple
			//
			// create hash code components of the base tuple first
			//
			// first check in the differences if any member differs from the current tuple
			int isDifferenceFound = 0;

			foreach (IQvCharacteristicMember member in differences)
			{
				IQvCharacteristic characteristic = member.getCharacteristic();
				if (ReferenceEquals(characteristic.getAxis(), getAxis().getAxis()))
				{
					// init difference map on demand
					if (differencesMap == null)
					{
						differencesMap = new ICharacteristicMember[tupleSize];
					}
					// Positions are the characteristics' indexes on the axis, which index both the
					// map and the elements.
					differencesMap[characteristic.getIndex()] = member;
					isDifferenceFound = 1;
				}
			}

			if (isDifferenceFound == 0)
			{
				return this;
			}
			//
			// if there is a difference with other members then we create the a new hash code and compare the resulting
			// hash codes (all structure members are compared, not only the changed ones)
			//
			isDifferenceFound = 0;
			int hashCode = 0;
			if (differencesMap != null)
			{
				// if we have differences, all elements which differ are contained in the differences map
				// we only have to add hash code components for all the other members
				for (int i = 0; i < tupleSize; i++)
				{
					// get current member
					ICharacteristicMember currentMember = getElement(i).getCharacteristicMember();
					// if nothing differs, the current member is taken over to the new hash code calculation
					if (differencesMap[i] == null)
					{
						// Unchanged positions take this tuple's member, so the map ends up as the
						// complete target member list.
						differencesMap[i] = currentMember;
					}
					else if (!currentMember.Equals(differencesMap[i]))
					{
						// check for level differences (needed so search start is correct)
						if (!ReferenceEquals(currentMember.getType(), MemberType.RESULT))
						{
							drillLevel -= 1;
						}
						if (!ReferenceEquals(differencesMap[i].getType(), MemberType.RESULT))
						{
							drillLevel++;
						}
						// if the members differ, the difference is also entered into the differences map
						isDifferenceFound = 1;
					}

					if (differencesMap[i] != null)
					{
						hashCode = addHashCodeComponent(differencesMap[i].getInternalId(), hashCode);
					}
				}
			}
			//
			// if the hash code is the same, there is no difference found and the current tuple can
			// be used as a similar tuple
			//
			if (isDifferenceFound == 0)
			{
				return this;
			}
			//
			// now try to find a similar tuple based on the hash code
			//
			int prevIdx = m_indexOnAxis - 1;
			int nextIdx = m_indexOnAxis + 1;
			IRsAxisCommon myAxis = getAxis();
			int noOfTuples = myAxis.getTuplesCount();
			// Both directions advance in the same round, so candidates are checked at distance 1
			// up, 1 down, 2 up, 2 down and so on.
			while (prevIdx >= 0 || nextIdx < noOfTuples)
			{
				// first search up, we search up first since the probability 
				// to find tuples is higher above the current tuple
				if (prevIdx >= 0)
				{
					RsAxisTupleBase currentTuple = myAxis.getTuple(prevIdx);
					// Hash and group level act as a prefilter; the match itself compares each map
					// position with the candidate's member by reference.
					if (currentTuple.getInternalHashCode() == hashCode && currentTuple.getGroupLevel() == drillLevel)
					{
						// even if the hash code is identical we have to compare every entry with the hash code member
						int isSameTupleFound = 1;
						for (int c = 0; c < tupleSize; c++)
						{
							if (differencesMap != null)
							{
								if (!ReferenceEquals(differencesMap[c], currentTuple.getElement(c).getCharacteristicMember()))
								{
									isSameTupleFound = 0;
									break;
								}
							}
						}
						if (isSameTupleFound != 0)
						{
							return currentTuple;
						}
					}
					prevIdx -= 1;
				}
				// search down
				if (nextIdx < noOfTuples)
				{
					RsAxisTupleBase currentTuple = myAxis.getTuple(nextIdx);
					if (currentTuple.getInternalHashCode() == hashCode && currentTuple.getGroupLevel() == drillLevel)
					{
						// even if the hash code is identical we have to compare every entry with the hash code member
						int isSameTupleFound = 1;
						for (int c = 0; c < tupleSize; c++)
						{
							if (differencesMap != null)
							{
								if (!ReferenceEquals(differencesMap[c], currentTuple.getElement(c).getCharacteristicMember()))
								{
									isSameTupleFound = 0;
									break;
								}
							}
						}
						if (isSameTupleFound != 0)
						{
							return currentTuple;
						}
					}
					nextIdx += 1;
				}
			}
			return null;
		}

		public override int getInternalHashCode()
		{
			return m_hashCode;
		}

		/// <summary>
		/// This tuple serves as hierarchy info only when the axis hierarchy is active; otherwise
		/// null is returned.
		/// </summary>
		public override IRsAxisHierarchyTupleInfo getAxisHierarchyInfo()
		{
			if (getAxis().getAxis().isHierarchyActive())
				return this;

			return null;
		}

		public virtual IRsAxisTupleElement getFocusElement()
		{
			if (size() == 0)
			{
				return null;
			}
			return m_axisHierarchyFocusElement;
		}

		/// <summary>
		/// Sums the display levels of the elements from the first one up to the focus element,
		/// adding one for each element after the first. Example: focus at position 2 with element
		/// levels 1, 0 and 2 gives 1 + (0+1) + (2+1) = 5. The result stays cached until destroy,
		/// since resetDrillState does not clear it. A tuple with elements but no focus caches 0.
		/// </summary>
		public virtual int getDisplayLevel()
		{
			if (size() == 0)
			{
				return 0;
			}
			if ((sbyte) m_axisHierarchyDisplayLevel < 0)
			{
				m_axisHierarchyDisplayLevel = 0;
				if (m_axisHierarchyFocusElement != null)
				{
					for (int i = 0; i <= m_axisHierarchyFocusElement.m_position; i++)
					{
						RsAxisTupleElement current = (RsAxisTupleElement)getElement(i);
						if (i == 0)
						{
							m_axisHierarchyDisplayLevel = (byte)((IRsAxisTupleElement)current).getDisplayLevel();
						}
						else
						{
							m_axisHierarchyDisplayLevel = (byte) (m_axisHierarchyDisplayLevel + (((IRsAxisTupleElement)current).getDisplayLevel() + 1));
						}
					}
				}
			}
			return (sbyte) m_axisHierarchyDisplayLevel;
		}

		/// <summary>
		/// Returns the leaf set when there is no focus, or for an overall-result tuple with a
		/// result focus. When the focus is the last element, it returns the focus element's own
		/// set. Otherwise it returns drill-down/collapse for a node whose element is LEAF, or when
		/// the focus element does not offer expand/collapse. For an expandable structure member
		/// with a non-empty selection, expand is offered only when some child of the member's node
		/// is in the selection.
		/// </summary>
		public virtual java.util.Collection getSupportedDrillStates()
		{
			if (m_axisHierarchyFocusElement == null || isOverallResult() && m_axisHierarchyFocusElement.getCharacteristicMember().getType().isResult())
			{
				return RsAxisTupleElement.DRILL_STATE_LEAF;
			}
			if (m_axisHierarchyFocusElement.m_position == size() - 1)
			{
				// we are on the last level axis hierarchy
				return m_axisHierarchyFocusElement.getSupportedDrillStates();
			}
			IQvCharacteristicMember currentMember = m_axisHierarchyFocusElement.getCharacteristicMember();
			if (currentMember is QvNode && ReferenceEquals(m_axisHierarchyFocusElement.getDrillState(), DrillState.LEAF))
			{
				return RsAxisTupleElement.DRILL_STATE_DRILL_DOWN_COLLAPSE;
			}
			if (ReferenceEquals(m_axisHierarchyFocusElement.getSupportedDrillStates(), RsAxisTupleElement.DRILL_STATE_EXPAND_COLLAPSE))
			{
				if (currentMember is IQvStructureMember && !((java.util.List)currentMember.getCharacteristic().getSelectionState().getComponents()).isEmpty())
				{
					int found = 0;
					IUnmodifiableList childrenOfCurrentMember = ((INode)currentMember.getNode()).getChildren();
					if (childrenOfCurrentMember != null)
					{
						for (int i = 0; i < childrenOfCurrentMember.size(); i++)
						{
							ICharacteristicMember childMember = (ICharacteristicMember)(childrenOfCurrentMember.get(i));
							found = ((IComponent)(object)currentMember.getCharacteristic().getSelectionState().getComponents()).containsMember((IInfoObjectMember)childMember) ? 1 : 0;
							if (found != 0)
								break;
						}
					}
					if (found == 0)
					{
						return RsAxisTupleElement.DRILL_STATE_DRILL_DOWN_COLLAPSE;
					}
					else
					{
						return RsAxisTupleElement.DRILL_STATE_EXPAND_COLLAPSE_DRILL_DOWN;
					}
				}
				else
				{
					return RsAxisTupleElement.DRILL_STATE_EXPAND_COLLAPSE_DRILL_DOWN;
				}
			}
			return RsAxisTupleElement.DRILL_STATE_DRILL_DOWN_COLLAPSE;
		}

		/// <summary>
		/// Queues a drill operation on the query view only when drillState is not null and differs
		/// from the current state. The validation grid is written whenever data validation is
		/// active, even if nothing was queued.
		/// </summary>
		public virtual void  setDrillState(DrillState drillState)
		{
			IQueryViewInternal qView = getQueryView();
			if (drillState != null && !ReferenceEquals(getDrillState(), drillState))
			{
				qView.getDrillOperations().add(this, drillState);
			}

			if (qView.isDataValidationActive())
			{
				IValidationDataWriter writer = qView.getValidationDataWriter();
				writer.startWriter(qView.getName());
				IRsValidationDataGrid dataGrid = ValidationGridFactory.createDataGrid(getResultSet(), true);
				dataGrid.fillGrid(writer);
				writer.submitData();
			}
		}
		/// <summary>
		/// The getDrillState call fills the cache that the branches test. EXPANDED gives the first
		/// tuple of the focus element's first child, and DRILL_DOWN gives the first tuple of the
		/// first child of the element after the focus. Any other state, including a LEAF that
		/// getDrillState returned without caching, gives null.
		/// </summary>
		public virtual IRsAxisTuple getFirstChild()
		{
			// calculate drill state if not done before
			getDrillState();
			if (m_axisHierarchyDrillState == DrillState.EXPANDED.getCode())
			{
				RsAxisTupleElementBase childElement = m_axisHierarchyFocusElement.getFirstChild();
				return ((IRsAxisTupleElement)childElement).getFirstTuple();
			}
			else if (m_axisHierarchyDrillState == DrillState.DRILL_DOWN.getCode())
			{
				return getElement(m_axisHierarchyFocusElement.m_position + 1).getFirstChild().getFirstTuple();
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Mirrors getFirstChild, using last children and last tuples.
		/// </summary>
		public virtual IRsAxisTuple getLastChild()
		{
			// calculate drill state if not done before
			getDrillState();
			if (m_axisHierarchyDrillState == DrillState.EXPANDED.getCode())
			{
				RsAxisTupleElementBase childElement = m_axisHierarchyFocusElement.getLastChild();
				return ((IRsAxisTupleElement)childElement).getLastTuple();
			}
			else if (m_axisHierarchyDrillState == DrillState.DRILL_DOWN.getCode())
			{
				return getElement(m_axisHierarchyFocusElement.m_position + 1).getLastChild().getLastTuple();
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// The parent is the first tuple of the focus element's parent. If the focus has no parent
		/// and is not the first element, the parent of the element just before the focus is used
		/// instead; when that has none either, null is returned.
		/// </summary>
		public virtual IRsAxisTuple getParent()
		{
			RsAxisTupleElementBase predecessor = m_axisHierarchyFocusElement.getParent();
			if (predecessor != null)
			{
				return ((IRsAxisTupleElement)predecessor).getFirstTuple();
			}
			else if (m_axisHierarchyFocusElement.m_position == 0)
			{
				// first level in hierarchy no parent at all
				return null;
			}
			else
			{
				RsAxisTupleElement predec = (RsAxisTupleElement)getElement(m_axisHierarchyFocusElement.m_position-1);
				IRsAxisTupleElement element = ((IRsAxisTupleElement)predec).getParent();
				if (element == null)
				{
					return null;
				}
				else
				{
					return element.getFirstTuple();
				}
			}
		}

		/// <summary>
		/// With the hierarchy active, a tuple is a detail when its first element is not a result.
		/// Otherwise it is a detail only when its group level, counted without structure members,
		/// equals the axis maximum.
		/// </summary>
		public override bool isDetail()
		{
			if (!hasElements())
			{
				// handle tuple with no elements (e.g.: empty axis) as detail tuple for convience 
				return true;
			}
			IRsAxisCommon current = getAxis();
			if (current.getAxis().isHierarchyActive())
			{
				int isDetail = (!getElement(0).getCharacteristicMember().getType().isResult()) ? 1 : 0;
				return (isDetail != 0);
			}
			if (m_groupLevel == current.getMaxGroupLevel())
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True when some element holds a result member that is not equal to its characteristic's
		/// getResultMember() value.
		/// </summary>
		public override bool isResultAggregation()
		{
			if (size() == 0)
			{
				return false;
			}
			java.util.Iterator elIterator = m_elements.iterator();
			while (elIterator.hasNext())
			{
				RsAxisTupleElement current = (RsAxisTupleElement)elIterator.next();
				IQvCharacteristicMember charMember = current.getCharacteristicMember();
				//checks also all results accross the hierarchy
				if (charMember.getType().isResult() && !charMember.Equals(current.getCharacteristic().getResultMember()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Value-entry queries are not supported on axis tuples and throw, and isDataEntryEnabled
		/// always returns false.
		/// </summary>
		public override bool hasNewValue()
		{
			throw new NotSupportedException();
		}

		public override bool hasInvalidValue()
		{
			throw new NotSupportedException();
		}

		public override java.util.List getInvalidValueMessages()
		{
			throw new NotSupportedException();
		}
		public override bool isDataEntryEnabled()
		{
			return false;
		}
		/// <summary>
		/// Sorting by value is possible exactly when a sort cell can be found; in the other case
		/// getSortingDataCell throws NotSupportedException.
		/// </summary>
		public override bool supportsSortByValue()
		{
			IQvDataCell dataCellInternal = getSortingDataCellInternal();
			if (dataCellInternal != null) 
				return true;

			return false;
		}

		public override IQvDataCell getSortingDataCell()
		{
			IQvDataCell dataCellInternal = getSortingDataCellInternal();
			if (dataCellInternal == null)
			{
				throw new NotSupportedException();
			}
			return dataCellInternal;
		}

		public override bool hasOnlyBaseMembers()
		{
			return m_hasOnlyBaseMembers;
		}
		/// <summary>
		/// Text is the axis name, " line ", the axis index, ": " and the base class text.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder(getAxis().getAxis().getAxisName().ToString());
			sb.Append(" line ").Append(m_indexOnAxis).Append(": ").Append(base.ToString());
			
			return sb.ToString();
		}

		#region bridge synthetic Methods
		/// <summary>
		/// Casting bridges that forward to the typed methods; CompareTo(Object) throws
		/// InvalidCastException for objects that are not IRsAxisTuple.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IRsAxisTuple previousTuple_HBRIDGE()
		{
			return (IRsAxisTuple)previousTuple();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IRsAxisTuple nextTuple_HBRIDGE()
		{
			return (IRsAxisTuple)nextTuple();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IRsAxisTuple getPermaObject_HBRIDGE()
		{
			return (IRsAxisTuple)getPermaObject();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override int CompareTo(Object o)
		{
			return compareTo((IRsAxisTuple)o);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual RsAxisTupleElementBase getElement_HBRIDGE(int i)
		{
			return getElement(i);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IRsAxisTupleElement getElement_BRIDGE(int i)
		{
			return (IRsAxisTupleElement)getElement(i);
		}
	#endregion

		/// <summary>
		/// A tuple is its own perma object, matching getPermaObject.
		/// </summary>
		public override bool isPermaObject()
		{
			return true;
		}
	
		/// <summary>
		/// Explicit interface member, hidden from the Java side by the IKVM attribute, that
		/// forwards to the base class provider object.
		/// </summary>
		[HideFromJava]
		object IObjectProviderAccess.getProviderObject()
		{
			return getProviderObject();
		}

	}
}
