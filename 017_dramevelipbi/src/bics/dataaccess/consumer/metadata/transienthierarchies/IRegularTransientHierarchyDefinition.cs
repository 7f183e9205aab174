/*
 * Declares an editable definition of a transient hierarchy made of IRegularTransientHierarchyNode
 * objects linked to IInfoObjectMember values. Nodes are created from a name and a member list, or
 * as leaves from members; some creation calls take an existing node as a reference, and most take
 * an Integer. Nodes can later be looked up, removed or moved by name, member or node.
 * extractDefinitionFromHierarchy fills the definition from an IHierarchy, or from a characteristic
 * and a string. The hierarchy type is one of the AdHocHierarchyType values that
 * getSupportedHierarchyTypes lists.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies {
    [Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyDefinition"})]
    public interface IRegularTransientHierarchyDefinition : ITransientHierarchyDefinition, ITransientHierarchySelectionElement {
        // Set to false here and repeated in __Fields; because it is a const, callers copy its
        // value at build time and must be rebuilt if it changes.
        public const bool SUPPORTS_MULTIPLE_DEFINITIONS = false;
        string getName();
        string getText();
        void setText(string s);
        bool isNoRestNodes();
        void setNoRestNodes(bool b);
        // The Signature attribute records the Java generic element type that the raw
        // java.util.List hides. Here that type is IRegularTransientHierarchyNode, and callers must
        // put only that type into the list.
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;")]
        java.util.List getNodes();
        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;)V")]
        void setNodes(java.util.List l);
        // The Signature attribute types l as a list of IInfoObjectMember. The next overload adds
        // one more member and a java.lang.Integer.
        [Signature("(Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;")]
        IRegularTransientHierarchyNode createNewNode(string s, java.util.List l);
        [Signature("(Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;Ljava/lang/Integer;)Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;")]
        IRegularTransientHierarchyNode createNewNode(string s, java.util.List l, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom, java.lang.Integer i);
        // Matches the four-argument createNewNode, except that the third argument is an existing
        // IRegularTransientHierarchyNode rather than a member.
        [Signature("(Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;Ljava/lang/Integer;)Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;")]
        IRegularTransientHierarchyNode createNewNodeWithNodeReference(string s, java.util.List l, IRegularTransientHierarchyNode irthn, java.lang.Integer i);
        // Builds a leaf from two members and an Integer. createNewLeafWithNodeReference swaps the
        // second member for an existing node.
        IRegularTransientHierarchyNode createNewLeaf(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom1, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom2, java.lang.Integer i);
        IRegularTransientHierarchyNode createNewLeafWithNodeReference(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom, IRegularTransientHierarchyNode irthn, java.lang.Integer i);
        IRegularTransientHierarchyNode getNode(string s);
        IRegularTransientHierarchyNode getNodeByMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
        // Takes a list of IInfoObjectMember and returns a list of IRegularTransientHierarchyNode,
        // as the Signature attribute records.
        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;")]
        java.util.List getNodesByMembers(java.util.List l);
        // The two removeNode overloads differ only in the key, a name string or a member; both
        // return an IRegularTransientHierarchyNode.
        IRegularTransientHierarchyNode removeNode(string s);
        IRegularTransientHierarchyNode removeNode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
        int getNodePosition(IRegularTransientHierarchyNode irthn);
        IRegularTransientHierarchyNode createEmptyNode();
        void extractDefinitionFromHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy ih);
        void extractDefinitionFromHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic, string s);
        // Both the argument and the returned list hold IInfoObjectMember values.
        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        java.util.List removeElementsFromHierarchy(java.util.List l);
        // The Integer arguments here and in the creation methods are java.lang.Integer objects
        // rather than int, so null is a legal argument at the type level.
        void moveElement(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom1, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom2, java.lang.Integer i);
        void moveNode(IRegularTransientHierarchyNode irthn1, IRegularTransientHierarchyNode irthn2, java.lang.Integer i);
        AdHocHierarchyType getHierarchyType();
        void setHierarchyType(AdHocHierarchyType ahht);
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/AdHocHierarchyType;>;")]
        java.util.List getSupportedHierarchyTypes();
        [HideFromJava]
        public sealed class __Fields {
            public const bool SUPPORTS_MULTIPLE_DEFINITIONS = false;
            private __Fields() {
            }
        }
    }
}
