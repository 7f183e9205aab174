/*
 * Builds constant expressions for the script parser from literal tokens.
 */
using System;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.scriptengine.parser;
namespace dramevel.ip.bi.scriptengine.parser.impl{sealed class EcsExpGetConstant:EcsExpName, IEcsExpGetConstant
{
protected internal EcsExpGetConstant(IEcsExpression.Type type,string name):base(type, name)
{
}
public static IEcsExpGetConstant create(EcsToken token)
{
// The checks run in order. True and false get fixed names whatever the token text says, while the
// other literal types keep the token's own name.
if (token.getTokenType()==EcsTokenType.CON_TRUE)
{
return new EcsExpGetConstant(IEcsExpression.Type.TRUE,"true");
}
else if (token.getTokenType()==EcsTokenType.CON_FALSE)
{
return new EcsExpGetConstant(IEcsExpression.Type.FALSE,"false");
}
else if (token.getTokenType()==EcsTokenType.CON_INTEGER)
{
return new EcsExpGetConstant(IEcsExpression.Type.INTEGER, token.getName());
}
else if (token.getTokenType()==EcsTokenType.CON_FLOAT)
{
return new EcsExpGetConstant(IEcsExpression.Type.FLOAT, token.getName());
}
else if (token.getTokenType()==EcsTokenType.CON_STRING)
{
return new EcsExpGetConstant(IEcsExpression.Type.STRING, token.getName());
}

// Any token type not matched above ends up here, as type CONSTANT with the token's name.
return new EcsExpGetConstant(IEcsExpression.Type.CONSTANT, token.getName());
}
}
}
