/*
 * Declares the drill state of a hierarchy. It gives access to its IHierarchy, lists the root nodes
 * and all IDrillManagerNode entries, and finds a node by string or by characteristic member.
 * Drilling changes by level, by a set of members, or by reset. It is also a state serializer, an
 * event source and a session-bound object, and it has settings for node visibility and node
 * alignment. DOM_DRILL_MANAGER_STATE names its DOM state and is repeated in __Fields.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy {
    [Implements(new string[] {
            "dramevel.ip.bi.base.service.xml.IStateSerializer",
            "dramevel.ip.bi.base.event.IEventSource",
            "dramevel.ip.bi.base.service.session.ISessionBoundObject"})]
    public interface IDrillManager : dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        
        // This is a const, so the string is copied into callers at build time.
        public const string DOM_DRILL_MANAGER_STATE = "BICS_DRILL_MANAGER_STATE";
        
        IHierarchy getHierarchy();
        
        // The Signature attribute records the Java element type IDrillManagerNode. The returned
        // list is an IUnmodifiableList.
        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/" +
            "dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        IUnmodifiableList getRoots();
        
        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/" +
            "dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        IUnmodifiableList getNodes();
        
        // This overload takes two ints and returns a plain java.util.List, not the
        // IUnmodifiableList of the no-argument form.
        [Signature("(II)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierar" +
            "chy/IDrillManagerNode;>;")]
        java.util.List getNodes(int i1, int i2);
        
        IDrillManagerNode getNode(string s);
        
        IDrillManagerNode getNode(ICharacteristicMember icm);
        
        void drillToLevel(int i);
        
        // The Signature attribute gives the collection the Java element type
        // ICharacteristicMember.
        [Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharact" +
            "eristicMember;>;)V")]
        void drillToMembers(java.util.Collection c);
        
        void reset();
        
        int size();
        
        void setApplyNodeVisibilitySettings(bool b);
        
        bool hasApplyNodeVisibilitySettings();
        
        // The setter and getAlignment below both use the Alignment type from the base constants
        // namespace.
        void setNodeAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment a);
        
        dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getNodeAlignment();
        
        void destroy();
        
        [HideFromJava()]
        public sealed class __Fields {
            public const string DOM_DRILL_MANAGER_STATE = "BICS_DRILL_MANAGER_STATE";
            
            private __Fields() {
            }
        }
    }
}
