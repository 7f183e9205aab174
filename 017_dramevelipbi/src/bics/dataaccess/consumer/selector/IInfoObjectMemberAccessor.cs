/*
 * Serves as the read side of an info object's members. It reports whether member access modes and
 * member sorting are offered, lets the caller pick an IMemberAccessMode, and returns lists of
 * members filtered by an IComponent, an ISelection with a component, or an IComponentList with a
 * flag. Single-member lookups also accept an existing IInfoObjectMember. countMembers takes the
 * same ISelection and IComponent pair as the selection-based list queries, and getNullMember and
 * getEmptyMember hand out special members typed like any other.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// Members are looked up by key, identifier, global identifier or presentation; the list
    /// queries are returned as raw java.util.List typed by SignatureAttribute.
    /// </summary>
    public interface IInfoObjectMemberAccessor
    {
        /// <summary>
        /// Pairs with the mode getters and setter below. The default mode and the current mode have
        /// separate getters, and setMemberAccessMode changes the one returned by
        /// getMemberAccessMode.
        /// </summary>
        bool supportsMemberAccessModes();
        
        /// <summary>
        /// The element type is IMemberAccessMode, the same type that setMemberAccessMode accepts.
        /// </summary>
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
        global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMemberAccessModes();
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultMemberAccessMode();
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getMemberAccessMode();
        
        void setMemberAccessMode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode imam);
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities getMemberAccessSelectionCapabilities();
        
        /// <summary>
        /// Pairs with getMemberAccessSorting, which returns the ISorting object; its type,
        /// direction and presentation are changed through ISorting's own methods.
        /// </summary>
        bool supportsMemberSorting();
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting getMemberAccessSorting();
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string s);
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByIdentifier(string s);
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByGlobalIdentifier(string s);
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string s, Presentation p);
        
        /// <summary>
        /// Takes no argument, so its answer relates to a getMember call already made. Call it right
        /// after the lookup it should describe.
        /// </summary>
        bool isLastGetMemberAccessExact();
        
        /// <summary>
        /// Bulk lookup by strings. The signature types the argument as a list of String and the
        /// result as a list of IInfoObjectMember.
        /// </summary>
        [SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        global::java.util.List getMembers(global::java.util.List l);
        
        /// <summary>
        /// Filters by an IComponentList plus a bool flag. Every getMembers overload, and
        /// getMembersSubList, records IInfoObjectMember as its result element type.
        /// </summary>
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponentList;Z)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList icl, bool b);
        
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        global::java.util.List getMembers();
        
        [SignatureAttribute("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        global::java.util.List getMembers(int i);
        
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic);
        
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic, int i);
        
        /// <summary>
        /// The ISelection overloads add a selection next to the component filter. The int variant
        /// and getMembersSubList extend the same argument list by one int and two ints.
        /// </summary>
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/ISelection;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection @is, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic);
        
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/ISelection;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection @is, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic, int i);
        
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/ISelection;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;II)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        global::java.util.List getMembersSubList(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection @is, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic, int i1, int i2);
        
        /// <summary>
        /// Takes a member and returns a member, alongside the string-based getMember lookups.
        /// </summary>
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
        
        /// <summary>
        /// Takes the same ISelection and IComponent pair as the selection-based getMembers
        /// overloads, but returns an int instead of a list.
        /// </summary>
        int countMembers(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection @is, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic);
        
        /// <summary>
        /// getNullMember and getEmptyMember are separate accessors, each typed as
        /// IInfoObjectMember.
        /// </summary>
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getNullMember();
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getEmptyMember();
    }
}
