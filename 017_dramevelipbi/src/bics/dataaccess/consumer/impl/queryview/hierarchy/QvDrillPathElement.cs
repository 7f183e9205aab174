/*
 * Holds one element of a hierarchy drill path as a snapshot of a characteristic member: its
 * characteristic, member name, member type and, for node members, the node type name and hierarchy
 * name. One constructor copies these from a live IQvCharacteristicMember. The other takes them as
 * plain values and leaves the member reference null. The getters only return the stored fields.
 */
using System;
using ikvm.runtime;
using java;
using java.lang;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy {
[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillPathElement"})]
public class QvDrillPathElement:java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillPathElement {
// Set only by the member-based constructor, so getCharacteristicMember returns null for elements
// built from plain values.
dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember=null;
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic=null;
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
string memberName=null;
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType=null;
// Stays null for non-node members built from a member, because the constructor fills it only for
// node types; the same holds for hierarchyName.
string nodeTypeName=null;
string hierarchyName=null;
// Reads every value from the member once, here, instead of asking the member again in each getter.
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 169, 104, 103, 108, 108, 140, 112, 103, 113, 103, 140 })]
internal QvDrillPathElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember){
    this.characteristicMember = characteristicMember;
    this.characteristic = characteristicMember.getCharacteristic();
    this.memberName = characteristicMember.getName();
    this.memberType = characteristicMember.getType();
    // Only node members are asked for getNode, so non-node members never reach the node or
    // hierarchy lookups.
    if (this.memberType.isNode()){
        var node = characteristicMember.getNode();
        this.nodeTypeName = node.getNodeType().getName();
        var hierarchy = node.getHierarchy();
        this.hierarchyName = hierarchy.getName();
    }
}
// Stores the values as given, with no node test, so a caller may pass a nodeTypeName even for a
// non-node member type; characteristicMember stays null.
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 104, 103, 103, 103, 104, 104 })]
internal QvDrillPathElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic, string hierarchyName, string memberName, dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string nodeTypeName){
    this.characteristic = characteristic;
    this.hierarchyName = hierarchyName;
    this.memberName = memberName;
    this.memberType = memberType;
    this.nodeTypeName = nodeTypeName;
}
public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristic() { return characteristic; }
public virtual string getAssociatedHierarchyName() { return hierarchyName; }
public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getCharacteristicMember() { return characteristicMember; }
public virtual string getCharacteristicMemberName() { return memberName; }
public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getCharacteristicMemberType() { return memberType; }
public virtual string getNodeTypeName() { return nodeTypeName; }
}
}
