/*
 * Represents one preparation step whose result is a service. The constructor passes the context,
 * step owner and event to the PreparationStep base and keeps the session anchor, executor, service
 * description and owner itself. The base class reaches this data through the overridden
 * getSessionAnchor, getPreparationExecutor, getStepResult and setStepResult. A result offered
 * through setStepResult is kept only when it is an IService, and getStepResult and getService then
 * return it. The preparable flag starts true and can be switched by setPreparable.
 */
namespace dramevel.ip.bi.@base.application.preparation.impl
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.base.application.preparation.IPreparationStepService"})]
	public class PreparationStepService:PreparationStep, IPreparationStepService
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Private)]
		private IPreparationExecutor executor;
		[IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Private)]
		private dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Private)]
		private System.Object serviceOwner;
		// Unlike the other fields set by the constructor, this one is not final: the constructor
		// sets it to true, and only setPreparable changes it afterwards.
		private bool preparable;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Private)]
		private dramevel.ip.bi.@base.service.session.ISessionAnchor application;
		// Within this class this is assigned only by setStepResult, so it stays null until a
		// result of type IService has been accepted.
		private dramevel.ip.bi.@base.application.service.IService service;
		
		public virtual System.Object getOwner()
		{
			return serviceOwner;
		}
		
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;")]
		public virtual dramevel.ip.bi.@base.application.service.IServiceDescription getServiceDescription()
		{
			return serviceDescription;
		}
		
		public virtual void  setPreparable(bool isPreparable)
		{
			preparable = isPreparable;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 67, (byte) 103})]
		public virtual void  setService(dramevel.ip.bi.@base.application.service.IService service)
		{
			base.setIsExecuted(service);
		}
		
		public virtual bool isPreparable()
		{
			return preparable;
		}
		
		public virtual dramevel.ip.bi.@base.application.service.IService getService()
		{
			return this.service;
		}
		
		public override IPreparationExecutor getPreparationExecutor()
		{
			return executor;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 3, (byte) 140, (byte) 104, (byte) 104, (byte) 104, (byte) 103, (byte) 103})]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Lcom/sap/ip/bi/base/application/preparation/IPreparationContext;Lcom/sap/ip/bi/base/application/preparation/IPreparationSupport;Lcom/sap/ip/bi/base/application/preparation/PreparationEvent;Lcom/sap/ip/bi/base/application/preparation/IPreparationExecutor;Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Ljava/lang/Object;)V")]
		public PreparationStepService(dramevel.ip.bi.@base.service.session.ISessionAnchor application, IPreparationContext context, IPreparationSupport stepOwner, PreparationEvent preparationEvent, IPreparationExecutor executor, dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, System.Object owner):base(context, stepOwner, preparationEvent)
		{
			this.executor = executor;
			this.serviceDescription = serviceDescription;
			serviceOwner = owner;
			preparable = true;
			this.application = application;
		}

        public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return this.application;
		}
		
		// The step result is the stored service, so this returns null until setStepResult has
		// accepted one.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 95)]
		public override System.Object getStepResult()
		{
			return getService();
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 53, (byte) 107, (byte) 108, (byte) 130})]
		public override bool setStepResult(System.Object result)
		{
            // A result that is not an IService, including null, returns false and leaves any
            // stored service unchanged. A later accepted result replaces the earlier one.
            if (result is dramevel.ip.bi.@base.application.service.IService)
			{
				this.service = (dramevel.ip.bi.@base.application.service.IService) result;
				return true;
			}
			return false;
		}
	}
}
