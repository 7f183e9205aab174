/*
 * Implements an input-ready element of a result-set axis tuple, where the user picks the
 * characteristic member instead of it being fixed by a drill hierarchy. setup requires the
 * provider element to support data entry and keeps that support object, which then receives each
 * member change. The chosen member lives in m_dataEntryMember, seeded from the base class during
 * setup. Text input goes through setInputString: it resets value checks on the data cells crossing
 * this tuple, resolves the text to a member through searchMember or falls back to a literal
 * member, and passes the result to setCharacteristicMember. setCharacteristicMember pushes the
 * member to the provider and notifies the result set that it has new data. Hierarchy navigation
 * and drilling are not available and throw.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements
{
	/// <summary>
	/// setup must complete before other members are used, because most of them read
	/// providerDataEntrySupport, which only setup assigns.
	/// </summary>
	public class RsAxisTupleElementDataEntry : RsAxisTupleElementBase
	{
		/// <summary>
		/// This is the provider element seen through its data-entry interface. setup throws if the
		/// cast is impossible, so after a successful setup this field is not null.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementDataEntrySupport providerDataEntrySupport;
		/// <summary>
		/// Holds the member currently entered for this element; null means no member is entered.
		/// getCharacteristicMember returns this field rather than the base value, so after setup
		/// the base member serves only as the starting value.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember m_dataEntryMember;
		[LineNumberTable(new byte[]
		{
			159,
			123,
			68,
			139,
			112,
			113,
			101,
			181,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setup(RsAxisTupleBase axisTuple, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement providerElement, byte position, long fingerprint)
		{
			// The byte is widened through sbyte and narrowed back, so the value passed on is
			// unchanged. For example, 200 becomes -56 as an int and 200 again as a byte.
			int position2 = (int)((sbyte)position);
			// The check below reads m_providerElement rather than the parameter, so it depends on
			// the base setup having run first.
			base.setup(axisTuple, providerElement, (byte)position2, fingerprint);
			// An element without data-entry support cannot act as an input-ready element. setup
			// therefore fails with an application program error instead of leaving
			// providerDataEntrySupport null.
			if (this.m_providerElement is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementDataEntrySupport)
			{
				this.providerDataEntrySupport = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementDataEntrySupport)this.m_providerElement;
			}
			else
			{
				dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException.cvh();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException("No Provider Data Entry Support!"));
			}
			// base is called explicitly because this class's override returns m_dataEntryMember,
			// which is still unset at this point.
			this.m_dataEntryMember = base.getCharacteristicMember();
		}

		/// <summary>
		/// May return null after the entry has been cleared; hasInvalidValue and getInputString
		/// both treat null as no entry.
		/// </summary>
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getCharacteristicMember()
		{
			return this.m_dataEntryMember;
		}

		[LineNumberTable(new byte[]
		{
			160,
			205,
			103,
			107,
			142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isUndeclaredMembersAllowed()
		{
			// Undeclared members are allowed only when the characteristic is a planning
			// characteristic that reports allowing them. Any other characteristic yields false.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal characteristic = base.getCharacteristic();
			return characteristic is IQvCharacteristicMemberPlanning && ((IQvCharacteristicMemberPlanning)characteristic).isUndeclaredMemberAllowed();
		}

		/// <summary>
		/// The provider decides. This flag gates setCharacteristicMember and
		/// updateCharacteristicMember, and supportsStringInput reports it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(339)]
		public override bool isDataEntryEnabled()
		{
			return this.providerDataEntrySupport.isDataEntryEnabled();
		}

		[LineNumberTable(new byte[]
		{
			161,
			144,
			107,
			203,
			166,
			135,
			102,
			102,
			103,
			108,
			134,
			101,
			114,
			103,
			123,
			102,
			119,
			103,
			123,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setCharacteristicMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member)
		{
			// Changing the member of an element that is not enabled for entry is rejected before
			// any state is touched.
			if (!this.isDataEntryEnabled())
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
			// Value checks on entry-enabled cells crossing this tuple are reset first, even when
			// the member turns out to be unchanged and nothing else happens.
			this.resetEntryEnabledDataCells();
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember = this.getCharacteristicMember();
			// A non-null member is accepted in two forms only. An internal member passes its
			// provider member; a literal member passes its provider object. A member identical to
			// the current one, or of neither form, changes nothing and raises no event.
			if (member != null)
			{
				if (member != characteristicMember && member is IQvCharacteristicMemberInternal)
				{
					this.m_dataEntryMember = member;
					dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember characteristicMember2 = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember)((IQvCharacteristicMemberInternal)member).getProviderMember();
					this.providerDataEntrySupport.setCharacteristicMember(characteristicMember2);
					// Listeners are notified only after both the local field and the provider hold
					// the new member.
					this.startEventing();
				}
				else if (member != characteristicMember && member is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicLiteralMember)
				{
					this.m_dataEntryMember = member;
					dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMember characteristicMember2 = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMember)((IObjectProviderAccess)member).getProviderObject();
					this.providerDataEntrySupport.setCharacteristicMember(characteristicMember2);
					this.startEventing();
				}
				return;
			}
			// Null clears the entry only when a member is set, so clearing an already empty
			// element raises no event.
			if (characteristicMember != null)
			{
				this.m_dataEntryMember = null;
				this.providerDataEntrySupport.setCharacteristicMember(null);
				this.startEventing();
			}
		}

		/// <summary>
		/// Resolves typed text to a member of this element's characteristic by display key. For a
		/// compound characteristic, if that lookup finds nothing, the text is retried as a
		/// non-compounded display key. The retry is restricted by the members already entered on
		/// the other elements of the same tuple. A member is returned only if exactly one matches;
		/// otherwise the result is null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			30,
			163,
			118,
			127,
			5,
			114,
			127,
			5,
			101,
			178,
			150,
			108,
			108,
			118,
			135,
			114,
			110,
			173,
			104,
			143,
			116,
			110,
			110,
			234,
			58,
			236,
			75,
			176,
			109,
			174
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember searchMember(string @string, bool setContext)
		{
			// When setContext is set and the characteristic is compound, message collecting on the
			// query view's message manager is deactivated for the lookup and reactivated right
			// after it.
			int withContext = setContext ? 1 : 0;
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember qvCharacteristicMember;
			if (this.getCharacteristic().isCompound() && withContext != 0)
			{
				((dramevel.ip.bi.@base.application.message.IMessageProducer)(object)this.m_tuple.getAxis().getAxis().getQueryView().getMessageManager()).deactivateMessageCollecting();
				qvCharacteristicMember = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)this.getCharacteristic()).getMember(@string, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
				((dramevel.ip.bi.@base.application.message.IMessageProducer)(object)this.m_tuple.getAxis().getAxis().getQueryView().getMessageManager()).activateMessageCollecting();
			}
			else
			{
				// Without context, or for a non-compound characteristic, the lookup runs with
				// message collecting left as it is.
				qvCharacteristicMember = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)this.getCharacteristic()).getMember(@string, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
			}
			// Only compound characteristics get the second attempt; for a plain characteristic a
			// failed lookup returns null directly.
			if (qvCharacteristicMember == null && this.getCharacteristic().isCompound())
			{
				// The text is wrapped as a literal under DISPLAY_KEY_NOT_COMPOUND and placed in a
				// single-member selection component, which becomes the filter for getMembers
				// below.
				dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMember = this.getCharacteristic().createPresentationLiteralMember();
				literalMember.setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND, @string);
				dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember singleMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember)((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)this.getCharacteristic()).createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
				singleMember.set(literalMember);
				dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection selection = this.getCharacteristic().getSelector().createSelection();
				dramevel.ip.bi.@base.application.@base.IModifiableList members = selection.getCartesianProduct().getComponents();
				// Each other element of this tuple that already has a member adds that member as a
				// component list to the cartesian product. This element and empty elements are
				// skipped. For example, in a three-element tuple where element 0 has a member and
				// element 2 is empty, only element 0 contributes.
				int size = this.m_tuple.size();
				for (int i = 0; i < size; i++)
				{
					RsAxisTupleElementBase rsAxisTupleElementBase = this.m_tuple.getElement(i);
					if (rsAxisTupleElementBase != this && rsAxisTupleElementBase.getCharacteristicMember() != null)
					{
						dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList componentList = rsAxisTupleElementBase.getCharacteristic().createSelectionComponentList();
						componentList.addMember(rsAxisTupleElementBase.getCharacteristicMember());
						((java.util.List)members).add(componentList);
					}
				}
				java.util.List members2 = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)this.getCharacteristic()).getMembers(selection, singleMember);
				// Both zero and several matches leave the result null, so ambiguous text is not
				// resolved.
				if (members2.size() == 1)
				{
					qvCharacteristicMember = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)members2.get(0);
				}
			}
			return qvCharacteristicMember;
		}

		[LineNumberTable(new byte[]
		{
			162,
			40,
			108,
			103,
			103,
			130,
			135,
			104,
			138,
			117,
			112,
			101,
			176,
			115,
			231,
			54,
			235,
			77
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void resetEntryEnabledDataCells()
		{
			// Reaches every data cell on this tuple's row or column by pairing this tuple with
			// each tuple of the other axis.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon axis = this.m_tuple.getAxis();
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis otherRsAxis = axis.getOtherRsAxis();
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext)axis).getResultSet();
			int tuplesCount = otherRsAxis.getTuplesCount();
			for (int i = 0; i < tuplesCount; i++)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple = otherRsAxis.getTuple(i);
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell rsDataCell;
				// The argument order follows the axis: when this tuple is on the rows axis it is
				// passed second, otherwise first.
				if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis)axis).getAxis().getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
				{
					rsDataCell = resultSet.getDataCell(tuple, this.m_tuple);
				}
				else
				{
					rsDataCell = resultSet.getDataCell(this.m_tuple, tuple);
				}
				// A cell may be absent or not input-ready; only entry-enabled cells have their
				// value check reset.
				if (rsDataCell != null && rsDataCell.isDataEntryEnabled())
				{
					rsDataCell.resetValueCheck();
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			161,
			205,
			112
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void startEventing()
		{
			// Signals the owning result set that it has new data. Every branch that changes the
			// member calls this after updating the provider.
			this.m_tuple.getResultSet().notifyHasNewData();
		}

		/// <summary>
		/// An input-ready element has no hierarchy around it. Child, parent, descendant and drill
		/// queries throw UnsupportedOperationException, while the matching supports flags return
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(177)]
		public override RsAxisTupleElementBase getFirstChild()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(182)]
		public override RsAxisTupleElementBase getLastChild()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		/// <summary>
		/// The element spans only its own tuple, so the first, last and detail-candidate tuple are
		/// all m_tuple.
		/// </summary>
		public override RsAxisTupleBase getFirstTuple()
		{
			return this.m_tuple;
		}

		[LineNumberTable(167)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override RsAxisTupleElementBase getParent()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		/// <summary>
		/// Leaves the element unset; setup must be called before use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			2,
			102
		})]
		public RsAxisTupleElementDataEntry()
		{
		}

		/// <summary>
		/// Runs setup immediately, so construction fails with the same program error when the
		/// provider element lacks data-entry support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			127,
			164,
			104,
			107
		})]
		public RsAxisTupleElementDataEntry(RsAxisTupleBase axisTuple, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement providerElement, byte position, long fingerprint)
		{
			int position2 = (int)((sbyte)position);
			this.setup(axisTuple, providerElement, (byte)position2, fingerprint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			39,
			103,
			102
		})]
		public override void destroy()
		{
			// The provider element reference is cleared before the base teardown runs.
			this.m_providerElement = null;
			base.destroy();
		}

		[LineNumberTable(98)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(106)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getDisplayLevel()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(114)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.Collection getSupportedDrillStates()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(122)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(131)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState, bool notifyCondensationElement)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(139)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void drillToLevel(int level)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(147)]
		public override void resetDisplayLevel()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		/// <summary>
		/// Both parent setters ignore their argument, because this element keeps no parents;
		/// getParents throws instead of returning an empty list.
		/// </summary>
		public override void setParentElement(RsAxisTupleElementBase element)
		{
		}

		internal override void addParentElement(RsAxisTupleElement element)
		{
		}

		[LineNumberTable(172)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/tuples/elements/RsAxisTupleElementBase;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override java.util.List getParents()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getLastTuple()
		{
			return this.m_tuple;
		}

		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getDetailCandidateTuple()
		{
			return this.m_tuple;
		}

		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
		[LineNumberTable(208)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.Iterator getChildren()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
		[LineNumberTable(213)]
		public override java.util.Iterator getChildrenExt()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(221)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.List getChildrenList()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(229)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.List getNextObjectRootsList()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(237)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getPreviousObjectElement()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
		[LineNumberTable(242)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.Iterator getNextObjectRoots()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[Signature("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(247)]
		public override java.util.Iterator getNextObjectRootsExt()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(255)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getFirstDescendant()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(263)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getLastDescendant()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		/// <summary>
		/// Delegates to the provider, which received each member set through
		/// setCharacteristicMember or updateCharacteristicMember.
		/// </summary>
		[LineNumberTable(271)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool hasNewValue()
		{
			return this.providerDataEntrySupport.hasNewValue();
		}

		[LineNumberTable(new byte[]
		{
			160,
			165,
			135,
			127,
			7,
			194,
			102,
			118,
			113,
			167,
			101,
			141,
			127,
			12,
			226,
			60,
			232,
			73,
			117,
			110,
			119,
			107,
			226,
			60,
			236,
			74,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool hasInvalidValue()
		{
			// A member that is neither a single member nor a literal member is reported invalid
			// without asking the provider.
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember = this.getCharacteristicMember();
			if (characteristicMember != null && !characteristicMember.getType().isSingleMember() && characteristicMember.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
			{
				return true;
			}
			// With no member entered, the element is invalid if a cell of this tuple holds a new
			// value, or if another element of the tuple is filled while undeclared members are not
			// allowed.
			if (characteristicMember == null)
			{
				dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisName = this.m_tuple.getAxis().getAxis().getAxisName();
				// Only cells the result set reports as changed and not initial are examined. Of
				// those, only entry-enabled cells on this tuple that have a new value count.
				java.util.Set changedAndNotInitialDataCells = this.m_tuple.getResultSet().getChangedAndNotInitialDataCells();
				java.util.Iterator iterator = changedAndNotInitialDataCells.iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell rsDataCell = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell)iterator.next();
					if (rsDataCell.isDataEntryEnabled() && rsDataCell.getAxisTuple(axisName) == this.m_tuple && rsDataCell.hasNewValue())
					{
						return true;
					}
				}
				// For example, in a two-element tuple with this element at position 1 empty,
				// element 0 filled, and a planning characteristic that does not allow undeclared
				// members, the loop returns true at i = 0.
				int size = this.m_tuple.size();
				for (int i = 0; i < size; i++)
				{
					if (i != (int)((sbyte)this.m_position) && this.m_tuple.getElement(i).getCharacteristicMember() != null && !this.isUndeclaredMembersAllowed())
					{
						return true;
					}
				}
				return false;
			}
			// With a single or literal member entered, the provider decides validity.
			return this.providerDataEntrySupport.hasInvalidValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(331)]
		public override java.util.List getInvalidValueMessages()
		{
			return this.providerDataEntrySupport.getInvalidValueMessages();
		}

		/// <summary>
		/// Text input is offered exactly when data entry is enabled; hasInputString is
		/// unconditionally true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(347)]
		public override bool supportsStringInput()
		{
			return this.isDataEntryEnabled();
		}

		public override bool hasInputString()
		{
			return true;
		}

		[LineNumberTable(new byte[]
		{
			160,
			249,
			135,
			102,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getInputString()
		{
			// An empty element yields the empty string rather than null.
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember = this.getCharacteristicMember();
			if (characteristicMember == null)
			{
				return "";
			}
			// Returns the display key value, which is the same presentation searchMember tries
			// first.
			return ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)characteristicMember).getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
		}

		/// <summary>
		/// Only the one-argument overload is supported; this one throws.
		/// </summary>
		[LineNumberTable(374)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool setInputString(string @string, bool autoCorrect)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(new byte[]
		{
			161,
			12,
			231,
			69,
			108,
			103,
			135,
			104,
			130,
			104,
			138,
			117,
			113,
			101,
			177,
			115,
			231,
			54,
			235,
			79,
			113,
			104,
			102,
			109,
			167,
			135,
			162,
			194,
			170,
			103,
			104,
			136,
			194,
			109,
			141,
			109,
			109,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool setInputString(string @string)
		{
			// The current member is captured before any change so it can be compared with the
			// resolved one below.
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember = this.getCharacteristicMember();
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon axis = this.m_tuple.getAxis();
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis otherRsAxis = axis.getOtherRsAxis();
			int tuplesCount = otherRsAxis.getTuplesCount();
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext)axis).getResultSet();
			// Performs the same value-check reset as resetEntryEnabledDataCells, before the member
			// is changed. setCharacteristicMember later repeats it when a member is set.
			for (int i = 0; i < tuplesCount; i++)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple = otherRsAxis.getTuple(i);
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell rsDataCell;
				if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis)axis).getAxis().getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
				{
					rsDataCell = resultSet.getDataCell(tuple, this.m_tuple);
				}
				else
				{
					rsDataCell = resultSet.getDataCell(this.m_tuple, tuple);
				}
				if (rsDataCell != null && rsDataCell.isDataEntryEnabled())
				{
					rsDataCell.resetValueCheck();
				}
			}
			// For non-empty text, a found member is set only if it differs from the current one,
			// but the result is true in both cases.
			if (@string != null && java.lang.String.instancehelper_length(@string) != 0)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember qvCharacteristicMember = this.searchMember(@string, true);
				if (qvCharacteristicMember != null)
				{
					if (qvCharacteristicMember != characteristicMember)
					{
						this.setCharacteristicMember(qvCharacteristicMember);
					}
					return true;
				}
				// Text that matches no member becomes a literal member under the display key. It
				// is set and true returned unless it Equals the current member, in which case
				// false is returned.
				dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMember = this.getCharacteristic().createPresentationLiteralMember();
				literalMember.setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, @string);
				if (!((java.lang.Object)literalMember).Equals(characteristicMember))
				{
					this.setCharacteristicMember((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)literalMember);
					return true;
				}
				return false;
			}
			else
			{
				// Null or empty text returns whether undeclared members are allowed. The member is
				// cleared for null, or for empty text when undeclared members are allowed. For
				// example, empty text without that permission keeps the member and returns false,
				// while null clears it and still returns false.
				int undeclaredAllowed = this.isUndeclaredMembersAllowed() ? 1 : 0;
				if (characteristicMember != null && (@string == null || undeclaredAllowed != 0))
				{
					this.setCharacteristicMember(null);
				}
				return undeclaredAllowed != 0;
			}
		}

		[LineNumberTable(new byte[]
		{
			161,
			128,
			102,
			162,
			109,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool validateInputString(string @string)
		{
			// Looks up with setContext false, so message collecting is not switched off. The
			// result is true only when a member is found. There is no literal fallback, so text
			// that setInputString would store as a literal is reported invalid here. Null is
			// false.
			if (@string != null)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember qvCharacteristicMember = this.searchMember(@string, false);
				return qvCharacteristicMember != null;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			161,
			178,
			107,
			203,
			135,
			102,
			102,
			103,
			108,
			134,
			101,
			114,
			103,
			123,
			102,
			119,
			103,
			123,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void updateCharacteristicMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member)
		{
			// Follows the same rules as setCharacteristicMember, but leaves the value checks of
			// the data cells untouched.
			if (!this.isDataEntryEnabled())
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember = this.getCharacteristicMember();
			if (member != null)
			{
				if (member != characteristicMember && member is IQvCharacteristicMemberInternal)
				{
					this.m_dataEntryMember = member;
					dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember characteristicMember2 = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember)((IQvCharacteristicMemberInternal)member).getProviderMember();
					this.providerDataEntrySupport.setCharacteristicMember(characteristicMember2);
					this.startEventing();
				}
				else if (member != characteristicMember && member is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicLiteralMember)
				{
					this.m_dataEntryMember = member;
					dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMember characteristicMember2 = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMember)((IObjectProviderAccess)member).getProviderObject();
					this.providerDataEntrySupport.setCharacteristicMember(characteristicMember2);
					this.startEventing();
				}
				return;
			}
			if (characteristicMember != null)
			{
				this.m_dataEntryMember = null;
				this.providerDataEntrySupport.setCharacteristicMember(null);
				this.startEventing();
			}
		}

		/// <summary>
		/// Sorting by value is not offered, and asking for a sorting cell throws.
		/// </summary>
		public override bool supportsSortByValue()
		{
			return false;
		}

		[LineNumberTable(599)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getSortingDataCell()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(607)]
		public override bool hasChildren()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(615)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void applyDefaultDrillDown()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public override bool supportsDefaultDrillDown()
		{
			return false;
		}

		/// <summary>
		/// Focus drilling fails with a BICS program error rather than
		/// UnsupportedOperationException; supportsFocusDrillDown and supportsFocusDrillUp return
		/// false.
		/// </summary>
		[LineNumberTable(631)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void focusDrillDown()
		{
			dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
			throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Focus drill down for input-ready tuple element not supported!"));
		}

		[LineNumberTable(640)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void focusDrillUp()
		{
			dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
			throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Focus drill up for input-ready tuple element not supported!"));
		}

		public override bool supportsFocusDrillDown()
		{
			return false;
		}

		public override bool supportsFocusDrillUp()
		{
			return false;
		}

		/// <summary>
		/// Drilling along a drill path is unavailable; the matching supports flag returns false.
		/// </summary>
		[LineNumberTable(690)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void drillToNextDrillPathLevel(bool keepOnAxis)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public override bool supportsDrillToNextDrillPathLevel()
		{
			return false;
		}

		/// <summary>
		/// These four members forward to getFirstChild, getLastChild, getFirstTuple and getParent
		/// under the interface return types. The child and parent forms therefore throw, and the
		/// first-tuple form returns m_tuple.
		/// </summary>
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getFirstChild", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement __n9524a422d547f835bd04b079()
		{
			return this.getFirstChild();
		}

		[LineNumberTable(1)]
		[NameSig("getLastChild", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement __n51fbc5ad643fc45c074f1954()
		{
			return this.getLastChild();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getFirstTuple", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple __n80c1bb92f4aae7657211d21d()
		{
			return this.getFirstTuple();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement __nc97262c1fea81f9005de3606()
		{
			return this.getParent();
		}
	}
}
