/*
 * Holds a single-constant enum that acts as the one factory for MokuQueryView objects built from
 * an AbstractMokuQueryViewService. newQueryView gathers the system description, session,
 * application and service description from the service. It resolves a connection and a query name,
 * then hands off to createQueryView, which builds the view. createQueryView turns initialization
 * failures into an error message on the application, rethrows them in debug mode, and drops views
 * that report themselves not applicable. Calls made through the IMokuQueryViewFactory interface
 * pass through newQueryViewBridge to the same newQueryView.
 */
namespace dramevel.ip.bi.bics.poly.provider.qv
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryViewFactory;>;Lcom/sap/ip/bi/bics/poly/provider/util/IMokuQueryViewFactory<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;>;")]
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.util.IMokuQueryViewFactory" })]
	public sealed class MokuQueryViewFactory : global::java.lang.Enum, global::dramevel.ip.bi.bics.poly.provider.util.IMokuQueryViewFactory
	{
		// The only instance, set by the static constructor and exposed through INSTANCE.
		internal static MokuQueryViewFactory instance;
		
		// Backing array for values(). It is never handed out directly, because values() returns a
		// copy.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static MokuQueryViewFactory[] enumValues;
		
		// Has no body of its own. Calling it still forces the static constructor to run first, so
		// instance and enumValues are set by the time it returns.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void runClassInit()
		{
			/* empty */
		}
		
		// Returns the single factory. Reading it triggers the static constructor if it has not run
		// yet.
		public static MokuQueryViewFactory INSTANCE {
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get { return global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory.instance; }
		}
		
		// The name and ordinal go to java.lang.Enum. The static constructor uses "INSTANCE" and 0.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(18)]
		private MokuQueryViewFactory(string a, int b) : base(a, b) {
			global::System.GC.KeepAlive(this);
		}
		
		// Returns a new applicable MokuQueryView, or null if construction failed outside debug
		// mode or the view is not applicable. The service must really be an
		// AbstractMokuQueryViewServiceWithVariables. A failed cast is not caught here and
		// propagates to the caller.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewService<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;>;Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Lcom/sap/ip/bi/base/application/IApplication;Lcom/sap/ip/bi/bics/poly/api/connection/resource/IPolyConnectionResource;Ljava/lang/String;)Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 2, 130, 103, 127, 27, 102, 127, 4, 119, 107, 172, 113, 130 })]
		private global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView createQueryView(global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewService amqvs, global::dramevel.ip.bi.@base.service.session.ISessionAnchor bissession, global::dramevel.ip.bi.@base.application.IApplication application, global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource connection, string queryName)
		{
			dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView retVal = null;
			try
			{
				dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewServiceWithVariables variablesService = (dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewServiceWithVariables) (object) amqvs;
				// The static MokuQueryView.hss() runs before every construction attempt, inside
				// the same try block. A QueryViewInitializationException from it is handled the
				// same way as one from the constructor.
				dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView.hss();
				retVal = new dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView(variablesService, bissession, application, connection, queryName);
			}
			catch (global::dramevel.ip.bi.bics.poly.provider.qv.QueryViewInitializationException t)
			{
				global::java.lang.Throwable.__map(t, true);
				// Prefers the cause's message over the wrapper's own. For a
				// QueryViewInitializationException that wraps another exception, the user
				// therefore sees the inner message.
				string msg = (global::java.lang.Throwable.instancehelper_getCause(t) != null) ? global::java.lang.Throwable.instancehelper_getMessage(global::java.lang.Throwable.instancehelper_getCause(t)) : global::java.lang.Throwable.instancehelper_getMessage(t);
				// The error message is recorded before the debug check, so it is logged in both
				// modes.
				this.addMessage(application, global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage.QUERY_VIEW_INITIALIZATION_EXCEPTION, new string[]
				                                                                                                                             {
				                                                                                                                             	msg
				                                                                                                                             });
				// In debug mode the failure surfaces as an IllegalStateException wrapping the
				// original. Otherwise retVal stays null and the method returns null.
				if (bissession.isDebugMode())
				{
					throw new global::java.lang.IllegalStateException(t);
				}
			}
			// A view that was built but reports isApplicable() false is discarded, so callers see
			// the same null as for a failed construction.
			if (retVal != null && !retVal.isApplicable())
				retVal = null;
			return retVal;
		}
		
		// Records message at ERROR level, with the MokuMessage class as its source and the
		// message's name as its key. args fills the message text.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 20, 108, 124 })]
		private void addMessage(global::dramevel.ip.bi.@base.application.IApplication application, global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage message, params string[] args)
		{
			// The message manager must also implement IMessageProducer. The cast throws otherwise.
			global::dramevel.ip.bi.@base.application.message.IMessageProducer messageProducer = (global::dramevel.ip.bi.@base.application.message.IMessageProducer) (object) application.getMessageManager();
			messageProducer.addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage).TypeHandle), message.getName(), (object[]) args);
		}
		
		// Returns null when the service has no system description or when no connection can be
		// obtained for it. Otherwise it resolves a query name and delegates to createQueryView.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewService<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;>;)Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 165, 103, 103, 103, 135, 102, 162, 136, 103, 194, 104, 120, 103, 184, 103, 151 })]
		public global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView newQueryView(global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewService service)
		{
			global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription = service.getSystemDescription();
			global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = service.getSessionAnchor();
			global::dramevel.ip.bi.@base.application.IApplicationBase applicationContext = service.getApplication();
			global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription = service.getServiceDescription();
			if (systemDescription == null)
				return (global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView) null;
			global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource connection = global::dramevel.ip.bi.bics.poly.provider.conn.MokuSystemService.getConnection(systemDescription);
			if (connection == null)
				return (global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView) null;
			// The same service description object is read through the selector interface, so it
			// must implement IProviderSelectorServiceDescriptionGeneric. This cast is reached only
			// after both null checks have passed.
			dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric selectorDescription = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric) (object) serviceDescription;
			// The query name is looked up in order: INFO_PROVIDER, then SELECTION_OBJECT, then
			// QUERY, taking the first non-null value. If all three are absent, null is passed on
			// to createQueryView.
			string queryname = (string) (object) selectorDescription.getPropertiesExt().get((object) "INFO_PROVIDER");
			if (queryname == null)
				queryname = (string) (object) selectorDescription.getPropertiesExt().get((object) "SELECTION_OBJECT");
			if (queryname == null)
				queryname = (string) (object) serviceDescription.getPropertiesExt().get((object) "QUERY");
			return this.createQueryView(service, sessionAnchor, applicationContext, connection, queryname);
		}
		
		// class initializer
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 161, 48 })]
		static MokuQueryViewFactory() {
			// Builds the single constant with name "INSTANCE" and ordinal 0, then stores it as the
			// one entry of enumValues.
			global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory.instance = new dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory("INSTANCE", 0);
			global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory.enumValues = new dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory[]
			                               {
			                               	global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory.INSTANCE
			                               };
		}
		
		// Returns a fresh copy of the constants array, so a caller that changes the returned array
		// cannot affect later calls.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory[] values() {
			global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory[] source = global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory.enumValues;
			int length = source.Length;
			global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory[] copy = new global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory[length];
			global::java.lang.System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}
		
		// Resolves a constant by its exact name through java.lang.Enum.valueOf. Only "INSTANCE"
		// matches; any other name makes that call throw.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory valueOf(string s) {
			global::java.lang.Class @class = global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory).TypeHandle);
			return (global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewFactory) (object) global::java.lang.Enum.valueOf(@class, s);
		}
		
		// Exposes the typed newQueryView under the interface's return type IMokuQueryView. It
		// casts the argument and forwards it unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("newQueryView", "(Ldramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewService;)Ldramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView newQueryViewBridge(global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewService amqvs) {
			return this.newQueryView((dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewService) (object) amqvs);
		}
		
		// The explicit interface implementation routes through newQueryViewBridge. As a result,
		// interface callers and direct callers both end up in newQueryView.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView global::dramevel.ip.bi.bics.poly.provider.util.IMokuQueryViewFactory.newQueryView(global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewService a) {
			return this.newQueryViewBridge(a);
		}
		
		// A .NET enum that mirrors the Java constants. INSTANCE here has value 0, matching the
		// ordinal given to the real constant.
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}
	}
}
