/*
 * Enum-style type for the two INA result axes. It links each axis to a PolyAxis value and to a key
 * string. of maps a PolyAxis to its INA axis by searching values(); valueOf resolves by constant
 * name; getKey returns the key string. Both instances and the allValues array are built once in
 * the static constructor, and values() hands out copies of that array.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	using global::dramevel.ip.bi.bics.poly.api.util;


	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaAxis;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class InaAxis : global::java.lang.Enum
	{
		
		internal static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis rows;
		
		internal static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis columns;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis[] allValues;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.util.PolyAxis polyAxis;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string key;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 155, 106, 103, 104 })]
		private InaAxis(string name, int ordinal, dramevel.ip.bi.bics.poly.api.util.PolyAxis polyAxis, string key) : 
				base(name, ordinal)
		{
			this.polyAxis = polyAxis;
			this.key = key;
			System.GC.KeepAlive(this);
		}
		
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis ROWS 
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get { return dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis.rows; } 
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis COLUMNS 
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis.columns; } 
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis[] values() 
		{
			// The array is copied so that a caller who changes the returned array cannot alter
			// allValues or the results of later of() calls.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis[] source = dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis.allValues;
			int length = source.Length;
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis[] result = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis[length];
			global::java.lang.System2.arraycopy(source, 0, result, 0, length);
			return result;
		}
		
		public dramevel.ip.bi.bics.poly.api.util.PolyAxis getPolyAxis() 
		{
			return this.polyAxis;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 148, 122, 26 })]
		static InaAxis()
		{
			rows = new dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis("ROWS", 0, dramevel.ip.bi.bics.poly.api.util.PolyAxis.ROWS, "Rows");
			columns = new dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis("COLUMNS", 1, dramevel.ip.bi.bics.poly.api.util.PolyAxis.COLUMNS, "Columns");
			// This array reads the ROWS and COLUMNS properties, so it must be built after the two
			// fields above are assigned, or it would hold nulls.
			allValues = new dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis[]
				{
				   dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis.ROWS,
				   dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis.COLUMNS
				};
		}
		
		public string getKey() 
		{
			return this.key;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 169, 116, 108, 2, 232, 69 })]
		public static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis of(dramevel.ip.bi.bics.poly.api.util.PolyAxis polyAxis) 
		{
			dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis[] axes = dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis.values();
			int length = axes.Length;
			for(int i = 0; i < length; i++) 
			{
				dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis value = axes[i];
				// Matches by reference. Example: of(PolyAxis.COLUMNS) skips rows, matches columns,
				// and returns the axis whose key is "Columns".
				if((object)value.getPolyAxis() == (object)polyAxis) 
				{
					return value;
				}
			}
			// Any PolyAxis with no INA counterpart, including null, ends here with
			// IllegalArgumentException.
			throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis valueOf(string s) 
		{
			// Resolves by constant name. "ROWS" returns rows, but the key "Rows" is not a constant
			// name and, under java.lang.Enum.valueOf, raises IllegalArgumentException.
			return (dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxis).TypeHandle), s);
		}

		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			ROWS = 0, 
			COLUMNS = 1, 
		}
	}
}
