/*
 * Describes one info object in the selector by combining context, event-source, metadata,
 * member-access, custom-parameter and session-binding contracts with its own operations. It
 * creates literal members and selection components, lists presentations, binds presentation types
 * to each other, looks up member exits by string, and carries a visualization level and a semantic
 * type. Presentation lists come back as IRestrictedModifiableList of Presentation. Exit lists come
 * back as raw java.util.List, and their element types are recorded only in the signature
 * attributes.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext",
        "dramevel.ip.bi.base.event.IEventSource",
        "dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject",
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor",
        "dramevel.ip.bi.bics.dataaccess.base.ICustomParameterContainer",
        "dramevel.ip.bi.base.service.session.ISessionBoundObject"})]
    public interface IInfoObject : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, global::dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        // The returned ILiteralMember gets its content later through its own setValue, which takes
        // a Presentation and a string.
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember createPresentationLiteralMember();
        
        // Takes a PresentationType as the filter. The result is restricted-modifiable rather than
        // an IUnmodifiableList like the read-only returns elsewhere in this selector.
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/PresentationType;)Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getPresentationsForType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt);
        
        [SignatureAttribute("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getMemberAccessPresentations();
        
        // One of two overloads that create a selection component. This one starts from a
        // Selection.ComponentType, and the overload further down starts from an existing
        // IComponent.
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType sct);
        
        // The signature records an upper-bounded wildcard, ISingleMemberExit or a subtype. The
        // string overload below fetches a single exit by that string.
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISingleMemberExit;>;")]
        global::java.util.List getSingleMemberExits();
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit getSingleMemberExit(string s);
        
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMembersExit;>;")]
        global::java.util.List getMembersExits();
        
        // Follows the same pattern for IMembersExit. Because ISingleMemberExit extends
        // IMembersExit, a single-member exit can also be handled as a members exit.
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit getMembersExit(string s);
        
        [SignatureAttribute("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getSelectionPresentations();
        
        // Takes collections and returns nothing. The first overload receives Presentation values
        // only. The second also receives a collection of IInfoObjectMember, and the signature
        // attributes record both element types.
        [SignatureAttribute("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;)V")]
        void retrievePresentations(global::java.util.Collection c);
        
        [SignatureAttribute("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)V")]
        void retrievePresentations(global::java.util.Collection c1, global::java.util.Collection c2);
        
        // Maps one PresentationType to another. bindPresentationType takes a pair of these values,
        // and arePresentationTypesBound tests a pair and answers with a bool.
        global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType getPresentationTypeBinding(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt);
        
        void bindPresentationType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt1, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt2);
        
        bool arePresentationTypesBound(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt1, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt2);
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList createSelectionComponentList();
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic);
        
        // Takes another IInfoObject and answers with a bool.
        bool isCompatible(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject iio);
        
        // Paired with setVisualizationLevel. hasDefaultVisualizationLevel reports a separate bool
        // about the level.
        global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel getVisualizationLevel();
        
        void setVisualizationLevel(global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel vl);
        
        bool hasDefaultVisualizationLevel();
        
        // hasSemanticalType is the bool companion of this getter.
        SemanticValueType getSemanticalType();
        
        bool hasSemanticalType();
    }
}
