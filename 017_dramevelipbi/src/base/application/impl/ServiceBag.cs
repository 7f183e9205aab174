/*
 * Keeps at most one service per service type, stored in an attribute bag under the type's name.
 * putService refuses a null service and refuses a service whose type name is already present.
 * hasService tests for a non-null entry under that name, and getService reads the entry back cast
 * to IService. Every store and lookup goes through getName, so two types with the same name share
 * one slot.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.propertybag.impl;
using IKVM.Attributes;
using java;
namespace dramevel.ip.bi.@base.application.impl
{
    [Implements(new string[] { "dramevel.ip.bi.base.application.bag.IServiceBag" })]
    public class ServiceBag : java.lang.Object, dramevel.ip.bi.@base.application.bag.IServiceBag
    {
        // Backing store created in the constructor. Keys are service type names and values are the
        // service objects.
        internal dramevel.ip.bi.@base.propertybag.impl.AttributeBag m_internalBag;

        [LineNumberTable(15)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasService(dramevel.ip.bi.@base.application.service.ServiceType serviceType)
        {
            // A type counts as present only when a non-null value is stored under its name.
            if (m_internalBag.getAttribute(serviceType.getName()) != null)
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] { 159, 151, 136, 11 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceBag()
            : base()
        {
            this.m_internalBag = new dramevel.ip.bi.@base.propertybag.impl.AttributeBag();
        }

        [LineNumberTable(new byte[] { 159, 162, 102, 181, 113, 191, 21, 120 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void putService(dramevel.ip.bi.@base.application.service.IService service)
        {
            // Null is rejected before its type is read, because service.getServiceType() would
            // otherwise be called on null.
            if (service == null)
            {
                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Service for put is NULL"));
            }
            // Duplicate check by type name: a second service of the same type is refused rather
            // than replacing the first one.
            if (this.hasService(service.getServiceType()))
            {
                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(new java.lang.StringBuilder("Service with Type '").append(service.getServiceType()).append("' already in Sevice Bag").ToString()));
            }
            this.m_internalBag.setAttribute(service.getServiceType().getName(), service);
        }

        [LineNumberTable(33)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.@base.application.service.IService getService(dramevel.ip.bi.@base.application.service.ServiceType serviceType)
        {
            // Reads with the same name key that putService wrote under, and casts the stored
            // object back to IService.
            return (dramevel.ip.bi.@base.application.service.IService)this.m_internalBag.getAttribute(serviceType.getName());
        }
    }


}
