/*
 * Holds the settings for creating a command interpreter service: the command to interpret and the
 * provider of command resolvers. The constructor fixes the service type to
 * ICommandInterpreterService.SERVICE_TYPE through the base description. Both settings are plain
 * fields that are filled in later through their setters.
 */
namespace dramevel.ip.bi.@base.command.interpreter
{
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using dramevel.ip.bi.@base.application.service;
	using IServiceDescription = dramevel.ip.bi.@base.application.service.IServiceDescription;
	using dramevel.ip.bi.@base.application.service.@base;
	using dramevel.ip.bi.@base.command.resolver;
	using dramevel.ip.bi.@base.service.session;
	using java;

	[ImplementsAttribute(new string[] { "dramevel.ip.bi.base.command.interpreter.ICommandInterpreterServiceDescription" }), SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/base/command/interpreter/ICommandInterpreterService;>;Lcom/sap/ip/bi/base/command/interpreter/ICommandInterpreterServiceDescription;")]
	public class CommandInterpreterServiceDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseServiceDescription, global::dramevel.ip.bi.@base.command.interpreter.ICommandInterpreterServiceDescription, global::dramevel.ip.bi.@base.application.service.IServiceDescription, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Command to be run by the service; it stays null until setCommand is called, because no
		// constructor sets it.
		private global::dramevel.ip.bi.@base.command.ICommand m_command;
		// Source of command resolvers; like m_command, it stays null until its setter is called.
		private global::dramevel.ip.bi.@base.command.resolver.ICommandResolverProvider m_commandResolverProvider;
		// Takes no arguments, so a new description carries only the service type, and callers set
		// the command and the resolver provider afterwards.
		[LineNumberTable(new byte[] { 159, 156, 107 })]
		public CommandInterpreterServiceDescription() : base(global::dramevel.ip.bi.@base.command.interpreter.ICommandInterpreterService.SERVICE_TYPE)
		{
		}
		public virtual global::dramevel.ip.bi.@base.command.ICommand getCommand()
		{
			return this.m_command;
		}
		// Replaces any earlier command without checks; passing null clears it.
		public virtual void setCommand(global::dramevel.ip.bi.@base.command.ICommand command)
		{
			this.m_command = command;
		}
		public virtual global::dramevel.ip.bi.@base.command.resolver.ICommandResolverProvider getCommandResolverProvider()
		{
			return this.m_commandResolverProvider;
		}
		public virtual void setCommandResolverProvider(global::dramevel.ip.bi.@base.command.resolver.ICommandResolverProvider commandResolverProvider)
		{
			this.m_commandResolverProvider = commandResolverProvider;
		}
	}
}
