/*
 * A session-bound service that is initialized with environment services and a map, reports whether
 * it can be shared, and can be destroyed. The map is Map<Object,Object> in its Signature
 * attribute, so keys and values are untyped for Java and C# callers alike.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.service;

namespace dramevel.ip.bi.@base.application.customerexits
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.service.IService"})]
	public interface IExitBase : IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		[Signature("(Lcom/sap/ip/bi/base/application/customerexits/IExitEnvironmentServices;Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;)V")]
		void initialization(IExitEnvironmentServices iees, global::java.util.Map m);

		bool isShareable();

		void destroy();
	}
}
