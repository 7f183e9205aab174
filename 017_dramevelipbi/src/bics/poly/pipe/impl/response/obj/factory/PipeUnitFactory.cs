/*
 * Provides the pipe implementation of IConnUnitFactory as a single-constant enum, so
 * PipeUnitFactory.INSTANCE is the only factory object. newUnitDefinition forwards its arguments
 * unchanged into a new PipeUnitDefinition and creates a fresh definition on every call. values and
 * valueOf give the usual enum lookups over the one constant.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory {
	using IPolyUnitDefinition = dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition;
	using PolyUnitPosition = dramevel.ip.bi.bics.poly.api.types.PolyUnitPosition;
	using PolyUnitType = dramevel.ip.bi.bics.poly.api.types.PolyUnitType;
	using IConnUnitFactory = dramevel.ip.bi.bics.poly.conn.api.factory.IConnUnitFactory;
	using Enum = java.lang.Enum;
	using System;
	using System.Runtime.CompilerServices;
	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Implements(new string[]{"dramevel.ip.bi.bics.poly.conn.api.factory.IConnUnitFactory"}), Signature("Ljava/lang/Enum<" + "Lcom/sap/ip/bi/bics/poly/pipe/impl/response/obj/factory/PipeUnitFactory;" + ">;" + "Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnUnitFactory;")]
	public sealed class PipeUnitFactory : Enum, IConnUnitFactory {
		internal static PipeUnitFactory instance;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static PipeUnitFactory[] _VALUES;
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void _AClinit() {
		}
		[LineNumberTable(8), MethodImpl(MethodImplOptions.NoInlining)]
		private PipeUnitFactory(string name, int ordinal) : base(name, ordinal) {
			GC.KeepAlive(this);
		}
		public static PipeUnitFactory INSTANCE {
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get {
				return instance;
			}
		}
		[LineNumberTable(new byte[]{159, 151, 48})]
		static PipeUnitFactory() {
			// Created once in the static constructor; _VALUES is filled afterwards, so it holds
			// this INSTANCE object at ordinal 0.
			instance = new PipeUnitFactory("INSTANCE", 0);
			_VALUES = new PipeUnitFactory[]{INSTANCE};
		}
		[LineNumberTable(13), MethodImpl(MethodImplOptions.NoInlining)]
		public IPolyUnitDefinition newUnitDefinition(PolyUnitType type, PolyUnitPosition position, string text, bool isCurrency, int scalingFactor, int decimalPlaces) {
			// The flag goes through an int and back, so isCurrency reaches the definition
			// unchanged; scalingFactor and decimalPlaces are not range-checked here.
			int isCurrency2 = isCurrency ? 1 : 0;
			return new PipeUnitDefinition(type, position, text, isCurrency2 != 0, scalingFactor, decimalPlaces);
		}
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static PipeUnitFactory[] values() {
			PipeUnitFactory[] array = _VALUES;
			PipeUnitFactory[] array2 = array;
			int start = 0;
			int length;
			PipeUnitFactory[] array3 = new PipeUnitFactory[length = array2.Length];
			PipeUnitFactory[] result = array3;
			Array.Copy((Array) array, start, (Array) array3, 0, length);
			return result;
		}
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static PipeUnitFactory valueOf(string s) {
			return (PipeUnitFactory) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PipeUnitFactory).TypeHandle), s);
		}
		[HideFromJava, Serializable]
		public enum __Enum {
			INSTANCE = 0
		}
	}
}
