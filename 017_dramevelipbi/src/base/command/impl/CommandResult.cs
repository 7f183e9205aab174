/*
 * Holds the outcome of a command: a result type fixed at construction, plus optional payload and
 * delivery settings that setters fill in after creation. The payload fields are independent, so
 * any combination may be set. Unset references read back as null and cacheDuration as 0. A second
 * constructor copies only another result's type and command sequence.
 */
namespace dramevel.ip.bi.@base.command.impl
{
	using System.Runtime.CompilerServices;
	using dramevel.ip.bi.@base.application.rri;
	using IKVM.Attributes;
	using java.lang;
	using java.io;

	[Implements(new string[] { "dramevel.ip.bi.base.command.ICommandResult" })]
	public class CommandResult : Object, ICommandResult
	{
		// Final: the result type cannot change after construction, unlike every other field here.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private CommandResultType result;

		private ICommandSequence commandSequence;

		private InputStream inputStream;

		private Reader reader;

		private byte[] binaryContent;

		private string content;

		private string contentType;

		private int cacheDuration;

		private string contentDisposition;

		private IResult rriResult;

		[LineNumberTable(new byte[] { 7, 104, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommandResult(CommandResultType result)
		{
			this.result = result;
		}

		public virtual void setInputStream(InputStream inputStream)
		{
			this.inputStream = inputStream;
		}

		public virtual void setContentType(string contentType)
		{
			this.contentType = contentType;
		}

		public virtual void setContentDisposition(string contentDisposition)
		{
			this.contentDisposition = contentDisposition;
		}

		public virtual void setCacheDuration(int cacheDuration)
		{
			this.cacheDuration = cacheDuration;
		}

		public virtual void setReader(Reader reader)
		{
			this.reader = reader;
		}

		public virtual void setContent(string content)
		{
			this.content = content;
		}

		public virtual void setBinaryContent(byte[] binaryContent)
		{
			this.binaryContent = binaryContent;
		}

		public virtual void setRRIResult(IResult rriResult)
		{
			this.rriResult = rriResult;
		}

		// Copies only the type and command sequence. Stream, reader, content, bytes, content type,
		// disposition, cache duration and RRI result are not carried over, so a copy of a
		// direct-output result has no payload.
		[LineNumberTable(new byte[] { 11, 104, 108, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommandResult(ICommandResult commandResult)
		{
			result = commandResult.getResult();
			commandSequence = commandResult.getCommandSequence();
		}

		public virtual InputStream getInputStream()
		{
			return inputStream;
		}

		public virtual Reader getReader()
		{
			return reader;
		}

		public virtual byte[] getBinaryContent()
		{
			return binaryContent;
		}

		public virtual string getContent()
		{
			return content;
		}

		public virtual string getContentType()
		{
			return contentType;
		}

		public virtual int getCacheDuration()
		{
			return cacheDuration;
		}

		public virtual string getContentDisposition()
		{
			return contentDisposition;
		}

		public virtual IResult getRRIResult()
		{
			return rriResult;
		}

		public virtual CommandResultType getResult()
		{
			return result;
		}

		public virtual ICommandSequence getCommandSequence()
		{
			return commandSequence;
		}

		// The sequence can be replaced at any time, including after it was copied from another
		// result.
		public virtual void setCommandSequence(ICommandSequence commandSequence)
		{
			this.commandSequence = commandSequence;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 109, 159, 11 })]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Only the result type appears: for a type whose ToString gives X, the text is
			// "Result: X" followed by a newline, and payload fields are left out. A null result
			// type fails here, because ToString is called on it.
			string description = new StringBuilder("Result: ").append(result.ToString()).append("\n").ToString();
			return description;
		}
	}
}
