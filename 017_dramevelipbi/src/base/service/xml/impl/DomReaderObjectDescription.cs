/*
 * Describes a DOM reader object for the object factory. It holds a list of root tag names, an
 * input object of any type, and two capability flags for removal and restart. The constructor
 * passes the reader's object type to the base description and starts with an empty tag list and
 * both flags false. Callers fill in the values through the setters before the description is read.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.impl;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.service.xml.impl
{
	[Implements(new string[] { "dramevel.ip.bi.base.service.xml.IDomReaderObjectDescription" })]
	public class DomReaderObjectDescription : DefaultObjectDescription, IDomReaderObjectDescription, IObjectDescription, ISessionBoundObject
	{
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private java.util.List rootName;

		private object input;

		private bool removal;

		private bool restart;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 167, 237, 55, 235, 74 })]
		public DomReaderObjectDescription() : base(IDomReader.OBJECT_FACTORY_OBJECT_TYPE)
		{
			// The list starts empty, so before any name is added getRootTagNames returns a
			// zero-length array rather than null.
			rootName = new java.util.ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(30)]
		public virtual string[] getRootTagNames()
		{
			// Passing a String array lets the list allocate a String array of the right length, so
			// the cast to string[] holds. Names come back in insertion order.
			return (string[])(object)(object[])rootName.toArray((object[])new string[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 177, 102, 141 })]
		public virtual void addRootTagName(string name)
		{
			// Null names are dropped, so the returned array never holds null. Duplicates are not
			// filtered and appear as often as they were added.
			if (name != null)
			{
				rootName.add(name);
			}
		}

		public virtual object getInput()
		{
			return input;
		}

		public virtual void setInput(object input)
		{
			this.input = input;
		}

		public virtual void setSupportsRemoval(bool enableRemoval)
		{
			int removalEnabled;
		    // The int round trip only stores enableRemoval as given, and restart below works the
		    // same way.
		    removalEnabled = enableRemoval ? 1 : 0;
		    removal = ((removalEnabled != 0) ? true : false);
		}

		public virtual void setSupportsRestart(bool enableRestart)
		{
			int restartEnabled;
		    restartEnabled = enableRestart ? 1 : 0;
		    restart = ((restartEnabled != 0) ? true : false);
		}

		public virtual bool supportsRemoval()
		{
			return removal;
		}

		public virtual bool supportsRestart()
		{
			return restart;
		}
	}
}
