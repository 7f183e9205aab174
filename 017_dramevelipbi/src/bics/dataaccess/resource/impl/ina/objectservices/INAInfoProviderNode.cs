/*
 * Represents a leaf info-provider node in an object services tree reached through an HTTP
 * connection. Its identity is a path-like unique description, built at construction from the
 * parent's unique description and the node name. getName, getTechnicalName and ToString all return
 * that path, while getText prefers the description for display. The node reports no children and
 * is not a folder.
 */
using System;
using ikvm.runtime;
using java;
using java.lang;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices {
public class INAInfoProviderNode:INANodeBase {
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
string name=null;
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
string description=null;
/// <summary>
/// Built once by createUniqueDescription from the constructor; the identifying getters all return
/// it.
/// </summary>
string uniqueDescription=null;
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 165, 108, 104, 104, 103 })]
internal INAInfoProviderNode(dramevel.ip.bi.bics.service.generic.IHttpConnection connection, dramevel.ip.bi.@base.application.IApplicationBase appBase, string parentUniqueDescription, string name, string description, dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType):base(connection, appBase, nodeType){
    this.name = name;
    this.description = description;
    // Must run after name is assigned, because the path ends with this.name.
    this.createUniqueDescription(parentUniqueDescription);
}
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 172, 102, 113, 104, 140, 109, 108 })]
void createUniqueDescription(string parentUniqueDescription){
    var uniqueBuilder = new java.lang.StringBuffer();
    // A null or empty parent yields just the name, so name "A" gives "A"; parent "P/Q" with name
    // "A" gives "P/Q/A".
    if (parentUniqueDescription != null && java.lang.String.instancehelper_isEmpty(parentUniqueDescription) == false){
        uniqueBuilder.append(parentUniqueDescription);
        uniqueBuilder.append("/");
    }
    uniqueBuilder.append(this.name);
    this.uniqueDescription = uniqueBuilder.ToString();
}
/// <summary>
/// Returns a new empty array whatever leaf types are asked for, so this node has no children.
/// </summary>
[IKVM.Attributes.LineNumberTable((ushort)46)]
public override dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes) {
    return new dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[0];
}
public override string getTechnicalName() { return uniqueDescription; }
/// <summary>
/// Ignores displayMode and delegates to the one-argument overload, so both overloads give the same
/// empty result.
/// </summary>
[IKVM.Attributes.LineNumberTable((ushort)41)]
public override dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode) {
    return getProviderChildren(leafTypes);
}
public override string getName() { return uniqueDescription; }
/// <summary>
/// A null or empty description falls back to the plain name, not to the full path.
/// </summary>
[IKVM.Attributes.LineNumberTable(new byte[] { 11, 124, 135 })]
public override string getText() {
    if (this.description != null && java.lang.String.instancehelper_length(this.description) > 0)
        return this.description;
    return this.name;
}
override public bool isFolder() { return false; }
[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
[IKVM.Attributes.LineNumberTable((ushort)74)]
public override string ToString() {
    return this.getTechnicalName();
}
}
}
