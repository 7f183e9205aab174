/*
 * Turns script source into a flat declaration context in one pass. Comments are stripped, the rest
 * is split into tokens, and a cursor over those tokens goes to EcsExpressionAssembler. The
 * expressions it returns are sorted into method declarations, class declarations and everything
 * else, each list keeping source order, and the three arrays become an EcsExpDeclareContext. The
 * class holds no state: parseFlat is static and the constructor does nothing.
 */
namespace dramevel.ip.bi.scriptengine.parser.impl
{
	using global::System.Runtime.CompilerServices;
	using EcsExpressionAssembler = global::dramevel.ip.bi.scriptengine.parser.impl.EcsExpressionAssembler;
	public class EcmaScriptParser : global::java.lang.Object
	{
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 172, 103, 103, 135, 135, 103, 103, 135, 118, 113, 106, 118, 106, 101, 234, 58, 236, 74, 116, 116, 180, 141 })]
		public static global::dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareContext parseFlat(string script) {
			// Comments are removed first, so the tokenizer only sees the remaining source.
			string str2 = global::dramevel.ip.bi.scriptengine.parser.impl.EcsComments.@remove(script);
			global::dramevel.ip.bi.scriptengine.parser.impl.EcsToken[] ecsTokenArr = global::dramevel.ip.bi.scriptengine.parser.impl.EcsToken.parse(str2);
			global::dramevel.ip.bi.scriptengine.parser.impl.EcsTokenCursor ecsTokenCursor = new global::dramevel.ip.bi.scriptengine.parser.impl.EcsTokenCursor(ecsTokenArr);
			global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[] ecsExpressionArr = global::dramevel.ip.bi.scriptengine.parser.impl.EcsExpressionAssembler.parse(ecsTokenCursor);
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			global::java.util.ArrayList arrayList2 = new global::java.util.ArrayList();
			global::java.util.ArrayList arrayList3 = new global::java.util.ArrayList();
			global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[] ecsExpressionArr2 = ecsExpressionArr;
			int i3 = ecsExpressionArr2.Length;
			// Each expression lands in exactly one list. The sequence method, statement, class,
			// statement puts one entry in arrayList2, one in arrayList3, and the two statements in
			// arrayList in their original order.
			for (int i4 = 0; i4 < i3; i4++) {
				global::dramevel.ip.bi.scriptengine.parser.IEcsExpression ecsExpression = ecsExpressionArr2[i4];
				// Types are compared by reference with the constants, and getType may be called
				// twice for an expression that is not a method declaration.
				if ((object)ecsExpression.getType() == (object)global::dramevel.ip.bi.scriptengine.parser.IEcsExpression.Type.DECLARE_METHOD) {
					arrayList2.@add(ecsExpression);
				}
				else if ((object)ecsExpression.getType() == (object)global::dramevel.ip.bi.scriptengine.parser.IEcsExpression.Type.DECLARE_CLASS) {
					arrayList3.@add(ecsExpression);
				}
				else {
					arrayList.@add(ecsExpression);
				}
			}
			// toArray with an empty typed array allocates arrays of that element type. Expressions
			// tagged DECLARE_METHOD or DECLARE_CLASS must therefore implement IEcsExpDeclareMethod
			// or IEcsExpDeclareClass, or storing them fails. With no expressions, all three arrays
			// are empty.
			return new global::dramevel.ip.bi.scriptengine.parser.impl.EcsExpDeclareContext(
				(global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[])(object)(object[])arrayList.toArray(new global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[0]),
				(global::dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod[])(object)(object[])arrayList2.toArray(new global::dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod[0]),
				(global::dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareClass[])(object)(object[])arrayList3.toArray(new global::dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareClass[0]));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(16)]
		public EcmaScriptParser() {
		}
	}
}
