/*
 * Turns a formula-function response into the list of formula operators that are available.
 * newFormulaOperators reads the function names that getFunctionNames pulls out of the JSON. It
 * maps each name to a PolyFormulaOperatorType through the InaFormulaOperatorType keys, then adds
 * percent operators that can be built from the ones it found. The type is a single-constant enum,
 * so INSTANCE is its only object and keeps no state between calls.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.formula {
	using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;
	using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
	using PolyFormulaOperatorType = dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType;
	using InaFormulaOperatorType = dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType;
	using Enum = java.lang.Enum;
	using String = java.lang.String;
	using ArrayList = java.util.ArrayList;
	using List = java.util.List;
	using System;
	using System.Runtime.CompilerServices;
	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<" + "Lcom/sap/ip/bi/bics/poly/ina/res/impl/formula/InaFormulaOperatorFactory;" + ">;")]
	public sealed class InaFormulaOperatorFactory : Enum {
		internal static InaFormulaOperatorFactory instance;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaFormulaOperatorFactory[] _VALUES;
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void _AClinit() {
		}
		[LineNumberTable(13), MethodImpl(MethodImplOptions.NoInlining)]
		private InaFormulaOperatorFactory(string name, int ordinal) : base(name, ordinal) {
			GC.KeepAlive(this);
		}
		public static InaFormulaOperatorFactory INSTANCE {
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get {
				return instance;
			}
		}
		[LineNumberTable(new byte[]{159, 179, 108, 114, 113, 114}), MethodImpl(MethodImplOptions.NoInlining)]
		private static IJsonArray getFunctionNames(IJsonObject funcResponse) {
			IJsonArray jsonArray = funcResponse.getJSONArray("Grids");
			IJsonArray jsonArray2 = jsonArray.getJSONObject(0).getJSONArray("Axes");
			IJsonObject jsonObjectWithEntry = jsonArray2.getJSONObjectWithEntry("Name", "ROWS");
			IJsonObject jsonObjectWithEntry2 = jsonObjectWithEntry.getJSONArray("Dimensions").getJSONObject(0);
			return jsonObjectWithEntry2.getJSONArray("Attributes").getJSONObject(0).getJSONArray("Values");
		}
		[LineNumberTable(new byte[]{159, 156, 48})]
		static InaFormulaOperatorFactory() {
			// Ordinal 0 and the name INSTANCE match the __Enum mirror and what valueOf resolves.
			instance = new InaFormulaOperatorFactory("INSTANCE", 0);
			_VALUES = new InaFormulaOperatorFactory[]{INSTANCE};
		}
		[LineNumberTable(new byte[]{159, 159, 103, 108, 103, 104, 122, 127, 5, 14, 12, 237, 72, 127, 17, 108, 112, 172}), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;)" + "Ljava/util/List<" + "Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/operator/PolyFormulaOperatorType;" + ">;")]
		public List newFormulaOperators(IJsonObject formulaFunctionResponse) {
			IJsonArray functionNames = getFunctionNames(formulaFunctionResponse);
			// Sized to the name count only as a hint; matching and derived operators decide the
			// real length, and an empty Values array gives an empty list.
			List list = new ArrayList(functionNames.length());
			for (int i = 0; i < functionNames.length(); i++) {
				string @string = functionNames.getString(i);
				// Every operator type is checked against every name, so a name matching several
				// keys adds each distinct poly operator; the contains check keeps an operator
				// reached by several names or keys from appearing twice.
				foreach (InaFormulaOperatorType operatorType in InaFormulaOperatorType.values()) {
					if (String.instancehelper_equals(@string, operatorType.getKey()) && !list.contains(operatorType.getPolyOperator())) {
						list.add(operatorType.getPolyOperator());
					}
				}
			}
			// With DIVISION, MULTIPLICATION and ABSOLUTE all present, PERCENT_SHARE is appended,
			// and if SUBTRACTION is also present, PERCENT_VARIANCE follows. For example, names
			// mapping to those four end the list with PERCENT_SHARE then PERCENT_VARIANCE; without
			// ABSOLUTE neither is added.
			if (list.contains(PolyFormulaOperatorType.DIVISION) && list.contains(PolyFormulaOperatorType.MULTIPLICATION) && list.contains(PolyFormulaOperatorType.ABSOLUTE)) {
				list.add(PolyFormulaOperatorType.PERCENT_SHARE);
				if (list.contains(PolyFormulaOperatorType.SUBTRACTION)) {
					list.add(PolyFormulaOperatorType.PERCENT_VARIANCE);
				}
			}
			return list;
		}
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static InaFormulaOperatorFactory[] values() {
			InaFormulaOperatorFactory[] array = _VALUES;
			InaFormulaOperatorFactory[] array2 = array;
			int start = 0;
			int length;
			InaFormulaOperatorFactory[] array3 = new InaFormulaOperatorFactory[length = array2.Length];
			InaFormulaOperatorFactory[] result = array3;
			Array.Copy((Array) array, start, (Array) array3, 0, length);
			return result;
		}
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static InaFormulaOperatorFactory valueOf(string s) {
			return (InaFormulaOperatorFactory) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaFormulaOperatorFactory).TypeHandle), s);
		}
		[HideFromJava, Serializable]
		public enum __Enum {
			INSTANCE = 0
		}
	}
}
