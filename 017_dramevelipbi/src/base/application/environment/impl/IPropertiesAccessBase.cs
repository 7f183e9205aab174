/*
 * Adds a setup step to properties access that takes another IPropertiesProvider and a map. The
 * interface is itself a provider, so the object it is set up with and the object itself share one
 * contract.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.environment.impl
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.environment.IPropertiesAccess"})]
	public interface IPropertiesAccessBase : IPropertiesAccess, IPropertiesProvider
	{
		// The map is Map<Object,Object> in its Signature attribute, so its keys and values are
		// untyped.
		[Signature("(Lcom/sap/ip/bi/base/application/environment/IPropertiesProvider;Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;)V")]
		void setupGenericPropertiesAccess(IPropertiesProvider ipp, global::java.util.Map m);
	}
}
