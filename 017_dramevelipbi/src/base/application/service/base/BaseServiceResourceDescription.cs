/*
 * Describes a service resource built on a connection container. The system alias, the
 * master-system flag and the connection are all read through that container, which the constructor
 * requires to be non-null. The capability service is made on first request from the held service
 * management, given this resource's system alias, and then cached for the lifetime of the object.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.application.impl;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.application.service.@base{
[Implements(new string[] {"dramevel.ip.bi.base.application.service.IServiceResourceDescription"})]
public class BaseServiceResourceDescription : java.lang.Object, IServiceResourceDescription
{
[Modifiers(Modifiers.Private | Modifiers.Final)]
private ServiceManagement serviceManagement;
[Modifiers(Modifiers.Private | Modifiers.Final)]
private IConnectionContainer connectionContainer;
// The flag is kept separate from the field, so whatever createService returns on the first
// successful call, even null, is the value every later call gets without rebuilding.
private bool capabilityServiceCreated;
private ICapabilityService capabilityService;
public virtual IConnectionContainer getConnectionContainer()
{
return this.connectionContainer;
}
[LineNumberTable(49)]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual string getSystemAlias()
{
return this.connectionContainer.getSystemDescription().getSystemAlias();
}
[LineNumberTable(new byte[]
		{
			159,
			170,
			104,
			102,
			144,
			103,
			103
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
public BaseServiceResourceDescription(ServiceManagement serviceManagement, IConnectionContainer connectionContainer)
{
// Every getter dereferences the container, so a null container is rejected here. The service
// management argument is stored without any check.
if (connectionContainer == null)
{
throw java.lang.Throwable.__unmap(new java.lang.RuntimeException("connectionContainer is null"));
}
this.serviceManagement = serviceManagement;
this.connectionContainer = connectionContainer;
}
[LineNumberTable(41)]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual bool isMasterSystem()
{
return this.connectionContainer.getSystemDescription().isMasterSystem();
}
[LineNumberTable(57)]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual object getConnection()
{
// This goes through the overridable getter instead of the field, so a subclass that returns a
// different container also changes which connection is handed out.
return getConnectionContainer().getConnection();
}
[LineNumberTable(new byte[]
		{
			17,
			107,
			118,
			108,
			120,
			135
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual ICapabilityService getCapabilityService()
{
if (!this.capabilityServiceCreated)
{
// The description comes from the capability service type and this object's service management. It
// gets this resource's alias before the service is created with this object as the resource.
ICapabilityServiceDescription capabilityServiceDescription = (ICapabilityServiceDescription)ICapabilityService.SERVICE_TYPE.createServiceDescription(this.serviceManagement);
capabilityServiceDescription.setSystemAlias(getSystemAlias());
this.capabilityService = (ICapabilityService)capabilityServiceDescription.createService(this.serviceManagement, this);
// The flag is set only after creation returns. If creation throws, nothing is cached and the next
// call tries again.
this.capabilityServiceCreated = true;
}
return this.capabilityService;
}
}
}
