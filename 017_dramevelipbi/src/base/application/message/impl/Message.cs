/*
 * Holds one application message made of a short text, a long text and a severity level, and logs
 * it as soon as it is constructed. The constructor decides from the level whether the message may
 * be suppressed, and callers can change that afterwards through setSuppressible. Context objects
 * live in a list that is created only on first request, so a message that never asks for them
 * carries no list. The id and both string forms are derived from the texts and level passed in.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.message;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application.message.impl
{
	public sealed class Message : MessageBase
	{
		private Collection contextObjects;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IShortText shortText;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ILongText longText;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Level level;

		internal bool suppressible;

		[LineNumberTable(new byte[]
		{
			159, 189, 233, 51, 231, 78, 103, 103, 104, 120,
			103, 101, 167, 102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public Message(IApplication application, IShortText shortText, ILongText longText, Level level) : base(application)
		{
			this.contextObjects = null;
			this.shortText = shortText;
			this.longText = longText;
			this.level = level;
			// ERROR and ABEND messages start as not suppressible, and any other level starts as
			// suppressible.
			if (level == Level.ERROR || level == Level.ABEND)
			{
				this.suppressible = false;
			}
			else
			{
				this.suppressible = true;
			}
			// Logging runs last, after every field is assigned, so anything logMessage reads from
			// this object is already set.
			logMessage();
		}

		public override IShortText getShortText()
		{
			return this.shortText;
		}

		public override ILongText getLongText()
		{
			return this.longText;
		}

		public override Level getLevel()
		{
			return this.level;
		}

		[LineNumberTable(new byte[]
		{
			39, 107, 130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool hasContextObjects()
		{
			// A list that getContextObjects has created but nobody filled still counts as having
			// no context objects.
			return this.contextObjects != null && this.contextObjects.size() != 0;
		}

		[LineNumberTable(new byte[]
		{
			50, 107, 140
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override Collection getContextObjects()
		{
			if (this.contextObjects == null)
			{
				// The stored list itself is returned, so callers add context objects by writing
				// into the returned collection.
				this.contextObjects = new ArrayList(2);
			}
			return this.contextObjects;
		}

		[LineNumberTable(new byte[]
		{
			61, 159, 48
		}), MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Produces three lines: level, short text, then long text; toShortString gives the
			// same output without the long text line.
			return new StringBuilder(String.valueOf(this.level.ToString())).append("\n").append(this.shortText.ToString()).append("\n").append(this.longText.ToString()).ToString();
		}

		[LineNumberTable(new byte[]
		{
			71, 159, 22
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toShortString()
		{
			return new StringBuilder(String.valueOf(this.level.ToString())).append("\n").append(this.shortText.ToString()).ToString();
		}

		public override bool isSuppressible()
		{
			return this.suppressible;
		}

		public override void setSuppressible(bool suppressible)
		{
			bool value = suppressible;
			this.suppressible = value;
		}

		[LineNumberTable(144), MethodImpl(MethodImplOptions.NoInlining)]
		public override string getId()
		{
			return this.shortText.getId();
		}
	}
}
