/*
 * Builds the ordered list of provider detail-access contexts for the characteristics of a
 * result-set axis. Each context tells the provider which focus members to use, whether conditions
 * apply, the hierarchy drill level, and whether result and focus nodes are left out. The
 * two-argument constructor builds a start list from the axis alone. The drill constructors take a
 * drill operation on one tuple element and set up three groups: characteristics before that
 * element are pinned, the element's own characteristic is drilled, and the ones after it are
 * expanded. fillStartList copies focus settings from another instance into contexts that have
 * none. valid() and isStartListDetail() tell start-list instances (no operation) apart from drill
 * instances.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 1634, 1691

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	public partial class RsAxisCharacteristicsDetails : java.lang.Object
	{
		/// <summary>
		/// Its provider result set is cast to the drill-operation support interface. A provider
		/// that doesn't implement that interface makes the constructors throw InvalidCastException.
		/// </summary>
		internal IResultSetBaseInt resultSet;

		/// <summary>
		/// Tuple element the drill was started on. Only the drill constructors set it; start-list
		/// instances leave it null, and valid() never reads it for them.
		/// </summary>
		internal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement element;

		public IQvAxisInternal axis;

		/// <summary>
		/// Contexts in axis characteristic order. A drill instance that meets an unmappable focus
		/// member ends up with an empty list.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		public java.util.List details;

		/// <summary>
		/// Null for start-list instances, and isStartListDetail() relies on that.
		/// </summary>
		public IQvDrillOperationInternal operation;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 191, 136, 103, 167, 113, 214, 172, 107, 135, 108, 
		135, 101, 167, 104, 111, 111, 168, 108, 137, 108, 112, 101, 136, 
		101, 168, 104, 238, 45, 238, 85 })]
		public RsAxisCharacteristicsDetails(IResultSetBaseInt resultSet, IQvAxisInternal axis)
			: base()
		{
			this.resultSet = resultSet;

			this.axis = axis;

			dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDrillOperationSupport iProviderRsDrillOperationSupport = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDrillOperationSupport)(object)this.resultSet.getProviderResultSet();

			// The argument only presizes the list's capacity; the list starts empty.
			details = new java.util.ArrayList(this.axis.countCharacteristics());

			dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase characteristics = this.axis.getCharacteristics();

			int characteristicCount;
			// With an active hierarchy, only the first hierarchy-drill-level characteristics are
			// used, capped at the list size. A drill level of 5 with 3 characteristics gives 3; a
			// level of 2 gives the first 2.
			if (axis.isHierarchyActive())
			{
				characteristicCount = axis.getHierarchyDrillLevel();

				if (characteristicCount > ((java.util.List)characteristics).size())
					characteristicCount = ((java.util.List)characteristics).size();
			}
			else
			{
				characteristicCount = ((java.util.List)characteristics).size();
			}

			for (int i = 0; i < characteristicCount; i++)
			{
				IQvCharacteristicInternal qvCharacteristic = (IQvCharacteristicInternal)(object)((java.util.List)characteristics).get(i);

				dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext characteristicContext = iProviderRsDrillOperationSupport.createCharacteristicContext(qvCharacteristic.getProviderCharacteristic());

				// Start-list contexts never apply conditions and never set focus members.
				characteristicContext.setApplyConditions(false);

				if (qvCharacteristic.isHierarchyAssigned())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy hierarchy = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)qvCharacteristic).getHierarchy();

					// An active hierarchy opens one level below its initial drill level (initial 2
					// gives 3). An inactive or missing hierarchy gives 0.
					if (hierarchy.isActive())
						characteristicContext.setHierarchyDrillLevel(hierarchy.getInitialDrillLevel() + 1);
					else
						characteristicContext.setHierarchyDrillLevel(0);
				}
				else
				{
					characteristicContext.setHierarchyDrillLevel(0);
				}
				characteristicContext.setOmitResultAndFocusNodes(false);

				details.add(characteristicContext);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			64, 136, 118, 208, 108, 103, 103, 103, 177, 113, 182, 98,
			104, 111, 105, 143, 104, 104, 168, 112, 105, 140, 109, 159,
			19, 98, 165, 121, 133, 136, 120, 104, 117, 120, 116, 114,
			115, 101, 232, 57, 249, 77, 238, 24, 244, 107, 102, 107,
			195, 104, 111, 125, 136, 139, 143, 104, 108, 109, 101, 136,
			101, 104, 137, 104, 101, 104, 168, 174, 141, 112, 139, 119,
			111, 104, 104, 104, 206, 133, 121, 112, 111, 168, 108, 137,
			108, 112, 101, 136, 101, 168, 104, 238, 45, 239, 86
		})]
		public RsAxisCharacteristicsDetails(IQvDrillOperationInternal drillOperation, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement element, dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState newDrillState, RsAxisCharacteristicsDetails additionalDetails)
			: base()
		{
			// Only EXPANDED and DRILL_DOWN are accepted. Any other state throws before any field
			// is set.
			if ((object)newDrillState != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED && (object)newDrillState != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.DRILL_DOWN)
			{
				dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException());
			}

			resultSet = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt) element.getResultSet();

			operation = drillOperation;

			this.element = element;

			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase firstTuple = element.getFirstTuple();

			axis = firstTuple.getAxis().getAxis();

			dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDrillOperationSupport iProviderRsDrillOperationSupport = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDrillOperationSupport)(object)resultSet.getProviderResultSet();

			details = new java.util.ArrayList(axis.countCharacteristics());

			// Used as a flag: it becomes 1 once a preceding member has no provider object.
			int invalidFocusMember = 0;

			// Walks the element's first tuple up to the element's position, covering the outer
			// characteristics. For an element at position 2, positions 0 and 1 are pinned.
			for (int position = 0; position < (sbyte)element.m_position; position++)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement tupleElement = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement)(object)firstTuple.getElement(position);

				IQvCharacteristicInternal characteristic = tupleElement.getCharacteristic();

				dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext characteristicContext = iProviderRsDrillOperationSupport.createCharacteristicContext(characteristic.getProviderCharacteristic());

				characteristicContext.setApplyConditions(false);

				characteristicContext.setHierarchyDrillLevel(0);

				characteristicContext.setOmitResultAndFocusNodes(false);

				// In asymmetric drill mode, each outer characteristic is restricted to the member
				// this tuple holds for it.
				if (!axis.hasSymmetricDrillMode())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember = tupleElement.getCharacteristicMember();

					// A member with no provider object raises a warning with its text and is not
					// added. The loop keeps going, so each such member gets its own warning.
					if (!(characteristicMember is IObjectProviderAccess))
					{
						dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManagerBase = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation)drillOperation).getQueryView().getMessageManagerBase();

						((dramevel.ip.bi.@base.application.message.IMessageProducer)messageManagerBase).addMessage(((dramevel.ip.bi.@base.application.message.IMessageProducer)messageManagerBase).createMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.Localization).TypeHandle), "InvalidFocusMemberForDrillOperation", new object[]
						{
							characteristicMember.getText()
						}));

						invalidFocusMember = 1;
						continue;
					}

					characteristicContext.getFocusMembers().add(((IObjectProviderAccess)characteristicMember).getProviderObject());
				}
				else
				{
					// In symmetric mode nothing is pinned from the tuple. Focus members come only
					// from additionalDetails contexts with the same provider characteristic, whose
					// operation's drill level is used when positive and 1 otherwise.
					characteristicContext.setOmitResultAndFocusNodes(true);

					if (additionalDetails != null && !additionalDetails.details.isEmpty())
					{
						for (int i = 0; i < additionalDetails.details.size(); i++)
						{
							dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext additionalContext = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)(object)additionalDetails.details.get(i);

							if (characteristic.getProviderCharacteristic().Equals(additionalContext.getCharacteristic()))
							{
								characteristicContext.getFocusMembers().addAll((java.util.Collection)additionalContext.getFocusMembers());

								if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation)additionalDetails.operation).getDrillLevel() > 0)
									characteristicContext.setHierarchyDrillLevel(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation)additionalDetails.operation).getDrillLevel());
								else
									characteristicContext.setHierarchyDrillLevel(1);
							}
						}
					}
				}
				details.add(characteristicContext);
			}

			// One unmappable member empties the whole list and skips the element's own and
			// trailing characteristics, so the provider gets no details.
			if (invalidFocusMember != 0)
			{
				details.clear();
				return;
			}

			IQvCharacteristicInternal currentCharacteristic = element.getCharacteristic();

			dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext currentContext = iProviderRsDrillOperationSupport.createCharacteristicContext(currentCharacteristic.getProviderCharacteristic());

			currentContext.getFocusMembers().add(((IObjectProviderAccess)element.getCharacteristicMember()).getProviderObject());

			// From the drilled characteristic onward conditions apply, while the pinned outer ones
			// have them switched off.
			currentContext.setApplyConditions(true);

			// EXPANDED asks the operation for a level-visibility drill level. A result of -1 falls
			// back to the operation's own level when positive, or 1 otherwise. Any other result is
			// also written back into the operation. Result and focus nodes are omitted. DRILL_DOWN
			// uses level 0 and keeps those nodes.
			if ((object)newDrillState == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED)
			{
				int drillLevel = drillOperation.calculateDrillLevelForLevelVisibility(resultSet, element);

				if (drillLevel == -1)
				{
					if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation)drillOperation).getDrillLevel() > 0)
						currentContext.setHierarchyDrillLevel(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation)drillOperation).getDrillLevel());
					else
						currentContext.setHierarchyDrillLevel(1);
				}
				else
				{
					((dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation)drillOperation).setDrillLevel(drillLevel);

					currentContext.setHierarchyDrillLevel(drillLevel);
				}
				currentContext.setOmitResultAndFocusNodes(true);
			}
			else
			{
				currentContext.setHierarchyDrillLevel(0);

				currentContext.setOmitResultAndFocusNodes(false);
			}

			details.add(currentContext);

			dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase characteristics = axis.getCharacteristics();

			// On a hierarchy-active axis, only DRILL_DOWN adds one more context, for the next
			// characteristic at level 1; EXPANDED adds nothing. Otherwise every trailing
			// characteristic is added as in the start list, but with conditions on.
			if (axis.isHierarchyActive())
			{
				if ((object)newDrillState == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.DRILL_DOWN)
				{
					currentCharacteristic = (IQvCharacteristicInternal)(object)((java.util.List)characteristics).get((sbyte)element.m_position + 1);

					currentContext = iProviderRsDrillOperationSupport.createCharacteristicContext(currentCharacteristic.getProviderCharacteristic());

					currentContext.setApplyConditions(true);

					currentContext.setHierarchyDrillLevel(1);

					currentContext.setOmitResultAndFocusNodes(true);

					details.add(currentContext);
				}
			}
			else
			{
				// With 4 characteristics and the element at position 1, this adds contexts for
				// positions 2 and 3.
				for (int j = (sbyte)element.m_position + 1; j < ((java.util.List)characteristics).size(); j++)
				{
					currentCharacteristic = (IQvCharacteristicInternal)(object)((java.util.List)characteristics).get(j);

					currentContext = iProviderRsDrillOperationSupport.createCharacteristicContext(currentCharacteristic.getProviderCharacteristic());

					currentContext.setApplyConditions(true);

					if (currentCharacteristic.isHierarchyAssigned())
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy hierarchy = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)currentCharacteristic).getHierarchy();

						if (hierarchy.isActive())
							currentContext.setHierarchyDrillLevel(hierarchy.getInitialDrillLevel() + 1);
						else
							currentContext.setHierarchyDrillLevel(0);
					}
					else
					{
						currentContext.setHierarchyDrillLevel(0);
					}
					currentContext.setOmitResultAndFocusNodes(false);

					details.add(currentContext);
				}
			}
		}

		/// <summary>
		/// Drill details with no extra focus source. In symmetric mode the outer characteristics
		/// then get no focus members.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			54, 106
		})]
		public RsAxisCharacteristicsDetails(IQvDrillOperationInternal drillOperation, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement element, dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState newDrillState)
			: this(drillOperation, element, newDrillState, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 143, 118, 103, 114, 103, 114, 127, 23, 114, 108, 108,
			236, 58, 21, 245, 77
		})]
		public virtual void fillStartList(RsAxisCharacteristicsDetails otherDetails)
		{
			// A null or empty other list changes nothing. For each context without focus members,
			// the first matching other context that has some supplies its members and its three
			// settings. Later matches are skipped because the focus set is no longer empty.
			if (otherDetails != null && !otherDetails.details.isEmpty())
			{
				for (int i = 0; i < details.size(); i++)
				{
					dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext characteristicContext = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)(object)details.get(i);

					for (int j = 0; j < otherDetails.details.size(); j++)
					{
						dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext otherContext = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)(object)otherDetails.details.get(j);

						if (characteristicContext.getFocusMembers().isEmpty() && !otherContext.getFocusMembers().isEmpty() && characteristicContext.getCharacteristic().Equals(otherContext.getCharacteristic()))
						{
							characteristicContext.getFocusMembers().addAll((java.util.Collection)otherContext.getFocusMembers());

							characteristicContext.setApplyConditions(otherContext.applyConditions());

							characteristicContext.setHierarchyDrillLevel(otherContext.getHierarchyDrillLevel());

							characteristicContext.setOmitResultAndFocusNodes(otherContext.omitResultAndFocusNodes());
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 165, 107, 194
		})]
		public virtual bool valid()
		{
			// A start list is valid regardless of tuple or query-view state.
			if (isStartListDetail())
			{
				return true;
			}
			// A drill instance stays valid only while its first tuple is valid and its operation
			// is still among the query view's drill operations, checked with list contains.
			if (element.getFirstTuple().isValid() && ((java.util.List)element.getQueryView().getDrillOperations()).contains(operation))
			{
				return true;
			}
			return false;
		}

		public virtual bool isStartListDetail()
		{
			bool result;
			// Only the start-list constructor leaves this null; the drill constructors store the
			// operation passed to them.
			if (operation == null)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
	}
}
