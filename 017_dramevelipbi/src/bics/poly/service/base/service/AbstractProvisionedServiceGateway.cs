/*
 * Gives IPolyServiceGateway implementations a getService that obtains a service from the subclass
 * and then injects the HTTP, JSON and SAC helper services that it asks for through consumer
 * interfaces. findServices checks each consumer interface in turn, reuses a helper already held in
 * the ServiceMap or creates one through the object factory and records it, and recurses into the
 * SAC service so that it shares the same helpers. The map lives for one getService call only, so
 * helpers are shared within one wiring pass but not across calls.
 */
using System;
namespace dramevel.ip.bi.bics.poly.service.@base.service
{
	using Modifiers = IKVM.Attributes.Modifiers;
	using Signature = IKVM.Attributes.SignatureAttribute;
	
	using dramevel.ip.bi.bics.http.api;
	using dramevel.ip.bi.bics.json.api;
	using dramevel.ip.bi.bics.poly.api.service;
	using dramevel.ip.bi.bics.poly.boc.sac.api;
	using dramevel.ip.bi.@base.exception;
	using dramevel.ip.bi.@base.service.objectfactory;
	using dramevel.ip.bi.@base.service.session;
	using java.lang;
	
	[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/service/IPolyService;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/service/IPolyServiceGateway<TT;>;"), global::IKVM.Attributes.Implements(new System.String[]{"dramevel.ip.bi.bics.poly.api.service.IPolyServiceGateway"})]
	public abstract class AbstractProvisionedServiceGateway:Object, IPolyServiceGateway
	{
		// Bridge under the erased return type; subclasses declare a typed instantiateService and
		// route this method to it.
		[Signature("()TT;")]
		[global::IKVM.Attributes.NameSig("instantiateService", "()Ldramevel.ip.bi.bics.poly.api.service.IPolyService;")]
		protected internal abstract IPolyService __nf614c51e9f7f91dbd66685c1();
		
		[global::IKVM.Attributes.LineNumberTable(new byte[]{159, 168, 139, 118, 102, 113, 110, 145, 127, 21, 134, 172, 139, 119, 103, 113, 111, 146, 127, 24, 134, 172, 139, 119, 103, 113, 111, 146, 109, 127, 21, 134, 172}), Signature("(Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactory;TT;Lcom/sap/ip/bi/bics/poly/service/base/service/ServiceMap;)V"), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void  findServices(IObjectFactory objectFactory, IPolyService service, ServiceMap serviceMap)
		{
			if (service is IHttpConsumer)
			{
				try
				{
					IHttpService httpService = (IHttpService) serviceMap.get(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IHttpService).TypeHandle));
					if (httpService == null)
					{
						// The factory resolves the concrete class from the object type and service
						// key, and the instance is then created without a session anchor.
						System.String className = objectFactory.getClassName("OBJECT_TYPE", "HTTP_SERVICE");
						httpService = (IHttpService) objectFactory.instantiateObject((ISessionAnchor) null, className);
						// Recorded in the map so any later lookup in this pass, including the
						// recursive call below, reuses this instance instead of creating another.
						serviceMap.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IHttpService).TypeHandle), httpService);
					}
					
					((IHttpConsumer) service).setHttpService(httpService);
				}
				catch (BIBaseRuntimeException ex)
				{
					// A factory failure stops the wiring and is rethrown as IllegalStateException
					// with the original as cause; helpers already injected before the failure stay
					// set.
					Throwable.__map((System.Exception) ex, true);
					throw new IllegalStateException(ex);
				}
			}
			if (service is IJsonConsumer)
			{
				try
				{
					IJsonService jsonService = (IJsonService) serviceMap.get(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IJsonService).TypeHandle));
					if (jsonService == null)
					{
						System.String className = objectFactory.getClassName("OBJECT_TYPE", "JSON_SERVICE");
						jsonService = (IJsonService) objectFactory.instantiateObject((ISessionAnchor) null, className);
						serviceMap.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IJsonService).TypeHandle), jsonService);
					}
					
					((IJsonConsumer) service).setJsonService(jsonService);
				}
				catch (BIBaseRuntimeException ex)
				{
					Throwable.__map((System.Exception) ex, true);
					throw new IllegalStateException(ex);
				}
			}
			if (service is ISacConsumer)
			{
				try
				{
					ISacService sacService = (ISacService) serviceMap.get(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ISacService).TypeHandle));
					if (sacService == null)
					{
						System.String className = objectFactory.getClassName("OBJECT_TYPE", "SAC_SERVICE");
						sacService = (ISacService) objectFactory.instantiateObject((ISessionAnchor) null, className);
						serviceMap.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ISacService).TypeHandle), sacService);
					}
					
					((ISacConsumer) service).setSacService(sacService);
					// Recurses with the same map so the SAC service receives its own HTTP or JSON
					// helpers, reusing any already created in this pass.
					findServices(objectFactory, sacService, serviceMap);
				}
				catch (BIBaseRuntimeException ex)
				{
					Throwable.__map((System.Exception) ex, true);
					throw new IllegalStateException(ex);
				}
			}
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[]{159, 160, 102, 102, 129, 109}), Signature("(TT;)V"), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void  prepareServices(IPolyService service)
		{
			// Without an object factory no helper can be created, so the service is returned as
			// the subclass built it, with nothing injected.
			IObjectFactory objectFactory = ObjectFactoryService.getInstance();
			if (objectFactory == null)
			{
				return ;
			}
			// A fresh map for each call, so helpers are shared only within this one wiring pass.
			findServices(objectFactory, service, new ServiceMap());
		}
		
		[global::IKVM.Attributes.LineNumberTable(15), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractProvisionedServiceGateway()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[]{25, 103, 103}), Signature("()TT;"), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IPolyService getService()
		{
			IPolyService service = __nf614c51e9f7f91dbd66685c1();
			prepareServices(service);
			return service;
		}
	}
}
