/*
 * Holds the result of altering a node reference: the new node, a where-used array, an integer
 * return code and a check result. The constructor supplies a new node, a 10-slot where-used array
 * and code 0. The check result stays null until it is set. Reading the where-used array returns a
 * copy, while setting it stores the caller's array.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java;
using java.math;
using java.text;
using java.lang;
using java.io;
using java.util;
using java.util.regex;
using java.util.zip;
using java.util.concurrent;
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterAlterNodeRefResult"
	})]
	public class OsMasterAlterNodeRefResult : java.lang.Object, IOsMasterAlterNodeRefResult
	{
		internal IOsMasterNodeStructure newNode;

		internal IOsMasterWhereUsedElement[] whereUsedList;

		// Starts at 0; any other value only comes through setSubrc.
		internal int subrc;

		// Not initialized by the constructor, so getCheckResult returns null until setCheckResult
		// is called.
		internal IOsMasterCheckResult checkResult;

		[LineNumberTable(new byte[] {
			159, 154, 200, 139, 141,
			231, 56
		})]
		public OsMasterAlterNodeRefResult()
		{
			newNode = new OsMasterNodeStructure();
			// Ten empty (null) slots until setWhereUsedList replaces the array, so a copy read
			// before that holds 10 nulls.
			whereUsedList = new OsMasterWhereUsedElement[10];
			subrc = 0;
		}

		public virtual void setSubrc(int subrc)
		{
			this.subrc = subrc;
		}

		public virtual int getSubrc()
		{
			return subrc;
		}

		public virtual void setCheckResult(IOsMasterCheckResult checkResult)
		{
			this.checkResult = checkResult;
		}

		public virtual void setWhereUsedList(IOsMasterWhereUsedElement[] whereUsedList)
		{
			// Stores the caller's array by reference. Later edits the caller makes to it show up
			// in the next copy returned.
			this.whereUsedList = whereUsedList;
		}

		public virtual IOsMasterCheckResult getCheckResult()
		{
			return checkResult;
		}

		public virtual IOsMasterNodeStructure getNewNode()
		{
			return newNode;
		}

		public virtual void setNewNode(IOsMasterNodeStructure newNode)
		{
			this.newNode = newNode;
		}

		[LineNumberTable(67)]
		public virtual IOsMasterWhereUsedElement[] getWhereUsedListTable()
		{
			// Clone is shallow: it makes a new array holding the same element objects. Callers can
			// reorder or overwrite slots without affecting this object, but changes to the
			// elements themselves are shared.
			return (IOsMasterWhereUsedElement[]) (object) whereUsedList.Clone();
		}
	}
}
