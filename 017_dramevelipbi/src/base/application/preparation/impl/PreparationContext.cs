/*
 * Holds an ordered list of preparation steps for a session anchor and runs them in batches grouped
 * by executor. addPreparationStep appends a step and records the step's executor in a second list,
 * adding each executor only once. executePreparationSteps walks the steps in insertion order and
 * hands each run of consecutive steps that share an executor to that executor in one call. Event
 * listeners are kept by a helper that is created on the first registration, and only event types
 * under the preparation root reach it.
 */
using System;

namespace dramevel.ip.bi.@base.application.preparation.impl
{
	[IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.base.application.preparation.IPreparationContext"})]
	public class PreparationContext : java.lang.Object, dramevel.ip.bi.@base.application.preparation.IPreparationContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.service.session.ISessionAnchor m_application;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;")]
		private java.util.List preparationSteps;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
		[IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/base/application/preparation/IPreparationExecutor;>;")]
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase preparationExecutors;
		// Null until the first registerEventListener call; the readers below treat null as having
		// no registrations.
		private dramevel.ip.bi.@base.@event.IEventSourceHelper eventSourceHelper;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 186, 104, 103, 107, 113})]
		public PreparationContext(dramevel.ip.bi.@base.service.session.ISessionAnchor application)
		{
			m_application = application;
			preparationSteps = (java.util.List) new java.util.ArrayList();
			// getSessionAnchor already returns the anchor here, because m_application is assigned
			// before this line.
			preparationExecutors = (dramevel.ip.bi.@base.application.@base.IModifiableListBase) dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {94, 98, 102, 103, 114, 168, 102, 163, 141, 104, 133, 103, 99, 102, 232, 47, 242, 86, 113, 135})]
		public virtual void executePreparationSteps()
		{
			// Example: steps whose executors are A, A, B, A run as A with [s1, s2], then B with
			// [s3], then A with [s4]. An executor is called once per run of steps, not once
			// overall.
			dramevel.ip.bi.@base.application.preparation.IPreparationExecutor currentExecutor = null;
			java.util.ArrayList currentSteps = new java.util.ArrayList();
			for (int index = 0; index < preparationSteps.size(); index++)
			{
				dramevel.ip.bi.@base.application.preparation.IPreparationStep step = (dramevel.ip.bi.@base.application.preparation.IPreparationStep) preparationSteps.@get(index);
				dramevel.ip.bi.@base.application.preparation.IPreparationExecutor executor = step.getPreparationExecutor();
				// The first step seeds the current executor so that it joins the first batch.
				if (currentExecutor == null)
				{
					currentExecutor = executor;
				}
				// Steps are matched to the current batch by the executor's Equals.
				if (executor.Equals((object) currentExecutor))
				{
					((java.util.List) currentSteps).@add((object) step);
				}
				else
				{
					// The list handed to the executor is the same object that is cleared and
					// refilled right after the call returns.
					currentExecutor.executePreparationSteps((java.util.List) currentSteps);
					currentExecutor = executor;
					((java.util.List) currentSteps).clear();
					((java.util.List) currentSteps).@add((object) step);
				}
			}
			// Sends the last run, which the loop never sends itself. With no steps the list stays
			// empty and no executor is called.
			if (!((java.util.List) currentSteps).isEmpty() && currentExecutor != null)
			{
				currentExecutor.executePreparationSteps((java.util.List) currentSteps);
			}
		}

		public virtual dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return m_application;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort)62)]
		[IKVM.Attributes.Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;")]
		public virtual java.util.Iterator iterator()
		{
			// Iterates over the step list itself, in insertion order.
			return preparationSteps.iterator();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort)73)]
		public virtual dramevel.ip.bi.@base.application.preparation.IPreparationStep getPreparationStep(int index)
		{
			// The index follows insertion order; an index out of range throws from the list.
			return (dramevel.ip.bi.@base.application.preparation.IPreparationStep) preparationSteps.@get(index);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {34, 173, 102, 118, 178})]
		public virtual bool addPreparationStep(dramevel.ip.bi.@base.application.preparation.IPreparationStep step)
		{
			// The executor is recorded only if the step was actually added and the executor is not
			// listed yet.
			bool added = preparationSteps.@add((object) step);
			if (added && !((java.util.List)preparationExecutors).contains((object) step.getPreparationExecutor()))
			{
				preparationExecutors.@add((object) step.getPreparationExecutor());
			}
			return added;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {50, 107, 134})]
		public virtual dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations()
		{
			// If no helper exists yet, the shared empty registration set is returned.
			if (eventSourceHelper == null)
			{
				return dramevel.ip.bi.@base.@event.EventSourceHelper.EMPTY;
			}
			return eventSourceHelper.getEventRegistrations();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {62, 107, 210, 112, 141})]
		public virtual void registerEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			if (eventSourceHelper == null)
			{
				// The helper is created on the first call, even when the event type is then
				// rejected below.
				eventSourceHelper = dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
			}
			// Event types outside the preparation root are ignored without any error.
			if (eventType.isDescendant(dramevel.ip.bi.@base.application.preparation.EventTypes.PREPARATION_ROOT))
			{
				eventSourceHelper.registerEventListener(eventType, listener);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {78, 107, 161, 112, 141})]
		public virtual void unregisterEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			// With no helper, nothing was ever registered, so there is nothing to remove.
			if (eventSourceHelper == null)
			{
				return;
			}
			else
			{
				if (eventType.isDescendant(dramevel.ip.bi.@base.application.preparation.EventTypes.PREPARATION_ROOT))
				{
					eventSourceHelper.unregisterEventListener(eventType, listener);
				}
				return;
			}
		}

		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/preparation/IPreparationExecutor;>;")]
		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getPreparationExecutorsOfSteps()
		{
			// Returns the internal executor list, typed as an unmodifiable list.
			return preparationExecutors;
		}
	}
}
