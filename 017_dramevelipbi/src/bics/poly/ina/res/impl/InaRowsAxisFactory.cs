/*
 * Extracts the row axis from a response JSON, as a single-constant enum used through INSTANCE.
 * newRowAxis walks the Grids array, takes the first grid, reads its Axes array and returns the
 * axis object whose Name entry is "ROWS". The enum keeps no state, so the one instance can be
 * shared by all callers.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.json.api;

namespace dramevel.ip.bi.bics.poly.ina.res.impl
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/InaRowsAxisFactory;>;")]
	public sealed class InaRowsAxisFactory : java.lang.Enum
	{
		[LineNumberTable(new byte[] { 159, 154, 108, 114 }), MethodImpl(MethodImplOptions.NoInlining)]
		public IJsonObject newRowAxis(IJsonObject jsonResponse)
		{
			IJsonArray jsonArray = jsonResponse.getJSONArray("Grids");
			// Only grid index 0 is read; any further grids in the array are ignored.
			IJsonArray jsonArray2 = jsonArray.getJSONObject(0).getJSONArray("Axes");
			// The axis is found by its Name value, not its position, so the order of axes in the
			// array does not matter.
			return jsonArray2.getJSONObjectWithEntry("Name", "ROWS");
		}

		[LineNumberTable(8), MethodImpl(MethodImplOptions.NoInlining)]
		private InaRowsAxisFactory(string s, int i) : base(s, i)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[] { 159, 151, 48 })]
		static InaRowsAxisFactory()
		{
			instance = new InaRowsAxisFactory("INSTANCE", 0);
			enumValues = new InaRowsAxisFactory[]
			{
				INSTANCE
			};
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static InaRowsAxisFactory[] values()
		{
			InaRowsAxisFactory[] array;
			// The copy is allocated inline, so each call returns a new array and changes to it
			// leave enumValues untouched.
			Array.Copy(enumValues, 0, array = new InaRowsAxisFactory[enumValues.Length], 0, enumValues.Length);
			return array;
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static InaRowsAxisFactory valueOf(string s)
		{
			return (InaRowsAxisFactory)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaRowsAxisFactory).TypeHandle), s);
		}

		internal static InaRowsAxisFactory instance;

		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private static InaRowsAxisFactory[] enumValues;

		public static InaRowsAxisFactory INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return InaRowsAxisFactory.instance;
			}
		}

		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}
	}
}
