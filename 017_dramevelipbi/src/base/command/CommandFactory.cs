/*
 * Builds command results and commands through static methods, so callers receive the
 * ICommandResult and ICommandParameterList interfaces rather than concrete types. Each
 * direct-output overload creates a CommandResult tagged DIRECT_OUTPUT. It stores one payload
 * (stream, reader, text or bytes) plus the same three delivery settings. The RRI variant tags
 * RRI_RESULT and stores only the wrapped result. Each result is assembled by setter calls on a
 * fresh object, so separate calls share no state.
 */
namespace dramevel.ip.bi.@base.command
{
	using System.Runtime.CompilerServices;
	using dramevel.ip.bi.@base.application.rri;
	using dramevel.ip.bi.@base.command.impl;
	using IKVM.Attributes;
	using java.lang;
	using java.io;

	public sealed class CommandFactory : Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ICommandResult createCommandResult(CommandResultType result)
		{
			// The result carries only its type; every payload field and the command sequence stay
			// unset, and cacheDuration stays at 0.
			return new CommandResult(result);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommandFactory()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ICommandParameterList createCommand(string commandType)
		{
			// Command.euu() runs on every call, before the new Command is constructed.
			Command.euu();
			return new Command(commandType);
		}

		[LineNumberTable(new byte[] { 159, 190, 107, 103, 103, 103, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ICommandResult createDirectOutputCommandResult(InputStream inputStream, string contentType, string contentDisposition, int cacheDuration)
		{
			CommandResult commandResult = new CommandResult(ICommandResult.DIRECT_OUTPUT);
			// Only the stream payload is set here; reader, content and binaryContent stay null on
			// the returned result.
			commandResult.setInputStream(inputStream);
			commandResult.setContentType(contentType);
			commandResult.setContentDisposition(contentDisposition);
			commandResult.setCacheDuration(cacheDuration);
			return commandResult;
		}

		[LineNumberTable(new byte[] { 17, 107, 103, 103, 103, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ICommandResult createDirectOutputCommandResult(Reader reader, string contentType, string contentDisposition, int cacheDuration)
		{
			CommandResult commandResult = new CommandResult(ICommandResult.DIRECT_OUTPUT);
			commandResult.setReader(reader);
			commandResult.setContentType(contentType);
			commandResult.setContentDisposition(contentDisposition);
			commandResult.setCacheDuration(cacheDuration);
			return commandResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 36, 107, 103, 103, 103, 135 })]
		public static ICommandResult createDirectOutputCommandResult(string content, string contentType, string contentDisposition, int cacheDuration)
		{
			CommandResult commandResult = new CommandResult(ICommandResult.DIRECT_OUTPUT);
			commandResult.setContent(content);
			commandResult.setContentType(contentType);
			commandResult.setContentDisposition(contentDisposition);
			commandResult.setCacheDuration(cacheDuration);
			return commandResult;
		}

		[LineNumberTable(new byte[] { 55, 107, 103, 103, 103, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ICommandResult createDirectOutputCommandResult(byte[] binaryContent, string contentType, string contentDisposition, int cacheDuration)
		{
			CommandResult commandResult = new CommandResult(ICommandResult.DIRECT_OUTPUT);
			// Same shape as the other direct-output overloads; the byte array is stored as given.
			commandResult.setBinaryContent(binaryContent);
			commandResult.setContentType(contentType);
			commandResult.setContentDisposition(contentDisposition);
			commandResult.setCacheDuration(cacheDuration);
			return commandResult;
		}

		[LineNumberTable(new byte[] { 71, 107, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ICommandResult createRRICommandResult(IResult rriResult)
		{
			CommandResult commandResult = new CommandResult(ICommandResult.RRI_RESULT);
			// The RRI result is the only payload; content type, disposition and cache duration
			// keep their defaults (null, null, 0).
			commandResult.setRRIResult(rriResult);
			return commandResult;
		}
	}
}
