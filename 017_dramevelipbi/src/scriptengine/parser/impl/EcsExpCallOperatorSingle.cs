/*
 * Represents a parsed expression that applies a one-operand operator. It records the operator type
 * taken from a token and a mode that says whether the operator comes before or after its operand.
 * The parser creates instances through create, and ToString uses the mode to label the result.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using String = System.String;
using dramevel.ip.bi.scriptengine.parser;
using IKVM.Attributes;
using ikvm.@internal;


namespace dramevel.ip.bi.scriptengine.parser.impl
{

    [Modifiers(IKVM.Attributes.Modifiers.Super)]
    [Implements(new String[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperatorSingle" })]
    internal sealed class EcsExpCallOperatorSingle : EcsExpCallOperator, IEcsExpCallOperatorSingle, IEcsExpCallOperator, IEcsExpName, IEcsExpression
    {
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int mode = default;

        [LineNumberTable(new byte[] { 159, 166, 110, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal EcsExpCallOperatorSingle(EcsOperatorType type, int mode)
            : base(IEcsExpression.Type.SINGLE_OPERATOR, type)
        {
            // Stored as given; only the value 1 is treated specially, as postfix.
            this.mode = mode;
        }

        [LineNumberTable(36)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEcsExpCallOperatorSingle create(EcsToken token, int mode)
        {
            // Only the token's operator type is kept; the token itself is not stored.
            return new EcsExpCallOperatorSingle(token.getOperatorType(), mode);
        }

		
		public int getMode() { return this.mode; }

		[LineNumberTable(new byte[] { 159, 188, 108, 159, 3 })]
        [NameSig("toString", "()Ljava.lang.String;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Mode 1 prints "Postfix: " followed by the operator's text; any other value, for
            // example 0, prints "Prefix: " instead.
            if (this.mode == 1)
                return new StringBuilder("Postfix: ").append(this.getOperator().ToString()).ToString();
            else
                return new StringBuilder("Prefix: ").append(this.getOperator().ToString()).ToString();
        }
    }


}
