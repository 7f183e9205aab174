/*
 * Supplies an ILineElement that holds no state: every getter returns null, false or zero, so a
 * subclass can override only the members it supports. Nothing is stored, so the values never
 * change after construction.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.display.element;
using dramevel.ip.bi.@base.command;
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.display.list.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.display.list.ILineElement"
	})]
	public class LineElementDefault : java.lang.Object, ILineElement
	{
		[LineNumberTable(12)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LineElementDefault()
		{
		}

		public virtual string getId()
		{
			return null;
		}

		public virtual string getName()
		{
			return null;
		}

		public virtual string getText()
		{
			return null;
		}

		public virtual string getDescription()
		{
			return null;
		}

		public virtual string getText(string columnName)
		{
			return null;
		}

		public virtual string getDescription(string columnName)
		{
			return null;
		}

		public virtual IDisplayElement getUiElement(string columnName)
		{
			return null;
		}

		public virtual string getImageURL()
		{
			return null;
		}

		public virtual string getImageURL(string columnName)
		{
			return null;
		}

		public virtual object getCustomObject()
		{
			return null;
		}

		public virtual ICommandSequence getCommandSequence()
		{
			return null;
		}

		public virtual string getClientJavascriptFunction()
		{
			return null;
		}

		// The result is null rather than an empty array, so callers walking the tree must check
		// for null before iterating.
		public virtual ILineElement[] getChildren()
		{
			return null;
		}

		// A folder check of false together with null children makes this element a leaf.
		public virtual bool isFolder()
		{
			return false;
		}

		// Index and type signature both report 0, which is also the value an uninitialised int or
		// byte field would hold.
		public virtual int getIndex()
		{
			return 0;
		}

		public virtual byte getTypeSignature()
		{
			return 0;
		}

		public virtual IComparable getSortingObject(string columnName)
		{
			return null;
		}
	}
}
