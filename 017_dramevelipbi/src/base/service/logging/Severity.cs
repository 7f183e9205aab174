/*
 * Defines a fixed set of six logging severities as a Java-style enum built on java.lang.Enum. The
 * static constructor creates each instance once with its upper-case name and ordinal, and keeps
 * them in ordinal order for values(). valueOf finds an instance by that exact name. The nested
 * __Enum lists the same six names in the same order.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.logging;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;

namespace dramevel.ip.bi.@base.service.logging
{
	
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/base/service/logging/Severity;>;")]
	public sealed class Severity : java.lang.Enum
	{
		/// <summary>
		/// Each field holds the single instance created in the static constructor. The properties
		/// below expose them.
		/// </summary>
		internal static Severity fatal;
		
		internal static Severity error;
		
		internal static Severity warning;
		
		internal static Severity info;
		
		internal static Severity debug;
		
		internal static Severity path;
		
		/// <summary>
		/// Kept in ordinal order: FATAL 0 through DEBUG 5. values() copies this array and never
		/// hands it out.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Severity[] allValues;
		
		[LineNumberTable(new byte[]{159, 156, 112, 112, 112, 112, 112, 240, 57})]
		static Severity()
		{
			fatal = new Severity("FATAL", 0);
			error = new Severity("ERROR", 1);
			warning = new Severity("WARNING", 2);
			info = new Severity("INFO", 3);
			// PATH gets ordinal 4 and DEBUG gets 5, even though the debug field is declared before
			// path. Ordinal order, not field order, decides comparisons and the order of values().
			path = new Severity("PATH", 4);
			debug = new Severity("DEBUG", 5);
			allValues = new Severity[]
			{
				FATAL, 
				ERROR, 
				WARNING, 
				INFO, 
				PATH, 
				DEBUG
			};
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(12)]
		private Severity(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static Severity[] values()
		{
			Severity[] source = allValues;
			Severity[] copy = new Severity[source.Length];
			System2.arraycopy(source, 0, copy, 0, source.Length);
			return copy;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static Severity valueOf(string s)
		{
			return (Severity)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Severity).TypeHandle), s);
		}
		
		/// <summary>
		/// Returns the instance created in the static constructor.
		/// </summary>
		public static Severity FATAL
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return fatal;
			}
		}
		
		public static Severity ERROR
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			get
			{
				return error;
			}
		}
		
		public static Severity WARNING
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return warning;
			}
		}
		
		public static Severity INFO
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			get
			{
				return info;
			}
		}
		
		public static Severity DEBUG
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			get
			{
				return debug;
			}
		}
		
		public static Severity PATH
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			get
			{
				return path;
			}
		}
		
		/// <summary>
		/// Same names in the same ordinal order as the java.lang.Enum instances above.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			
			FATAL, 
			
			ERROR, 
			
			WARNING, 
			
			INFO, 
			
			PATH, 
			DEBUG
		}
	}
}
