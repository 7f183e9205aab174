/*
 * Defines a Java-style enumeration of three states, LEAF, NODE and UNKOWN (spelled that way in the
 * name string too), with ordinals 0, 1 and 2. The static constructor creates each constant once
 * and records all three in that order. The public properties hand out those single instances, so
 * states compare by reference. values returns a copy of the stored array, and valueOf finds a
 * constant by its exact name.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;

	[
		Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/MokuLeafState;>;"),
		Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)
	]
	public sealed class MokuLeafState : java.lang.Enum
	{
		public static MokuLeafState LEAF 
		{ 
			[
				Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), 
				HideFromJava
			]
			get 
			{ 
				return leafValue; 
			} 
		} 
		
		internal static MokuLeafState leafValue;

		public static MokuLeafState NODE 
		{ 
			[
				Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), 
				HideFromJava
			]
			get 
			{ 
				return nodeValue; 
			} 
		} 
		
		internal static MokuLeafState nodeValue;

		public static MokuLeafState UNKOWN 
		{ 
			[
				Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), 
				HideFromJava
			]
			get 
			{ 
				return unknownValue; 
			} 
		} 
		
		internal static MokuLeafState unknownValue;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuLeafState[] allValues;

		[LineNumberTable(new byte[] { 159, 146, 112, 112, 240, 61 })]
		static MokuLeafState()
		{
			MokuLeafState.leafValue = new MokuLeafState("LEAF", 0);
			MokuLeafState.nodeValue = new MokuLeafState("NODE", 1);
			MokuLeafState.unknownValue = new MokuLeafState("UNKOWN", 2);
			// The array order fixes the order that values returns, and it matches the ordinals.
			MokuLeafState.allValues = new MokuLeafState[] { LEAF, NODE, UNKOWN };
		}

		[
			LineNumberTable((ushort)3), 
			MethodImpl(MethodImplOptions.NoInlining)
		]
		private MokuLeafState(string s, int i)
			: base(s, i)
		{
			System.GC.KeepAlive(this);
		}

		[
			LineNumberTable((ushort)1), 
			MethodImpl(MethodImplOptions.NoInlining)
		]
		public static MokuLeafState[] values()
		{
			MokuLeafState[] objArray = MokuLeafState.allValues;
			MokuLeafState[] objArr = objArray;
			int start = 0;
			int length;
			MokuLeafState[] objArray6 = new MokuLeafState[length = objArr.Length];
			MokuLeafState[] objArray7 = objArray6;
			// Each call returns a fresh copy, so callers that change the returned array do not
			// alter allValues.
			java.lang.System2.arraycopy(objArray, start, objArray6, 0, length);
			return objArray7;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuLeafState valueOf(string s)
		{
			// The name must match exactly, so "NODE" is found but "node" is not; an unknown name
			// throws IllegalArgumentException.
			return (MokuLeafState)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuLeafState).TypeHandle), s);
		}

		[
			System.Serializable,
			HideFromJava
		]
		public enum __Enum : int
		{
			/// <summary>
			/// These numeric members mirror the ordinals given in the static constructor.
			/// </summary>
			LEAF = 0,
			NODE = 1,
			UNKOWN = 2
		}
	}
}
