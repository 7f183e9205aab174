/*
 * Base class for a preparation step that holds its context, owning support object and preparation
 * event, and records whether it has run. The session anchor comes from the context, so the context
 * must not be null. Subclasses decide how a result is stored. setIsExecuted marks the step
 * executed and raises PREPARATION_STEP_EXECUTED only after that storage succeeds.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.preparation;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.preparation.impl
{
	[Implements(new String[] {"dramevel.ip.bi.base.application.preparation.IPreparationStep"})]
	public abstract class PreparationStep : EventSource, IPreparationStep
	{
		[HideFromReflection]
		public abstract IPreparationExecutor getPreparationExecutor();
		[HideFromReflection]
		public abstract bool setStepResult(Object p0);
		[HideFromReflection]
		public abstract Object getStepResult();
		
		public virtual bool isExecuted()
		{
			return this.executed;
		}
		
		protected internal IPreparationContext context;
		
		protected internal IPreparationSupport stepOwner;
		
		protected internal PreparationEvent preparationEvent;
		
		private bool executed;
		
		[LineNumberTable(new byte[] {159, 180, 232, 46, 167, 167, 167, 231, 74, 103, 103, 103, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PreparationStep(IPreparationContext context, IPreparationSupport owner, PreparationEvent preparationEvent)
		{
			this.context = null;
			this.stepOwner = null;
			this.preparationEvent = null;
			this.executed = false;
			this.context = context;
			this.stepOwner = owner;
			this.preparationEvent = preparationEvent;
			this.executed = false;
		}
		
		[LineNumberTable(47)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ISessionAnchor getSessionAnchor()
		{
			return this.context.getSessionAnchor();
		}
		
		public virtual IPreparationContext getContext()
		{
			return this.context;
		}
		
		public virtual IPreparationSupport getStepOwner()
		{
			return this.stepOwner;
		}
		
		public virtual PreparationEvent getPreparationEvent()
		{
			return this.preparationEvent;
		}
		
		[LineNumberTable(new byte[] {35, 107, 108, 103, 172})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsExecuted(Object result)
		{
			// Once executed, later calls do nothing. If setStepResult returns false, the step
			// stays unexecuted and no event is raised, so a later call can try again.
			if (!this.isExecuted() && this.setStepResult(result))
			{
				this.executed = true;
				// The event is raised only after the flag is set, so listeners already see
				// isExecuted() as true.
				this.raiseEvent(EventTypes.PREPARATION_STEP_EXECUTED, this);
			}
		}
	}
}
