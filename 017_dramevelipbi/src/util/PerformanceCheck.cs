/*
 * Two static check methods with empty bodies, so calling either has no effect, and the class holds
 * no state.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using java;

namespace dramevel.ip.bi.util
{
	public class PerformanceCheck : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(7)]
		public PerformanceCheck() : base()
		{
		}
		
		public static void checkUpperCase()
		{
		}
		
		public static void checkCollectionSize()
		{
		}
	}
}
