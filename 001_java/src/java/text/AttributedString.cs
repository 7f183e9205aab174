/*
 * Declares attributed text with its nested iterator, a per-run attribute map and an attribute
 * entry, all following one pattern: each member throws MethodNotImplementedException carrying the
 * class path, formed from StringConstants.NAMESPACEPREFIX, and a text label naming the member
 * reached. No object of these types comes into being, because each constructor throws before it
 * returns. The two delegating constructors first evaluate their arguments and then pass to the
 * four-argument one, which throws. Nothing is shared between calls and no call order matters,
 * since no body gets past its first statement.
 */
using System;
using Java.runtime;
using java.io;
using java.lang;
using java.util;
using IKVM.Attributes;
using IKVM.Internal;

namespace java.text
{
	/// <summary>
	/// Text carrying attributes over runs of characters; every constructor and method throws
	/// MethodNotImplementedException.
	/// </summary>
	public class AttributedString: java.lang.Object, java.lang.Cloneable.__Interface
	{
		private string text;

		/// <summary>
		/// Run fields are declared for a run layout but are never set, since every constructor
		/// throws.
		/// </summary>
		private int runArraySize;
		private int runCount;
		private int[] runStarts;
		private java.util.Vector[] runAttributes;
		private java.util.Vector[] runAttributeValues;

		/// <summary>
		/// Internal, so only code in this assembly can reach it; it throws at once, with a label
		/// naming the iterator-array overload.
		/// </summary>
		internal AttributedString(AttributedCharacterIterator[] iterators)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "contructor(attributedCharacterIterator)");
		}//end constructor

		/// <summary>
		/// Throws before anything is stored, so a null, empty or long string all give the same
		/// exception.
		/// </summary>
		public AttributedString(string text)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "contructor(string)");
		}//end constructor

		/// <summary>
		/// The map argument is not read; any map, null included, leads to the same exception.
		/// </summary>
		public AttributedString(string text, java.util.Map attributes)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "contructor(string,map)");
		}//end constructor

		/// <summary>
		/// A null iterator passes -1 for both bounds instead of failing here, leaving the check to
		/// the full constructor, which throws.
		/// </summary>
		public AttributedString(AttributedCharacterIterator text)
			: this(text, text != null ? text.getBeginIndex() : -1, text != null ? text.getEndIndex() : -1, (AttributedCharacterIterator_Attribute[])null)
		{
		}//end constructor

		/// <summary>
		/// Passes a null attribute list, meaning no filter.
		/// </summary>
		public AttributedString(AttributedCharacterIterator text, int beginIndex, int endIndex)
			: this(text, beginIndex, endIndex, (AttributedCharacterIterator_Attribute[])null)
		{
		}//end constructor

		/// <summary>
		/// Both shorter iterator constructors end here, so whatever bounds or attribute array they
		/// pass, including -1 for a null iterator, the call finishes in this throw.
		/// </summary>
		public AttributedString(AttributedCharacterIterator text, int beginIndex, int endIndex, AttributedCharacterIterator_Attribute[] attributes)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "contructor(AttributedCharacterIterator,int,int,AttributedCharacterIterator_Attribute)");
		}//end constructor

		/// <summary>
		/// Whole-text form; it throws before any range is chosen, so a null attribute or value
		/// makes no difference.
		/// </summary>
		public void addAttribute(AttributedCharacterIterator_Attribute attribute, object value)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "addAttribute(AttributedCharacterIterator_Attribute,object)");
		}//end addAttribute

		/// <summary>
		/// Begin and end are not compared, so an inverted or negative range raises this same
		/// exception rather than an index error.
		/// </summary>
		public void addAttribute(AttributedCharacterIterator_Attribute attribute, object value, int beginIndex, int endIndex)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "addAttribute(AttributedCharacterIterator_Attribute,object,int,int)");
		}//end addAttribute

		/// <summary>
		/// The label passed reads addAttribute(Map,int,int), so a search of logs for that text
		/// finds calls to this method.
		/// </summary>
		public void addAttributes(java.util.Map attributes, int beginIndex, int endIndex)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "addAttribute(Map,int,int)");
		}//end addAttribute

		/// <summary>
		/// Marked synchronized so concurrent changes to the run arrays are serialized once this
		/// gets a body.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		private void addAttributeImpl(AttributedCharacterIterator_Attribute attribute, object value, int beginIndex, int endIndex)
		{
			// With MethodImplOptions.Synchronized the runtime holds the instance lock while this
			// runs, and the lock is released as the exception leaves the method.
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "addAttributeImpl(AttributedCharacterIterator_Attribute,object,int,int)");
		}//end addAttributeImpl

		/// <summary>
		/// Its label differs from the two-argument form, so the exception shows which overload was
		/// hit.
		/// </summary>
		private int ensureRunBreak(int offset)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "ensureRunBreak(int)");
		}//end ensureRunBreak

		/// <summary>
		/// copyAttrs is not read; both values lead to this throw.
		/// </summary>
		private int ensureRunBreak(int offset, bool copyAttrs)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "ensureRunBreak(int,bool)");
		}//end ensureRunBreak

		/// <summary>
		/// Neither index is checked; any pair leads to the throw below.
		/// </summary>
		private void addAttributeRunData(AttributedCharacterIterator_Attribute attribute, object value, int beginRunIndex, int endRunIndex)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "addAttributeRunData(AttributedCharacterIterator_Attribute,object,int,int)");
		}//end addAttributeRunData

		/// <summary>
		/// Each getIterator overload throws directly, so the nested iterator's constructor is not
		/// reached from here.
		/// </summary>
		public AttributedCharacterIterator getIterator()
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "getIterator()");
		}//end getIterator

		/// <summary>
		/// A null attribute array is not treated apart; it throws like any other.
		/// </summary>
		public AttributedCharacterIterator getIterator(AttributedCharacterIterator_Attribute[] attributes)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "getIterator(AttributedCharacterIterator_Attribute[])");
		}//end getIterator

		/// <summary>
		/// Range and attributes are not checked before the throw.
		/// </summary>
		public AttributedCharacterIterator getIterator(AttributedCharacterIterator_Attribute[] attributes, int beginIndex, int endIndex)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString", "getIterator(AttributedCharacterIterator_Attribute[],int,int)");
		}//end getIterator

		/// <summary>
		/// Iterator over part of the text; all members throw, so it cannot be built or used.
		/// </summary>
		private class AttributedStringIterator: AttributedCharacterIterator, CharacterIterator, java.lang.Cloneable.__Interface
		{
			/// <summary>
			/// Bounds, position and run fields are declared for the iterator, but no member sets
			/// them, since its constructor throws first.
			/// </summary>
			private int beginIndex;
			private int endIndex;

			private AttributedCharacterIterator_Attribute[] relevantAttributes;

			private int currentIndex;
			private int currentRunIndex;
			private int currentRunStart;
			private int currentRunLimit;

			/// <summary>
			/// Holds the string it reads from, which is where the run data lives.
			/// </summary>
			AttributedString parent;

			/// <summary>
			/// Throws before storing the parent, the bounds or the attributes.
			/// </summary>
			internal AttributedStringIterator(AttributedString parent, AttributedCharacterIterator_Attribute[] attributes, int beginIndex, int endIndex)
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "constructor(AttributedString,AttributedCharacterIterator_Attribute[],int,int)");
			}//end AttributedStringIterator

			/// <summary>
			/// Equals and GetHashCode both throw, so iterators cannot be compared or used as hash
			/// keys.
			/// </summary>
			[Modifiers(Modifiers.Public)]
			[NameSig("equals", "(Ljava.lang.Object;)Z")]
			public override bool Equals(object obj)
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "equals(object)");
			}//end equals

			[Modifiers(Modifiers.Public)]
			[NameSig("hashCode", "()I")]
			public override int GetHashCode()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "GetHashCode");
			}//end hashCode

			/// <summary>
			/// Clone throws rather than returning a copy, even though the class is marked
			/// Cloneable.
			/// </summary>
			[Modifiers(Modifiers.Public)]
			[NameSig("clone", "()Ljava.lang.Object;")]
			public object Clone()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "clone");
			}//end clone

			/// <summary>
			/// The navigation methods first, last, current, next, previous and setIndex each throw
			/// instead of returning a char, so this iterator never yields
			/// CharacterIterator_Fields.DONE.
			/// </summary>
			public char first()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "first");
			}//end first

			public char last()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "last");
			}//end last

			public char current()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "current");
			}//end current

			public char next()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "next");
			}//end next

			public char previous()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "previous");
			}//end previous

			/// <summary>
			/// position is not range-checked; any value throws.
			/// </summary>
			public char setIndex(int position)
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "setIndex");
			}//end setIndex

			/// <summary>
			/// Bound and index queries throw as well, so a caller cannot learn the span through
			/// this type.
			/// </summary>
			public int getBeginIndex()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getBeginIndex");
			}//end getBeginIndex

			public int getEndIndex()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getEndIndex");
			}//end getEndIndex

			public int getIndex()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getIndex");
			}//end getIndex

			/// <summary>
			/// Run starts come in three forms, for the current run, for one attribute and for a set
			/// of attributes; each throws with its own label.
			/// </summary>
			public int getRunStart()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getRunStart");
			}//end getRunStart

			public int getRunStart(AttributedCharacterIterator_Attribute attribute)
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getRunStart(AttributedCharacterIterator_Attribute)");
			}//end getRunStart

			public int getRunStart(java.util.Set attributes)
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getRunStart(Set)");
			}//end getRunStart

			/// <summary>
			/// Run limits mirror the run starts above and throw the same way.
			/// </summary>
			public int getRunLimit()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getRunLimit");
			}//end getRunLimit

			public int getRunLimit(AttributedCharacterIterator_Attribute attribute)
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getRunLimit(AttributedCharacterIterator_Attribute)");
			}//end getRunLimit

			public int getRunLimit(java.util.Set attributes)
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getRunLimit(Set)");
			}//end getRunLimit

			/// <summary>
			/// Attribute lookups throw, so no attribute value can be read through this iterator.
			/// </summary>
			public java.util.Map getAttributes()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getAttributes()");
			}//end getAttributes

			public java.util.Set getAllAttributeKeys()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getAllAttributeKeys()");
			}//end getAllAttributeKeys

			public object getAttribute(AttributedCharacterIterator_Attribute attribute)
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributedStringIterator", "getAttribute(AttributedCharacterIterator_Attribute)");
			}//end getAttribute
		}//end AttributedStringIterator

		/// <summary>
		/// Map view over the attributes of one run; it throws on construction and on every access.
		/// </summary>
		private class AttributeMap: java.util.AbstractMap
		{
			/// <summary>
			/// Run index and bounds are not assigned, because the constructor throws first.
			/// </summary>
			int runIndex;
			int beginIndex;
			int endIndex;

			AttributedString parent;

			/// <summary>
			/// Throws before storing any argument.
			/// </summary>
			internal AttributeMap(AttributedString parent, int runIndex, int beginIndex, int endIndex)
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributeMap", "constructor(AttributedString,int,int,int)");
			}//end constructor

			/// <summary>
			/// Throws; since AbstractMap derives inherited queries such as size and containsKey
			/// from entrySet, those calls would throw as well.
			/// </summary>
			public override Set entrySet()
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributeMap", "entrySet");
			}//end entrySet

			/// <summary>
			/// get is overridden to throw too, so no lookup falls back to scanning entrySet.
			/// </summary>
			public override object get(object key)
			{
				throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributeMap", "get(object)");
			}//end get
		}//end AttributeMap
	}//end AttributedString

	/// <summary>
	/// Key and value pair for one attribute; each member throws.
	/// </summary>
	internal class AttributeEntry: java.util.MapEntry
	{
		/// <summary>
		/// Key and value are not assigned, since the constructor throws.
		/// </summary>
		private AttributedCharacterIterator_Attribute key;
		private object value;

		/// <summary>
		/// Throws before storing key or value; a null value makes no difference.
		/// </summary>
		internal AttributeEntry(AttributedCharacterIterator_Attribute key, object value)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributeEntry", "constructor(AttributedCharacterIterator_Attribute,object)");
		}//end constructor

		/// <summary>
		/// Equals and GetHashCode both throw, so entries cannot be compared or placed in hashed
		/// collections.
		/// </summary>
		[Modifiers(Modifiers.Public)]
		[NameSig("equals", "(Ljava.lang.Object;)Z")]
		public override bool Equals(object o)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributeEntry", "equals(object)");
		}//end equals

		/// <summary>
		/// The key and value getters throw rather than returning a stored pair.
		/// </summary>
		public object getKey()
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributeEntry", "getKey()");
		}//end getKey

		public object getValue()
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributeEntry", "getValue()");
		}//end getValue

		/// <summary>
		/// Throws for any new value, null included.
		/// </summary>
		public object setValue(object newValue)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributeEntry", "setValue()");
		}//end setValue

		[Modifiers(Modifiers.Public)]
		[NameSig("hashCode", "()I")]
		public override int GetHashCode()
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributeEntry", "getHashCode()");
		}//end hashCode

		/// <summary>
		/// ToString throws too, so formatting an entry into a message or a debugger display raises
		/// the exception.
		/// </summary>
		[Modifiers(Modifiers.Public)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedString.AttributeEntry", "ToString()");
		}//end ToString
	}//end AttributeEntry
}//end package
