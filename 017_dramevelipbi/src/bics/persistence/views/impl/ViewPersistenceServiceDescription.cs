/*
 * Describes the view persistence service by passing its service type to the base system-service
 * description. The class adds no state or behavior of its own.
 */
using IKVM.Attributes;
using java;
using java.lang;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.persistence.views;
namespace dramevel.ip.bi.bics.persistence.views.impl
{
	[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/" +
		"sap/ip/bi/bics/persistence/views/IViewPersistenceService;>;Lcom/sap/ip/bi/bics/" +
		"persistence/views/IViewPersistenceServiceDescription;"), ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.persistence.views.IViewPersistenceServiceDescription" })]
	public class ViewPersistenceServiceDescription : BaseSystemServiceDescription, IViewPersistenceServiceDescription
	{
		// Fixes the described type to IViewPersistenceService.SERVICE_TYPE, so every instance
		// describes the same service.
		[SourceFile("ViewPersistenceServiceDescription.java"), LineNumberTable(new byte[] {159, 158, 107})]
		public ViewPersistenceServiceDescription() : base(IViewPersistenceService.SERVICE_TYPE)
		{
		}
	}
}
