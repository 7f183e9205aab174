/*
 * Declares the parser that fills query-state objects from a DOM. Each parse method takes the
 * target object, an IDomReader and a bool, and returns a bool. Callers reach implementations
 * through FACTORY, a CustomObjectFactory registered under BICS and STATE_DOM_PARSER. The methods
 * cover selectors, selections and their members, query-view axes, characteristics, formulas,
 * conditions, exceptions, restrictions, variables, transient hierarchies and the drill manager.
 * Most of these object kinds also appear in IStateDomSerializer, which writes them with an
 * IDomWriter.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base {
    
    
    public interface IStateDomParser {
        
        /// <summary>
        /// The Signature attribute types FACTORY for Java as
        /// CustomObjectFactory&lt;IStateDomParser&gt;, so Java callers receive IStateDomParser
        /// instances from it.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/bics" +
            "/dataaccess/consumer/impl/base/IStateDomParser;>;")]
        public static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "STATE_DOM_PARSER");
        
        /// <summary>
        /// Every method here receives the object to fill as its first argument instead of returning
        /// a new one. The caller must therefore create or look up the target before parsing into
        /// it.
        /// </summary>
        bool parseQvCharacteristicContext(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvCharacteristicContext iqcc, IDomReader idr, bool b);
        
        bool parseQvDrillOperation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation iqdo, IDomReader idr, bool b);
        
        /// <summary>
        /// parseInterval, parseRange and parseSingleMember share a wider signature than the other
        /// methods here: after the reader and bool they also take an IComponentList and a second
        /// bool.
        /// </summary>
        bool parseInterval(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval ii, IDomReader idr, bool b1, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList icl, bool b2);
        
        bool parseIntegerVariable(dramevel.ip.bi.@base.application.variables.IIntegerVariable iiv, IDomReader idr, bool b);
        
        bool parseObjectVariable(dramevel.ip.bi.@base.application.variables.IObjectVariable iov, IDomReader idr, bool b);
        
        bool parseDoubleVariable(dramevel.ip.bi.@base.application.variables.IDoubleVariable idv, IDomReader idr, bool b);
        
        bool parseCharacteristicMemberVariable(dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable icmv, IDomReader idr, bool b);
        
        bool parseTextVariable(dramevel.ip.bi.@base.application.variables.ITextVariable itv, IDomReader idr, bool b);
        
        bool parseSelector(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector @is, IDomReader idr, bool b);
        
        /// <summary>
        /// This overload adds a long after the bool. The serializer's methods likewise carry a long
        /// after their DOM writer.
        /// </summary>
        bool parseSelector(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector @is, IDomReader idr, bool b, long l);
        
        bool parseSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection @is, IDomReader idr, bool b);
        
        bool parseQvAxis(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisInternal iqai, IDomReader idr, bool b);
        
        bool parseCartesianProduct(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct icp, IDomReader idr, bool b);
        
        /// <summary>
        /// The component list is passed in two forms: the internal IComponentListBase to fill, and
        /// a public IComponentList as the last argument.
        /// </summary>
        bool parseComponentList(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentListBase iclb, IDomReader idr, bool b, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList icl);
        
        bool parseQvFormula(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaInternal iqfi, IDomReader idr, bool b);
        
        bool parseQvCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal iqci, IDomReader idr, bool b);
        
        bool parseRange(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange ir, IDomReader idr, bool b1, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList icl, bool b2);
        
        bool parseSingleMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember ism, IDomReader idr, bool b1, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList icl, bool b2);
        
        bool parseQvCondition(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvConditionInternal iqci, IDomReader idr, bool b);
        
        bool parseVariableProcessor(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor ivp, IDomReader idr, bool b);
        
        bool parseQvException(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException iqe, IDomReader idr, bool b);
        
        bool parseCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic, IDomReader idr, bool b);
        
        /// <summary>
        /// This is the only method here that takes a concrete class, QvRestriction, instead of an
        /// interface. The Signature attribute gives the modifiable list the Java element type
        /// IQvRestriction; the C# parameter is the raw IModifiableList.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/restriction/QvRest" +
            "riction;Lcom/sap/ip/bi/base/service/xml/IDomReader;ZLcom/sap/ip/bi/base/applicatio" +
            "n/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/restri" +
            "ction/IQvRestriction;>;)Z")]
        bool parseQvRestriction(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction qr, IDomReader idr, bool b, dramevel.ip.bi.@base.application.@base.IModifiableList iml);
        
        /// <summary>
        /// The data-cell condition is parsed through the public IQvDataCellCondition interface,
        /// while parseQvCondition above takes the internal IQvConditionInternal.
        /// </summary>
        bool parseQvDataCellCondition(dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition iqdcc, IDomReader idr, bool b);
        
        bool parseTransientHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy ith, IDomReader idr, bool b);
        
        /// <summary>
        /// The drill manager is parsed through its internal IDrillManagerBase type. This is the
        /// same type that serializeDrillManager in IStateDomSerializer writes.
        /// </summary>
        bool parseDrillManager(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IDrillManagerBase idmb, IDomReader idr, bool b);
        
        bool parseSelectionComponent(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent isc, IDomReader idr, bool b);
        
        [HideFromJava()]
        public sealed class __Fields {
            public static readonly CustomObjectFactory FACTORY;
            
            private __Fields() {
            }
            
            static __Fields() {
                // Copies the reference, so both names give the same factory object.
                FACTORY = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY;
            }
        }
    }
}
