/*
 * Gives a structure member type with no state or behaviour of its own. The constructor passes both
 * arguments unchanged to QvStructureMember, so data cells, selection, keyfigure and custom text
 * work exactly as they do there. Each explicit interface method forwards to the inherited member
 * of the same name or to an inherited helper, casting where the interface return type is narrower.
 * What sets it apart is that it also implements IQvStructureMemberCandidate, so callers can tell
 * candidates apart from ordinary members through that interface.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.service.xml.impl;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.structure{
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberCandidate"
    })]
    public class QvStructureMemberCandidate : QvStructureMember, IQvStructureMemberCandidate, IQvStructureMember, IQvCharacteristicMember, ICharacteristicMember, IObject, IInfoObjectMember, IDocumentsEnabled, ISender, IContext, IQvContext, IQvInfoObjectMember, IStructureMember, ICustomTextSupport, ICustomTextModifiable, ICustomTextSupportability {
    
        [LineNumberTable(new byte[]{159, 163, 104})]
        public QvStructureMemberCandidate(IQvStructureInternal qvCharacteristic, IProviderQvCharacteristicMember providerMember) : 
                base(qvCharacteristic, providerMember) {
        }
        
        [HideFromJava]
        IQvCharacteristic IQvCharacteristicMember.getQvCharacteristic() {
            // Forwards to the inherited getQvCharacteristic, as do the following methods for their
            // own members, so every interface path gives the base class result.
            return this.getQvCharacteristic();
        }
        
        [HideFromJava]
        IQvCharacteristic IQvCharacteristicMember.getCharacteristic() {
            return (IQvCharacteristic) this.getCharacteristic();
        }
        
        [HideFromJava]
        ICharacteristic ICharacteristicMember.getCharacteristic() {
            return this.getCharacteristic();
        }
        
        [HideFromJava]
        INode ICharacteristicMember.getNode() {
            return this.getNode();
        }
        
        [HideFromJava]
        ICharacteristicMember ICharacteristicMember.getPermaObject() {
            // Both perma-object methods cast the inherited helper result to the selector
            // ICharacteristicMember type, so that result must implement it.
            return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)this.__nc2b85fe8da57f81c63840122();
        }
        
        [HideFromJava]
        ICharacteristicMember ICharacteristicMember.retrievePermaObject() {
            return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)this.__n9fd0a8c7a845795706f16514();
        }
        
        [HideFromJava]
        IAttributeMember IInfoObjectMember.getAttributeMember(IAttribute a) {
            return this.getAttributeMember(a);
        }
        
        [HideFromJava]
        IInfoObject IInfoObjectMember.getInfoObject() {
            return this.getInfoObject();
        }
        
        [HideFromJava]
        IInfoObjectMember IInfoObjectMember.retrievePermaObject() {
            return ((QvCharacteristicMember)this).__n9fd0a8c7a845795706f16514();
        }
        
        [HideFromJava]
        IInfoObjectMember IInfoObjectMember.getPermaObject() {
            return ((QvCharacteristicMember)this).__nc2b85fe8da57f81c63840122();
        }
        
        [HideFromJava]
        ISelector IContext.getSelector() {
            // IContext and IQvContext share this helper; here the result is returned as a plain
            // ISelector with no cast.
            return ((QvCharacteristicMember)this).__ndb273c5063fb5e91609ed8f4();
        }
        
        [HideFromJava]
        IQueryView IQvContext.getQueryView() {
            return this.getQueryView();
        }
        
        [HideFromJava]
        IQueryView IQvContext.getSelector() {
            // Same helper as IContext.getSelector, but cast to IQueryView, so the result must be a
            // query view when reached through IQvContext.
            return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView)((QvCharacteristicMember)this).__ndb273c5063fb5e91609ed8f4();
        }
    }
}
