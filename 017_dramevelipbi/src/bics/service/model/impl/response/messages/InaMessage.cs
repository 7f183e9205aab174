/*
 * A message built either from a JSON response object or from another message with a new short
 * text. It stores an id, level, short and long text and a suppressible flag. toShortString and
 * ToString render the level and the short text. No context objects are kept. The explicit
 * interface members route getShortText and getLongText through the bridge methods, so the
 * interface's narrower text types return the same objects.
 */
namespace dramevel.ip.bi.bics.service.model.impl.response.messages
{
	using IKVM.Attributes;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using java;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
	using dramevel.ip.bi.bics.json.api;
	public class InaMessage : global::java.lang.Object, global::dramevel.ip.bi.@base.application.message.IMessage
	{
		private string id;
		private global::dramevel.ip.bi.@base.application.message.Level level;
		private global::dramevel.ip.bi.@base.application.message.AbstractShortLongText text;
		private global::dramevel.ip.bi.@base.application.message.AbstractShortLongText longText;
		private bool suppressible;
		[LineNumberTable(new byte[]
		{
			159, 178, 104, 118, 118, 118,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaMessage(IJsonObject json)
		{
			// Number becomes its decimal string, so 42 gives "42"; Type is converted to a level by
			// INAConverter.
			this.id = global::java.lang.Integer.ToString(json.getInt("Number"));
			this.level = INAConverter.convertToMessageLevel(json.getInt("Type"));
			this.text = new InaText(json.getString("Text"));
			// Short and long text are the same instance when built from JSON.
			this.longText = this.text;
		}

		public virtual global::dramevel.ip.bi.@base.application.message.Level getLevel()
		{
			return this.level;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 191, 104, 108, 108, 103,
			108
		})]
		public InaMessage(global::dramevel.ip.bi.@base.application.message.impl.LocalizableShortText shortText, InaMessage message)
		{
			// Id, level and long text are copied from the source message and only the short text
			// is replaced. suppressible is not copied and starts false.
			this.id = message.getId();
			this.level = message.getLevel();
			this.text = shortText;
			this.longText = message.getLongText();
		}

		public virtual string getId()
		{
			return this.id;
		}

		public virtual global::dramevel.ip.bi.@base.application.message.AbstractShortLongText getLongText()
		{
			return this.longText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			49, 102, 114, 108, 114
		})]
		public virtual string toShortString()
		{
			// Renders the level text, a single space, then the short text.
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			stringBuffer.append(this.level.ToString());
			stringBuffer.append(" ");
			stringBuffer.append(this.text.ToString());
			return stringBuffer.ToString();
		}

		public virtual global::dramevel.ip.bi.@base.application.message.AbstractShortLongText getShortText()
		{
			return this.text;
		}

		public virtual bool isSuppressible()
		{
			return this.suppressible;
		}

		public virtual void setSuppressible(bool suppressible)
		{
			this.suppressible = suppressible;
		}

		/// <summary>
		/// Always false here, to match getContextObjects returning null.
		/// </summary>
		public virtual bool hasContextObjects()
		{
			return false;
		}

		[Signature("()Ljava/util/Collection<*>;")]
		public virtual global::java.util.Collection getContextObjects()
		{
			// Returns null rather than an empty collection, so callers should check
			// hasContextObjects first.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(108)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return this.toShortString();
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		[NameSig("getLongText", "()Ldramevel.ip.bi.base.application.message.ILongText;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.@base.application.message.ILongText bridgeGetLongText()
		{
			return this.getLongText();
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		[NameSig("getShortText", "()Ldramevel.ip.bi.base.application.message.IShortText;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.@base.application.message.IShortText bridgeGetShortText()
		{
			return this.getShortText();
		}

		[HideFromJava]
		global::dramevel.ip.bi.@base.application.message.IShortText global::dramevel.ip.bi.@base.application.message.IMessage.getShortText()
		{
			return this.bridgeGetShortText();
		}

		[HideFromJava]
		global::dramevel.ip.bi.@base.application.message.ILongText global::dramevel.ip.bi.@base.application.message.IMessage.getLongText()
		{
			return this.bridgeGetLongText();
		}
	}
}
