/*
 * Builds an informational message from a remote structure row, reading the id, author, creation
 * and expiry days, server name and text by field name, and lets later rows extend that text. Each
 * further row goes to addMessagePart: a row whose MSGNO parses to 1 starts a new message, which is
 * returned, and any other number appends its TEXT to this message after a newline and returns
 * null. The short and long text objects are built together from the accumulated text on first
 * request, so text appended after that first request does not reach them.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

#pragma warning disable 1591

namespace dramevel.ip.bi.@base.application.service.impl
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.message.ISystemMessage" })]
	public sealed class SystemMessage : dramevel.ip.bi.@base.application.message.impl.MessageBase, dramevel.ip.bi.@base.application.message.ISystemMessage
	{
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private string systemAlias;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private string id;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private string author;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private java.util.Date creationDate;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private java.util.Date expirationDate;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private string appServer;

		private string text;

		// Starts true for every message; setSuppressible changes it and isSuppressible reports it.
		internal bool suppressible;

		// Null until the first getShortText or getLongText call, which creates it and longText
		// together from the text as it stands then.
		private dramevel.ip.bi.@base.application.message.IShortText shortText;

		private dramevel.ip.bi.@base.application.message.ILongText longText;

		[LineNumberTable(new byte[]
		{
			159, 191, 105, 103, 113, 113, 113, 113, 113, 113, 
			135, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SystemMessage(dramevel.ip.bi.@base.application.IApplication application, string systemAlias, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure systemMessage) : base(application)
		{
			this.systemAlias = systemAlias;
			id = systemMessage.getString("MSGID");
			author = systemMessage.getString("MSGV1");
			creationDate = systemMessage.getCalendarDay("MSGV2");
			expirationDate = systemMessage.getCalendarDay("MSGV3");
			appServer = systemMessage.getString("MSGV4");
			text = systemMessage.getString("TEXT");
			suppressible = true;
			// Called last, once every field holds the row's values; parts added later by
			// addMessagePart arrive after this call.
			logMessage();
		}

		[LineNumberTable(new byte[]
		{
			19, 108, 140, 127, 26, 162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SystemMessage addMessagePart(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure systemMessagePart)
		{
			string messageNumber = systemMessagePart.getString("MSGNO");
			// parseInt throws NumberFormatException when MSGNO is not a decimal integer. Example:
			// after a message made from part 1 with text a, parts 2 and 3 with texts b and c make
			// the text "a\nb\nc" and each returns null; a later part 1 returns a new message and
			// leaves this one as it is.
			if (java.lang.Integer.parseInt(messageNumber) != 1)
			{
				string previousText = text;
				text = new java.lang.StringBuilder(java.lang.String.valueOf(previousText)).append("\n").append(systemMessagePart
					.getString("TEXT")).ToString();
				return null;
			}
			// The new message shares this one's application and system alias and takes every other
			// field from the given row.
			return new SystemMessage(application, systemAlias, systemMessagePart);
		}

		[LineNumberTable(new byte[] { 34, 107, 113, 145 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.message.IShortText getShortText()
		{
			if (shortText == null)
			{
				shortText = new PlainShortText(text);
				longText = new PlainLongText(text);
			}
			return shortText;
		}

		[LineNumberTable(new byte[] { 46, 107, 113, 145 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.message.ILongText getLongText()
		{
			// Tests shortText rather than longText; that works because both are assigned in the
			// same step in both getters.
			if (shortText == null)
			{
				shortText = new PlainShortText(text);
				longText = new PlainLongText(text);
			}
			return longText;
		}

		[LineNumberTable(108)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.message.Level getLevel()
		{
			return dramevel.ip.bi.@base.application.message.Level.INFO;
		}

		public override bool hasContextObjects()
		{
			return false;
		}

		[Signature("()Ljava/util/Collection<*>;")]
		public override java.util.Collection getContextObjects()
		{
			// Returns null, not an empty collection; hasContextObjects reports false.
			return null;
		}

		[LineNumberTable(new byte[] { 82, 102, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Result is the author, a space, the creation date in the default locale's date-time
			// format, a newline and the full accumulated text.
			var dateTimeInstance = java.text.DateFormat.getDateTimeInstance();
			dateTimeInstance.format(creationDate);
			return new java.lang.StringBuilder(java.lang.String.valueOf(author)).append(" ").append(dateTimeInstance
				.format(creationDate)).append("\n").append(text).ToString();
		}

		public string getSystemAlias()
		{
			return systemAlias;
		}

		public override string getId()
		{
			return id;
		}

		public string getAuthor()
		{
			return author;
		}

		public java.util.Date getCreatedOn()
		{
			return creationDate;
		}

		public java.util.Date getExpiresOn()
		{
			return expirationDate;
		}

		public string getApplicationServerName()
		{
			return appServer;
		}

		public override bool isSuppressible()
		{
			return suppressible;
		}

		public override void setSuppressible(bool suppressible)
		{
			this.suppressible = suppressible;
		}
	}
}
