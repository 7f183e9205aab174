/*
 * Holds the sequence of script expressions that forms one OPERATIONS expression. The internal
 * constructor stores the given array without copying. getExpressionSequence returns a shallow copy
 * of it, and ToString wraps each element's text in brackets, in order.
 */
using System;
using ikvm.runtime;
using java;
using java.lang;
using dramevel.ip.bi.util.builder.bi;
namespace dramevel.ip.bi.scriptengine.parser.impl {
[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.scriptengine.parser.IEcsExpOperations"})]
public class EcsExpOperations:EcsExpression, IEcsExpOperations, dramevel.ip.bi.scriptengine.parser.IEcsExpression {
// Both getExpressionSequence and ToString dereference it, so it must be non-null.
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
dramevel.ip.bi.scriptengine.parser.IEcsExpression[] m_operationSequence=null;
// Keeps the caller's array itself, so later changes made by the caller show up here.
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 167, 109, 103 })]
internal EcsExpOperations(dramevel.ip.bi.scriptengine.parser.IEcsExpression[] expressions):base(dramevel.ip.bi.scriptengine.parser.IEcsExpression.Type.OPERATIONS){
    this.m_operationSequence = expressions;
}
[IKVM.Attributes.LineNumberTable((ushort)36)]
public virtual dramevel.ip.bi.scriptengine.parser.IEcsExpression[] getExpressionSequence() {
    return ((dramevel.ip.bi.scriptengine.parser.IEcsExpression[])this.m_operationSequence.Clone());
}
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 144, 118, 108, 110, 236, 61, 232, 70 })]
[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
public override string ToString() {
    var result = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.scriptengine.parser.impl.EcsExpOperations).TypeHandle));
    {
        var arr1 = this.m_operationSequence;
        int len1 = arr1.Length;
        for (int ix1 = 0; ix1 < len1; ix1++) {
            var exp = arr1[ix1];
            // Elements are joined with no separator, so a, b and c give "[a][b][c]".
            result.append("[");
            result.append(exp.ToString());
            result.append("]");
        }
    }
    return result.resolveAndRelease();
}
}
}
