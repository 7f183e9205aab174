/*
 * Declares the serializer that writes query state into a DOM through an IDomWriter, with one
 * method per kind of object. The kinds are selectors and selections, members, ranges and
 * intervals, query views and their axes, characteristics, structures, formulas, conditions,
 * exceptions and thresholds, hierarchies and nodes, variables, the drill manager and result sets.
 * Every method takes the object, the writer and a long. Callers reach implementations through
 * FACTORY, registered under BICS and STATE_DOM_SERIALIZER. The methods for selectors, selections,
 * cartesian products, axes and whole query views also take a map from IQvCharacteristic to
 * IQvCharacteristicMember.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base {
    
    
    public interface IStateDomSerializer {
        /// <summary>
        /// The Signature attribute types the factory for Java as producing IStateDomSerializer
        /// instances.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/bics/dataaccess" +
            "/consumer/impl/base/IStateDomSerializer;>;")]
        public static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "STATE_DOM_SERIALIZER");
        
        /// <summary>
        /// This is the only method here with a return value: it gives back an int array of axis
        /// indices. Every other method returns void.
        /// </summary>
        int[] serializeRsAxisIndices(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase irab, IDomWriter idw, long l, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement irate);
        
        /// <summary>
        /// The remaining methods share the shape object, writer, long. Only the five map-taking
        /// methods and the two result-set methods add further parameters.
        /// </summary>
        void serializeQvCharacteristicContext(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvCharacteristicContext iqcc, IDomWriter idw, long l);
        
        void serializeCharacteristicMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember icm, IDomWriter idw, long l);
        
        void serializeQvFormula(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaInternal iqfi, IDomWriter idw, long l);
        
        void serializeInterval(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval ii, IDomWriter idw, long l);
        
        void serializeVariable(dramevel.ip.bi.@base.application.variables.IVariable iv, IDomWriter idw, long l);
        
        void serializeQvCondition(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvConditionInternal iqci, IDomWriter idw, long l);
        
        void serializeAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember iam, IDomWriter idw, long l);
        
        void serializeAttributeContainer(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer iac, IDomWriter idw, long l);
        
        void serializeQvAttribute(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute iqa, IDomWriter idw, long l);
        
        void serializeCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic, IDomWriter idw, long l);
        
        /// <summary>
        /// The Signature attribute gives the map the Java type Map&lt;IQvCharacteristic,
        /// IQvCharacteristicMember&gt;. C# sees a raw java.util.Map, so keys and values are not
        /// type-checked at this call.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelector;Lcom/sap/ip/bi/base/servi" +
            "ce/xml/IDomWriter;JLjava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQ" +
            "vCharacteristic;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicM" +
            "ember;>;)V")]
        void serializeSelector(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector @is, IDomWriter idw, long l, java.util.Map m);
        
        /// <summary>
        /// Takes the same kind of map as serializeSelector, serializeSelection,
        /// serializeCartesianProduct and serializeQvAxis. These are the types a query view writes
        /// for its contents.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/IQueryViewInternal;Lcom/sap/i" +
            "p/bi/base/service/xml/IDomWriter;JLjava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/con" +
            "sumer/queryview/IQvCharacteristic;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCh" +
            "aracteristicMember;>;)V")]
        void serializeQueryView(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal iqvi, IDomWriter idw, long l, java.util.Map m);
        
        /// <summary>
        /// A cartesian product is written with the same characteristic-to-member map as a
        /// selection.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/ICartesianProduct;Lcom" +
            "/sap/ip/bi/base/service/xml/IDomWriter;JLjava/util/Map<Lcom/sap/ip/bi/bics/dataaccess" +
            "/consumer/queryview/IQvCharacteristic;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/" +
            "IQvCharacteristicMember;>;)V")]
        void serializeCartesianProduct(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct icp, IDomWriter idw, long l, java.util.Map m);
        
        /// <summary>
        /// Unlike parseComponentList in IStateDomParser, this takes only the public IComponentList,
        /// not the internal IComponentListBase.
        /// </summary>
        void serializeComponentList(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList icl, IDomWriter idw, long l);
        
        void serializeQvCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal iqci, IDomWriter idw, long l);
        
        void serializeQvStructure(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal iqsi, IDomWriter idw, long l);
        
        void serializeQvStructureContext(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvStructureContext iqsc, IDomWriter idw, long l);
        
        /// <summary>
        /// Hierarchy nodes and their node types are written by separate methods.
        /// serializeQvNodeType further down handles the query-view node type, IQvNodeType.
        /// </summary>
        void serializeNode(dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode @in, IDomWriter idw, long l);
        
        void serializeRange(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange ir, IDomWriter idw, long l);
        
        void serializeQvDataCellCondition(dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition iqdcc, IDomWriter idw, long l);
        
        void serializeSingleMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember ism, IDomWriter idw, long l);
        
        /// <summary>
        /// serializeStructure writes the selector-level IStructure. serializeQvStructure above
        /// writes the internal query-view structure.
        /// </summary>
        void serializeStructure(dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructure @is, IDomWriter idw, long l);
        
        void serializeQvException(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException iqe, IDomWriter idw, long l);
        
        void serializeQvThreshold(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold iqt, IDomWriter idw, long l);
        
        void serializeNodeType(dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType @int, IDomWriter idw, long l);
        
        void serializeTransientHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy ith, IDomWriter idw, long l);
        
        /// <summary>
        /// A selection is written either here with the characteristic map, or by
        /// serializeEmptySelection without one.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/ISelection;Lcom/sap/i" +
            "p/bi/base/service/xml/IDomWriter;JLjava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/c" +
            "onsumer/queryview/IQvCharacteristic;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/I" +
            "QvCharacteristicMember;>;)V")]
        void serializeSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection @is, IDomWriter idw, long l, java.util.Map m);
        
        /// <summary>
        /// Takes no map, unlike serializeSelection.
        /// </summary>
        void serializeEmptySelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection @is, IDomWriter idw, long l);
        
        /// <summary>
        /// Takes the internal IDrillManagerBase, the same type parseDrillManager reads in
        /// IStateDomParser.
        /// </summary>
        void serializeDrillManager(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IDrillManagerBase idmb, IDomWriter idw, long l);
        
        void serializeQvNodeType(dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType iqnt, IDomWriter idw, long l);
        
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvAxis;Lcom/sap/ip/bi/base/se" +
            "rvice/xml/IDomWriter;JLjava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryv" +
            "iew/IQvCharacteristic;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacter" +
            "isticMember;>;)V")]
        void serializeQvAxis(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis iqa, IDomWriter idw, long l, java.util.Map m);
        
        /// <summary>
        /// Takes two IRsAxisTupleElement arguments, while serializeRsAxisIndices takes one. The
        /// result set is passed as its internal IResultSetBaseInt type.
        /// </summary>
        void serializeResultSet(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt irsbi, IDomWriter idw, long l, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement irate1, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement irate2);
        
        [HideFromJava()]
        public sealed class __Fields {
            public static readonly CustomObjectFactory FACTORY;
            
            private __Fields() {
            }
            
            static __Fields() {
                // The private constructor leaves __Fields with no instances; its only job is to
                // hold this copied reference to the interface's FACTORY.
                FACTORY = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY;
            }
        }
    }
}
