/*
 * Wraps a table design operation collection so that each change of its contents raises an event on
 * an optional event source. Each mutator delegates to the base collection first and raises events
 * only when the base reports a change; the boolean result is passed through unchanged. Single
 * operations raise the event type of their sub type, while bulk removal, removal of other objects,
 * and clearing raise GRID_CHANGED. Sub lists are wrapped with the same event source, so changes
 * made through them are reported as well.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations
{
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base;
	using dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.sublist;
	using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
	using dramevel.ip.bi.@base.@event;
	using IKVM.Attributes;
	using System;
	using Signature = IKVM.Attributes.SignatureAttribute;


	internal sealed class TdCollectionModifierEvents : AbstractTdOperationCollectionBase
	{

		private IEventSourceBase eventSource;

		/// <summary>
		/// A null event source suppresses the event, but the change is still reported as true.
		/// </summary>
		private bool raiseEventIfTrue(bool changed, ITableDesignOperation operation)
		{
			if (changed)
			{
				if (eventSource != null)
				{
					eventSource.raiseEvent(operation.getSubType().getEventType());
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Raises one sub-type event per element. This happens only after the base collection has
		/// already accepted the elements, so a non-operation element causes a throw after the
		/// change was made. Without an event source the elements are not inspected at all.
		/// </summary>
		private bool raiseEventIfTrue(bool changed, java.util.Collection operations)
		{
			int changedFlag = (changed) ? 1 : 0;
			if (changedFlag != 0)
			{
				if (eventSource != null)
				{
					java.util.Iterator iterator = operations.iterator();
					while (iterator.hasNext())
					{
						object element = iterator.next();
						if (element is ITableDesignOperation)
						{
							ITableDesignOperation operation = (ITableDesignOperation)element;
							raiseEventIfTrue(changedFlag != 0, operation);
						}
						else
						{
							throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException("Can only remove ITableDesignOperations!"));
						}
					}
				}
				return true;
			}
			return false;
		}

		private bool raiseEventIfTrue(bool changed)
		{
			if (changed)
			{
				if (eventSource != null)
				{
					eventSource.raiseEvent(TableDesignEventTypes.GRID_CHANGED);
				}
				return true;
			}
			return false;
		}

		public TdCollectionModifierEvents(ITdOperationCollectionBase operationManager, IEventSourceBase eventSource) : base(operationManager)
		{
			this.eventSource = eventSource;
		}

		public TdCollectionModifierEvents(IEventSourceBase eventSource)
		{
			this.eventSource = eventSource;
		}

		public override bool add(ITableDesignOperation operation)
		{
			return raiseEventIfTrue(base.add(operation), operation);
		}

		public override bool addAll(java.util.Collection operations)
		{
			return raiseEventIfTrue(base.addAll(operations), operations);
		}

		/// <summary>
		/// Instances of TableDesignOperation raise their sub-type event; any other argument that
		/// the base removed raises GRID_CHANGED.
		/// </summary>
		public override bool remove(object operation)
		{
			if (operation is TableDesignOperation)
			{
				return raiseEventIfTrue(base.remove(operation), (ITableDesignOperation)operation);
			}
			return raiseEventIfTrue(base.remove(operation));
		}

		/// <summary>
		/// However many operations are removed, a single GRID_CHANGED event is raised.
		/// </summary>
		public override bool removeAll(java.util.Collection operations)
		{
			return raiseEventIfTrue(base.removeAll(operations));
		}

		/// <summary>
		/// The event fires before the contents are cleared, and only if there was something to
		/// clear. Clearing an empty collection raises nothing.
		/// </summary>
		public override void clear()
		{
			int hasOperations;
			if (base.isEmpty())
			{
				hasOperations = 0;
			}
			else
			{
				hasOperations = 1;
			}
			raiseEventIfTrue(hasOperations != 0);
			base.clear();
		}

		public override ITableDesignOperationSubList getSubList(TdOperationGroupType groupType)
		{
			return new TableDesignOperationSubListEvents(base.getSubList(groupType), eventSource);
		}
		/// <summary>
		/// Equality and hashing are delegated to the Java-side equals and hashCode.
		/// </summary>
		[HideFromJava]
		public override bool Equals(object other)
		{
			return equals(other);
		}
		[HideFromJava]
		public override int GetHashCode()
		{
			return hashCode();
		}
	}
}
