/*
 * Turns one message record from a remote function call structure into an application message. The
 * constructor reads the MSGTY, MSGID, MSGNO, MSGV1 to MSGV4 and TEXT fields, plus an optional
 * CONTEXT_ID, by name. It maps the one-letter type to a Level and sets the starting suppressible
 * flag from that level. Only then does it call logMessage. The context collection is created on
 * first use: getContextObjects builds it, while hasContextObjects and ToString read the field
 * directly and never create it. getId and ToString build their text from the message class and
 * number.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.message;
using IKVM.Attributes;
using ikvm.@internal;
using Debug = System.Diagnostics.Debug;

namespace dramevel.ip.bi.@base.application.service.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.message.IAbapMessage"
	})]
	[SourceFile("RfcMessage.java")]
	public class RfcMessage : dramevel.ip.bi.@base.application.message.impl.MessageBase, IAbapMessage, IMessage
	{
		// Stays null until getContextObjects is first called, so a message without a context
		// allocates no list.
		private java.util.Collection contextObjects;

		[LineNumberTable(new byte[]
		{
			6,
			233,
			53,
			231,
			76,
			123,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			145,
			112,
			108,
			102,
			210,
			113,
			145,
			117,
			107,
			122,
			107,
			122,
			107,
			122,
			107,
			122,
			107,
			133,
			171,
			127,
			1,
			103,
			101,
			167,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RfcMessage(IApplication application, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure message)
			: base(application)
		{
			// The list is only allocated by the CONTEXT_ID branch below, and only when that id is
			// non-zero.
			this.contextObjects = null;
			// The system alias comes from the proxy's object description. A description of any
			// other type makes this cast throw.
			this.systemAlias = ((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxyObjectDescription)message.getRfcProxy().getObjectDescription()).getSystemAlias();
			this.msgty = message.getString("MSGTY");
			this.msgid = message.getString("MSGID");
			this.msgno = message.getString("MSGNO");
			this.msgv1 = message.getString("MSGV1");
			this.msgv2 = message.getString("MSGV2");
			this.msgv3 = message.getString("MSGV3");
			this.msgv4 = message.getString("MSGV4");
			this.text = message.getString("TEXT");
			// CONTEXT_ID is optional, so hasField is checked before reading it and structures
			// without that field still load.
			if (message.hasField("CONTEXT_ID"))
			{
				int contextId = message.getInt("CONTEXT_ID");
				// Zero means no context. CONTEXT_ID 0 leaves contextObjects null, so
				// hasContextObjects returns false. CONTEXT_ID 17 gives the one-element list [17].
				if (contextId != 0)
				{
					this.getContextObjects().@add(new java.lang.Integer(contextId));
				}
			}
			// The short text and the long text both wrap the same TEXT value.
			this.shortText = new PlainShortText(this.text);
			this.longText = new PlainLongText(this.text);
			// The literal is the receiver of equals, so a null MSGTY matches no branch and reaches
			// the final else without throwing.
			if (java.lang.String.instancehelper_equals("A", this.msgty))
			{
				this.level = dramevel.ip.bi.@base.application.message.Level.ABEND;
			}
			else if (java.lang.String.instancehelper_equals("E", this.msgty))
			{
				this.level = dramevel.ip.bi.@base.application.message.Level.ERROR;
			}
			else if (java.lang.String.instancehelper_equals("S", this.msgty))
			{
				this.level = dramevel.ip.bi.@base.application.message.Level.SUCCESS;
			}
			else if (java.lang.String.instancehelper_equals("I", this.msgty))
			{
				this.level = dramevel.ip.bi.@base.application.message.Level.INFO;
			}
			else if (java.lang.String.instancehelper_equals("W", this.msgty))
			{
				this.level = dramevel.ip.bi.@base.application.message.Level.WARNING;
			}
			else
			{
				// Any other type, including null, lowercase letters or unknown codes, is treated
				// as ABEND.
				this.level = dramevel.ip.bi.@base.application.message.Level.ABEND;
			}
			// Only ERROR and ABEND start as non-suppressible. For example, "W" maps to WARNING and
			// becomes suppressible. setSuppressible can change the flag later.
			if (this.level == dramevel.ip.bi.@base.application.message.Level.ERROR || this.level == dramevel.ip.bi.@base.application.message.Level.ABEND)
			{
				this.suppressible = false;
			}
			else
			{
				this.suppressible = true;
			}
			// Runs last, so every field, the level and the suppressible flag are already assigned
			// when logMessage is called.
			this.logMessage();
		}

		[LineNumberTable(new byte[]
		{
			160,
			66,
			107,
			140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.Collection getContextObjects()
		{
			if (this.contextObjects == null)
			{
				// Initial capacity 2. The same instance is returned on every later call, so
				// additions through the returned collection persist.
				this.contextObjects = new java.util.ArrayList(2);
			}
			return this.contextObjects;
		}

		public virtual string getSystemAlias()
		{
			return this.systemAlias;
		}

		public override dramevel.ip.bi.@base.application.message.IShortText getShortText()
		{
			return this.shortText;
		}

		public override dramevel.ip.bi.@base.application.message.ILongText getLongText()
		{
			return this.longText;
		}

		public override dramevel.ip.bi.@base.application.message.Level getLevel()
		{
			return this.level;
		}

		// The message class is the MSGID value, and getMessageKey returns the MSGNO value.
		public virtual string getMessageClass()
		{
			return this.msgid;
		}

		public virtual string getMessageKey()
		{
			return this.msgno;
		}

		// Only 1 to 4 are valid. getMessageVariable(2) returns MSGV2, while 0, 5 or a negative
		// number returns null.
		public virtual string getMessageVariable(int number)
		{
		    switch (number)
		    {
		        case 1:
		            return this.msgv1;
		        case 2:
		            return this.msgv2;
		        case 3:
		            return this.msgv3;
		        case 4:
		            return this.msgv4;
		        default:
		            return null;
		    }
		}

		[LineNumberTable(new byte[]
		{
			119,
			107,
			130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool hasContextObjects()
		{
			// An empty collection also counts as no context objects.
			if (this.contextObjects == null)
			{
				return false;
			}
			if (this.contextObjects.size() != 0)
			{
				return true;
			}
			return false;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[]
		{
			160,
			77,
			127,
			48,
			107,
			159,
			17,
			156,
			124,
			159,
			7,
			124,
			159,
			7,
			124,
			159,
			7,
			124,
			191,
			7
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// The level prints through its own string form. With MSGID ZX and MSGNO 001 the head
			// ends in "ZX (001): ".
			string result = new java.lang.StringBuilder().append(this.level).append(" ").append(this.msgid).append(" (").append(this.msgno).append("): ").ToString();
			// The prefix appears whenever the list exists, even when it is empty. A list holding
			// 17 gives "Context [17] " in front of the head.
			if (this.contextObjects != null)
			{
				result = new java.lang.StringBuilder().append("Context ").append(this.contextObjects).append(" ").append(result).ToString();
			}
			result = new java.lang.StringBuilder().append(result).append(this.text).ToString();
			// Each non-empty variable goes on its own indented line. Null and empty values are
			// skipped.
			if (this.msgv1 != null && java.lang.String.instancehelper_length(this.msgv1) > 0)
			{
				result = new java.lang.StringBuilder().append(result).append("\n  MSGV1: ").append(this.msgv1).ToString();
			}
			if (this.msgv2 != null && java.lang.String.instancehelper_length(this.msgv2) > 0)
			{
				result = new java.lang.StringBuilder().append(result).append("\n  MSGV2: ").append(this.msgv2).ToString();
			}
			if (this.msgv3 != null && java.lang.String.instancehelper_length(this.msgv3) > 0)
			{
				result = new java.lang.StringBuilder().append(result).append("\n  MSGV3: ").append(this.msgv3).ToString();
			}
			if (this.msgv4 != null && java.lang.String.instancehelper_length(this.msgv4) > 0)
			{
				result = new java.lang.StringBuilder().append(result).append("\n  MSGV4: ").append(this.msgv4).ToString();
			}
			return result;
		}

		public override bool isSuppressible()
		{
			return this.suppressible;
		}

		public override void setSuppressible(bool suppressible)
		{
			this.suppressible = suppressible;
		}

		[LineNumberTable((ushort)231)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getId()
		{
			// MSGID ZX and MSGNO 001 give "ZX-001". A null part is appended as the text "null".
			return new java.lang.StringBuilder().append(this.msgid).append("-").append(this.msgno).ToString();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string systemAlias;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string msgty;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string msgid;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string msgno;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string msgv1;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string msgv2;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string msgv3;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string msgv4;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IShortText shortText;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ILongText longText;

		private Level level;

		// Set from the level in the constructor and changed only through setSuppressible here.
		internal bool suppressible;
	}
}
