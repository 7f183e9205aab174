/*
 * A listener service that does nothing. init hands its factory to
 * ServerCallListenerService.grantInstance, and from then on every callback is empty.
 * executeServerCall reports true so calls go ahead, while hasServerCall and isServerCallMockOn
 * report false, and each validator getter returns null.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service.validator;
using dramevel.ip.bi.@base.service.impl;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.trace.impl
{
	public class DefaultRfcListenerService : ServerCallListenerService
	{
		/// <summary>
		/// Set once by the static constructor; init passes this same factory object on each call.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/application/service/validator/IServerCallListenerService;>;")]
		private static ServiceSingleton.Factory FACTORY;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new static void initializeClass()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(11)]
		public DefaultRfcListenerService() : base()
		{
		}

		[LineNumberTable(new byte[] { 159, 139, 101, 234, 69 })]
		static DefaultRfcListenerService()
		{
			// The base class is initialized before the factory is built, so the base statics exist
			// before init can reach grantInstance.
			ServerCallListenerService.initializeClass();
			FACTORY = new DefaultRfcListenerServiceFactory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 166, 139 })]
		public static void init()
		{
			// Callers must invoke init to register the factory; the static constructor only builds
			// it.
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
			// Returning true lets every call proceed, as no validator or mock is consulted.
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

		[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/base/application/service/validator/IServerCallValidator;>;")]
		public override java.util.List getValidators(string sessionId)
		{
			// Callers get null, not an empty list, so they must check for null before iterating.
			return null;
		}

		public override void setEnableFixIdToPage(bool enable)
		{
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/service/validator/IServerCallValidator;>;")]
		public override java.util.List getValidators()
		{
			return null;
		}

		public override void removeServerCallValidator(string id)
		{
		}

		public override IServerCallValidator getValidator(string sessionId)
		{
			return null;
		}
	}
}
