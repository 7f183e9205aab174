/*
 * Adds the mutators of ILineElementBase on top of LineElementDefault, and every one of them throws
 * java.lang.UnsupportedOperationException. Combined with the inherited getters that return null,
 * false or zero, an instance reads as empty and refuses every write. Neither class declares a
 * field. A subclass that needs to store a value must therefore override both the setter and the
 * matching getter, or the written value can never be read back. A setter it leaves alone keeps
 * failing at run time instead of silently dropping the value.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.display.element;
using dramevel.ip.bi.@base.command;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.display.list.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.display.list.ILineElementBase"
	})]
	public class LineElementDefaultBase : LineElementDefault, ILineElementBase, ILineElement
	{
		[LineNumberTable(12)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LineElementDefaultBase()
		{
		}

		[LineNumberTable(16)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCommandSequence(ICommandSequence sequence)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(21)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCustomObject(object obj)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(26)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDescription(string text)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(31)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setId(string id)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(36)]
		public virtual void setImageURL(string imageUrl)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		// The per-column overload is separate from the single-argument form, so a subclass that
		// supports images in both forms has to override both methods.
		[LineNumberTable(41)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setImageURL(string columnName, string imageUrl)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(46)]
		public virtual void setIndex(int index)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(51)]
		public virtual void setName(string name)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(56)]
		public virtual void setText(string text)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		// Like the other per-column setters, this does not check the column name before throwing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(61)]
		public virtual void setText(string columnName, string text)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(66)]
		public virtual void setDescription(string columnName, string text)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(71)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTypeSignature(byte type)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(76)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUiElement(string columnName, IDisplayElement uiElement)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		// The inherited getSortingObject returns null for every column, so any sorting that is
		// wanted must come from a subclass overriding both members.
		[LineNumberTable(81)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSortingObject(string columnName, IComparable sortingObject)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		// This is the last mutator, and like all the others it throws unconditionally.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(86)]
		public virtual void setClientJavascriptFunction(string functionName)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
	}
}
