/*
 * Describes the Rfc service for the system-service framework. The parameterless constructor passes
 * IRfcService.SERVICE_TYPE to BaseSystemServiceDescription, and every other behavior comes from
 * that base class.
 */
using ikvm.runtime;
using java;
using java.lang;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.application.service {
[IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/base/application/service/IRfcService;>;Lcom/sap/ip/bi/base/application/service/IRfcServiceServiceDescription;")]
[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.base.application.service.IRfcServiceServiceDescription"})]
public class RfcServiceServiceDescription:dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, IRfcServiceServiceDescription {
// The service type is a fixed IRfcService constant, so every instance describes the same service
// type and callers pass no arguments.
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 157, 107 })]
public RfcServiceServiceDescription():base(dramevel.ip.bi.@base.application.service.IRfcService.SERVICE_TYPE){}
}
}
