/*
 * Describes the command resolver service to the service framework: the constructor passes
 * ICommandResolverService.SERVICE_TYPE to the base description, and the description carries one
 * mutable owner reference that callers set and read back.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.command.resolver.service
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.command.resolver.service.ICommandResolverServiceDescription"
	}), Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/base/command/resolver/service/ICommandResolverService;>;Lcom/sap/ip/bi/base/command/resolver/service/ICommandResolverServiceDescription;")]
	public class CommandResolverServiceDescription : BaseServiceDescription, ICommandResolverServiceDescription, IServiceDescription, ISessionBoundObject
	{
		// Starts null and stays null until setOwner is called; getOwner returns whatever was last
		// stored, including null, with no check or copy.
		private ICommandResolverOwner m_owner;

		[LineNumberTable(new byte[]
		{
			159, 161, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public CommandResolverServiceDescription() : base(ICommandResolverService.SERVICE_TYPE)
		{
		}

		public virtual ICommandResolverOwner getOwner()
		{
			return this.m_owner;
		}

		public virtual void setOwner(ICommandResolverOwner owner)
		{
			this.m_owner = owner;
		}
	}
}
