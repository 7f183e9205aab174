/*
 * Represents a method-call expression in the script parser: a name taken from a token plus an
 * optional array of parameter expressions. Two create factories build it, one from a single
 * expression and one from an array. getParameters hands out a copy. ToString renders the call as
 * "name( a, b )" with a builder from BiStringBuilderFactory, finished by resolveAndRelease.
 */
using System;
using ikvm.runtime;
using java;
using java.lang;
using dramevel.ip.bi.util.builder.bi;
namespace dramevel.ip.bi.scriptengine.parser.impl {
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.scriptengine.parser.IEcsExpCallMethod"})]
internal sealed class EcsExpCallMethod:dramevel.ip.bi.scriptengine.parser.impl.EcsExpName, dramevel.ip.bi.scriptengine.parser.IEcsExpCallMethod {
// Null when the single-expression factory got null; the array factory stores whatever it gets,
// including null or an empty array.
dramevel.ip.bi.scriptengine.parser.IEcsExpression[] m_parameters=null;
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 168, 108 })]
private EcsExpCallMethod(string name):base(dramevel.ip.bi.scriptengine.parser.IEcsExpression.Type.CALL_METHOD, name){
}
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 181, 140, 102, 176 })]
public static dramevel.ip.bi.scriptengine.parser.IEcsExpCallMethod create(dramevel.ip.bi.scriptengine.parser.impl.EcsToken token, dramevel.ip.bi.scriptengine.parser.IEcsExpression expression) {
    var callMethod = new dramevel.ip.bi.scriptengine.parser.impl.EcsExpCallMethod(token.getName());
    // A null expression leaves m_parameters null, which getParameters turns into an empty array
    // and ToString into "name(  )".
    if (expression != null){
        callMethod.m_parameters = new dramevel.ip.bi.scriptengine.parser.IEcsExpression[]{expression};
    }
    return callMethod;
}
[IKVM.Attributes.LineNumberTable(new byte[] { 8, 108, 135 })]
public static dramevel.ip.bi.scriptengine.parser.IEcsExpCallMethod create(dramevel.ip.bi.scriptengine.parser.impl.EcsToken token, dramevel.ip.bi.scriptengine.parser.IEcsExpression[] expressions) {
    var callMethod = new dramevel.ip.bi.scriptengine.parser.impl.EcsExpCallMethod(token.getName());
    // Keeps the caller's array without copying, so later changes to that array change this call's
    // parameters.
    callMethod.m_parameters = expressions;
    return callMethod;
}
[IKVM.Attributes.LineNumberTable((ushort)71)]
public dramevel.ip.bi.scriptengine.parser.IEcsExpression[] getParameters() {
    // Returns an empty list when the call was created without parameters.
    if (this.m_parameters == null)
        return new dramevel.ip.bi.scriptengine.parser.IEcsExpression[0];
    // A shallow copy: callers cannot replace or reorder the stored slots, but the expressions
    // themselves are shared.
    return ((dramevel.ip.bi.scriptengine.parser.IEcsExpression[])this.m_parameters.Clone());
}
[IKVM.Attributes.LineNumberTable(new byte[] { 26, 144, 109, 140, 107, 103, 103, 172, 244, 59, 238, 73, 140 })]
[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
public override string ToString() {
    var result = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.scriptengine.parser.impl.EcsExpCallMethod).TypeHandle));
    result.append(this.getName());
    result.append("( ");
    if (this.m_parameters != null){
        for (int index = 0; index < this.m_parameters.Length; index++){
            // The separator goes before every parameter but the first, so f with a and b gives "f(
            // a, b )".
            if (index > 0)
                result.append(", ");
            result.append(this.m_parameters[index].ToString());
        }
    }
    result.append(" )");
    return result.resolveAndRelease();
}
}
}
