/*
 * Abstract base for a listener service held as one registered instance. Subclasses supply two
 * hooks and a purpose value; each hook takes a JSON service, an HTTP connection, a JSON object and
 * a string, and returns a JSON object. The registered instance lives in a static ServiceSingleton
 * keyed by the IINAListenerService type. Every static member forwards to that singleton, casting
 * between IINAListenerService and ICoreService on the way in and out. The static constructor must
 * create the singleton before reading its monitor lock.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.@base.service;
using dramevel.ip.bi.@base.service.impl;

namespace dramevel.ip.bi.bics.service.model{

[Implements(new string[]{"dramevel.ip.bi.bics.service.model.IINAListenerService"})]
public abstract class INAListenerService : CoreService, IINAListenerService
{
	[HideFromReflection]
	public abstract IJsonObject /* dramevel.ip.bi.bics.json.api.IJsonObject */ beforeServerCall(IJsonService /* dramevel.ip.bi.bics.json.api.IJsonService */ arg0, IHttpConnection /* dramevel.ip.bi.bics.service.generic.IHttpConnection */ arg1, IJsonObject /* dramevel.ip.bi.bics.json.api.IJsonObject */ arg2, string /* string */ arg3);

	[HideFromReflection]
	public abstract IJsonObject /* dramevel.ip.bi.bics.json.api.IJsonObject */ afterServerCall(IJsonService /* dramevel.ip.bi.bics.json.api.IJsonService */ arg0, IHttpConnection /* dramevel.ip.bi.bics.service.generic.IHttpConnection */ arg1, IJsonObject /* dramevel.ip.bi.bics.json.api.IJsonObject */ arg2, string /* string */ arg3);

	[HideFromReflection]
	public abstract IINAListenerService.PURPOSE /* dramevel.ip.bi.bics.service.model.IINAListenerService$PURPOSE */ getListenerPurpose();



	// Shared by all subclasses; setInstance, setInstanceIfNotSet, grantInstance, getInstance and
	// release all act on this one holder.
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
	[Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/bics/service/model/IINAListenerService;>;")]
	private static ServiceSingleton /* dramevel.ip.bi.base.service.impl.ServiceSingleton */ SINGLETON;
	// The same object as the singleton's monitor lock. Synchronizing on it therefore shares that
	// lock with any code that takes the singleton's lock.
	[System.Obsolete]
	public static object /* java.lang.Object */ MONITOR_LOCK{[HideFromJava] get{ return monitorLock;}}
	internal static object /* java.lang.Object */ monitorLock;

	[LineNumberTable(new byte[] {
		159, 160, 244, 109
	})]
	static INAListenerService() {
		SINGLETON = new ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IINAListenerService).TypeHandle));
		// Depends on the line above. Reordering them would read the lock from a null SINGLETON and
		// fail type initialization.
		monitorLock = SINGLETON.getMonitorLock();
	}

	[Modifiers(Modifiers.Protected)]
	[LineNumberTable(new byte[] {
		159, 152, 134
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal INAListenerService() {
		
	}

	[LineNumberTable(new byte[] {
		159, 166, 107
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal static void setInstance(IINAListenerService /* dramevel.ip.bi.bics.service.model.IINAListenerService */ instance)
	{
		// The cast through object means an instance that does not also implement ICoreService
		// fails with InvalidCastException before it reaches the singleton.
		SINGLETON.setInstance((ICoreService /* dramevel.ip.bi.base.service.ICoreService */)(object)instance);
	}

	[Modifiers(Modifiers.Protected | Modifiers.Static)]
	[LineNumberTable(34)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal static IINAListenerService /* dramevel.ip.bi.bics.service.model.IINAListenerService */ setInstanceIfNotSet(IINAListenerService /* dramevel.ip.bi.bics.service.model.IINAListenerService */ instance)
	{
		// Whatever instance the singleton hands back is cast to IINAListenerService, so callers
		// get the listener type directly.
		return (IINAListenerService /* dramevel.ip.bi.bics.service.model.IINAListenerService */)
			SINGLETON.setInstanceIfNotSet((ICoreService /* dramevel.ip.bi.base.service.ICoreService */)(object)instance);
	}

	[LineNumberTable(new byte[] {
		159, 190, 106
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void release()
	{
		SINGLETON.release();
	}

	[Modifiers(Modifiers.Public | Modifiers.Static)]
	[LineNumberTable(41)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static IINAListenerService /* dramevel.ip.bi.bics.service.model.IINAListenerService */ getInstance()
	{
		return (IINAListenerService /* dramevel.ip.bi.bics.service.model.IINAListenerService */)SINGLETON.getInstance();
	}

	[LineNumberTable((ushort) 58)]
	[Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/bics/service/model/IINAListenerService;>;)Lcom/sap/ip/bi/bics/service/model/IINAListenerService;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static IINAListenerService /* dramevel.ip.bi.bics.service.model.IINAListenerService */ grantInstance(ServiceSingleton.Factory /* dramevel.ip.bi.base.service.impl.ServiceSingleton.Factory */ factory)
	{
		// The factory is passed through unchanged, and the returned instance is cast back to
		// IINAListenerService.
		return (IINAListenerService /* dramevel.ip.bi.bics.service.model.IINAListenerService */)(object)SINGLETON.grantInstance(factory);
	}
}
}
