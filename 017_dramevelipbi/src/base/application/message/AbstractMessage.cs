/*
 * Provides a do-nothing base for messages: each getter returns null or false, setSuppressible
 * ignores its argument, and toShortString falls back to ToString. Subclasses override only the
 * parts they actually carry.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;
using cli = System.Reflection.Emit;
using dramevel.ip.bi.@base.application.message;

namespace dramevel.ip.bi.@base.application.message
{
	[Implements(new string[]{"dramevel.ip.bi.base.application.message.IMessage"})]
	public class AbstractMessage : java.lang.Object, IMessage
	{
		public virtual IShortText getShortText()
		{
			return null;
		}
		
		public virtual ILongText getLongText()
		{
			return null;
		}
		
		public virtual Level getLevel()
		{
			return null;
		}
		
		public virtual bool isSuppressible()
		{
			return false;
		}
		
		// The value is discarded, so isSuppressible keeps returning false unless a subclass
		// overrides both methods together.
		public virtual void setSuppressible(bool suppressible)
		{
		}
		
		public virtual bool hasContextObjects()
		{
			return false;
		}
		
		[Signature("()Ljava/util/Collection<*>;")]
		public virtual java.util.Collection getContextObjects()
		{
			return null;
		}
		
		[LineNumberTable((ushort)50)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string toShortString()
		{
			// Uses ToString, so a subclass that overrides ToString changes the short form as well,
			// without overriding this method.
			return ToString();
		}
		
		public virtual string getId()
		{
			return null;
		}
		
		[LineNumberTable((ushort)11)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractMessage()
			: base()
		{
		}
	}
}
