/*
 * Reports that relational query views offer no condition support. Every capability flag returns
 * false, and both the supported contexts and the supported operators are empty sets. The type is a
 * Java-style enum with one constant, INSTANCE. The static constructor creates that constant and
 * the array that values copies.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.capabilities {
using System;
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using IKVM.Attributes;
using ikvm.runtime;
using Enum = java.lang.Enum;

public sealed class RelCapabilitiesConditions : Enum, IProviderQvCapabilitiesConditions
{

	internal static RelCapabilitiesConditions instance;

	private static RelCapabilitiesConditions[] valuesArray;

	public static RelCapabilitiesConditions INSTANCE
	{
		[HideFromJava]
		get
		{
			return instance;
		}
	}

	[LineNumberTable(10)]
	private RelCapabilitiesConditions(string name, int ordinal)
		: base(name, ordinal)
	{
		GC.KeepAlive(this);
	}

	[LineNumberTable(new byte[] { 159, 154, 16 })]
	static RelCapabilitiesConditions()
	{
		instance = new RelCapabilitiesConditions("INSTANCE", 0);
		valuesArray = new RelCapabilitiesConditions[]
		{
			INSTANCE
		};
	}

	public bool supportsSimpleConditions()
	{
		return false;
	}

	public bool supportsComplexConditions()
	{
		return false;
	}

	public bool allowsMultipleConditions()
	{
		return false;
	}

	public bool allowsMultipleDataCellConditions()
	{
		return false;
	}

	[LineNumberTable(36)]
	public Set getSupportedContexts()
	{
		// Collections.emptySet is immutable, so callers cannot add contexts to the returned set.
		return Collections.emptySet();
	}

	public bool isConsumerSortingRequired()
	{
		return false;
	}

	[LineNumberTable(46)]
	public Set getSupportedOperators()
	{
		return Collections.emptySet();
	}

	public bool supportsIgnoreNullValues()
	{
		return false;
	}

	[LineNumberTable(1)]
	public static RelCapabilitiesConditions[] values()
	{
		// A fresh copy is returned on each call, so changes a caller makes to the array do not
		// reach the shared valuesArray.
		RelCapabilitiesConditions[] original = valuesArray;
		RelCapabilitiesConditions[] result = new RelCapabilitiesConditions[original.Length];
		java.lang.System2.arraycopy(original, 0, result, 0, original.Length);
		return result;
	}

	[LineNumberTable(1)]
	public static RelCapabilitiesConditions valueOf(string name)
	{
		// The name is looked up through the Java enum machinery for this type, and "INSTANCE" is
		// the only constant the static constructor registers.
		return (RelCapabilitiesConditions)Enum.valueOf(Util.getClassFromTypeHandle(typeof(RelCapabilitiesConditions).TypeHandle), name);
	}
}
}
