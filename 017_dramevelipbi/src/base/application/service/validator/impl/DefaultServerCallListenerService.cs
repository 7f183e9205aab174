/*
 * Registers, through init and ServerCallListenerService.grantInstance, a listener service whose
 * callbacks are all empty. executeServerCall always answers true, and hasServerCall and
 * isServerCallMockOn always answer false. Validators are never stored, so getValidator and both
 * getValidators overloads return null. The static asf and initializeClass methods are empty too.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.impl;

namespace dramevel.ip.bi.@base.application.service.validator.impl
{
	public class DefaultServerCallListenerService : ServerCallListenerService
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void asf()
		{
		}

		/// <summary>
		/// Created by the static constructor and handed to grantInstance by init; it is not
		/// reassigned anywhere else in this class.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/application/service/validator/IServerCallListenerService;>;")]
		private static ServiceSingleton.Factory FACTORY;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(18)]
		public DefaultServerCallListenerService() : base()
		{
		}

		[LineNumberTable(new byte[] { 159, 138, 165, 234, 69 })]
		static DefaultServerCallListenerService()
		{
			// Base statics are set up first, so the base class is ready before this class's
			// factory exists.
			ServerCallListenerService.initializeClass();
			FACTORY = new DefaultServerCallListenerServiceFactory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 172, 107 })]
		public static void init()
		{
			// Nothing is registered until this is called.
			ServerCallListenerService.grantInstance(FACTORY);
		}

		public override void beforeServerCall(IServerCallProxy function)
		{
		}

		public override void afterServerCall(IServerCallProxy function)
		{
		}

		public override bool executeServerCall(IServerCallProxy function)
		{
			// With no validators held, a true result never blocks a call.
			return true;
		}

		public override bool hasServerCall(IServerCallProxy function)
		{
			return false;
		}

		public override bool isServerCallMockOn(IServerCallProxy function)
		{
			return false;
		}

		public override void registerSessionId(string id)
		{
		}

		public override void addServerCallValidator(IServerCallValidator rfcValidator)
		{
		}

		public override void removeServerCallValidator(IServerCallValidator rfcValidator)
		{
		}

		/// <summary>
		/// Removing by id or by validator object has no effect, since adding never stores anything.
		/// </summary>
		public override void removeServerCallValidator(string id)
		{
		}

		public override IServerCallValidator getValidator(string sessionId)
		{
			return null;
		}

		public override void setEnableFixIdToPage(bool enable)
		{
		}

		[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/base/application/service/validator/IServerCallValidator;>;")]
		public override java.util.List getValidators(string sessionId)
		{
			// Both overloads return null rather than an empty list, so callers need a null check.
			return null;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/service/validator/IServerCallValidator;>;")]
		public override java.util.List getValidators()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new static void initializeClass()
		{
		}
	}
}
