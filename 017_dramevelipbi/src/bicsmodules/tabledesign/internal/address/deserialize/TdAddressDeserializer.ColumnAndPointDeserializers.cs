/*
 * Rebuilds table-design line and point addresses from an IDomReader, builds measure objects for a
 * query view, and finds, checks and writes the axis, grid location and serialized form of tuple
 * lines. ColumnStaticLineAddressDeserializer and PointAddressDeserializer are subclasses of
 * TdAddressDeserializer, built with a name and ordinal. Each one reads through a static helper of
 * that base type and returns null, rather than throwing, when the helper yields too little.
 * MokuMeasureFactory converts the API value, aggregation and unit types to their Moku forms and
 * builds measures tied to its query view, linking each node to its parent as it is created.
 * TdTupleLine joins natural elements, keyed by characteristic, with an optional virtual element.
 * Its getAxis and getLineLocation read the matrix information and grid engine, and
 * serializeAddress writes the form for the TUPLE_LINE deserializer that deserializationMethod
 * returns.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize {
    /// <summary>
    /// Deserializer that turns a single stored line number into a ColumnStaticLineAddress; it has
    /// no state of its own beyond the name and ordinal passed to the base type.
    /// </summary>
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16416)]
    [global::IKVM.Attributes.SourceFileAttribute("TdAddressDeserializer.java")]
    [global::IKVM.Attributes.InnerClassAttribute((string)null, (global::IKVM.Attributes.Modifiers)16384)]
    [global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string)null, (string)null)]
    internal sealed class ColumnStaticLineAddressDeserializer : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer {
        /// <summary>
        /// The body is empty, so a call only ensures the type is initialized, which runs the static
        /// constructor below first.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName, global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void initializeClass() {
        }
        
        /// <summary>
        /// Passes the name, ordinal and declaring class straight to the base type with a null final
        /// argument; it adds no fields.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute((ushort)675)]
        internal ColumnStaticLineAddressDeserializer(string name, int ordinal, global::java.lang.Class declaringClass) : base(name, ordinal, declaringClass, (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer)null) {
            // Changes no state; it only keeps this instance reachable until the constructor
            // returns.
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Gets the number from the shared base helper, which receives both the reader and the map
        /// of line-adding operations, and wraps it in a ColumnStaticLineAddress. For example, a
        /// stored number of 3 gives a ColumnStaticLineAddress built with 3.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ColumnStaticLineAddress;"), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 52, 104, 102, 130
        })]
        public override object deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.Map operations) {
            global::java.lang.Integer lineNumber = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.deserializeLineAddressNumber(reader, operations);
            // A null Integer from the helper means no usable number was read, so the caller gets
            // null rather than an address; unboxing with intValue is only safe after this check.
            if ((object)lineNumber == null) {
                return null;
            }
            return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ColumnStaticLineAddress(lineNumber.intValue());
        }
        
        /// <summary>
        /// Runs once before any member of this type is used and calls the base type's kj at that
        /// point.
        /// </summary>
        [global::IKVM.Attributes.HideFromJavaAttribute]
        static ColumnStaticLineAddressDeserializer() {
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.kj();
        }
    }
}
namespace dramevel.ip.bi.bics.poly.provider.factory {
    /// <summary>
    /// Measure factory for a MokuQueryView: every measure it creates is bound to the query view
    /// given to the base constructor, and one artificial result measure is held for the factory's
    /// whole life.
    /// </summary>
    [global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/poly/provider/factory/AbstractMokuMeasureFactory<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;>;")]
    public class MokuMeasureFactory : global::dramevel.ip.bi.bics.poly.provider.factory.AbstractMokuMeasureFactory {
        /// <summary>
        /// Created once in the constructor and never replaced, so every call to
        /// getArtificialResultMeasure returns this same instance.
        /// </summary>
        private readonly global::dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasureArtificalResult artificalMeasure;

        
        /// <summary>
        /// Builds the artificial result measure eagerly from the same query view that the base type
        /// keeps, so both refer to one view.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 163, 105, 108
        })]
        public MokuMeasureFactory(global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv) : base(qv) {
            this.artificalMeasure = new global::dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasureArtificalResult(qv);
        }
        
        /// <summary>
        /// Converts the API value type, aggregation type and unit to their Moku counterparts
        /// through MokuValueType.of, MokuAggregationType.of and
        /// MokuUnitDefinitionDerived.newInstance, then builds a flat MokuMeasureNotBlended with no
        /// parent or level.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute((ushort)27)]
        public override global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure newClassicMeasure(string key, string displayKey, string text, string internalId, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType dataCellValueType, global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType measureAggregationType, global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unit) {
            return new global::dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasureNotBlended((global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView)(object)this.getQueryView(), key, displayKey, text, internalId, global::dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of(dataCellValueType), global::dramevel.ip.bi.bics.poly.provider.type.MokuAggregationType.of(measureAggregationType), global::dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived.newInstance(unit));
        }
        
        /// <summary>
        /// Builds a hierarchical measure node and links it into the tree. The parent must be a
        /// MokuMeasureNode or null; any other non-null IMokuMeasure fails at the cast below.
        /// displayLevel is passed through unchanged, while the structural level is worked out here
        /// from the parent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 179, 104, 117, 127, 22, 102, 141
        })]
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure newClassicMeasureNode(string key, string displayKey, string text, string internalId, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType dataCellValueType, global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType measureAggregationType, global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unit, global::dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure parent, int displayLevel) {
            // The cast is needed both to read the parent's level number and to reach its children
            // list.
            global::dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasureNode parentNode = (global::dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasureNode)(object)parent;
            // A root node (null parent) gets level 0 and each child gets its parent's level plus
            // one. For example, root A is 0, its child B is 1 and B's child C is 2.
            int levelNumber = (object)parentNode != null ? (parentNode.getLevelNumber() + 1) : 0;
            global::dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasureNode node = new global::dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasureNode((global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView)(object)this.getQueryView(), key, displayKey, text, internalId, global::dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of(dataCellValueType), global::dramevel.ip.bi.bics.poly.provider.type.MokuAggregationType.of(measureAggregationType), global::dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived.newInstance(unit), (global::dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasureNode)(object)parent, levelNumber, displayLevel);
            // The node is added to the parent's children only after it is fully built, so the
            // parent never holds a half-made child; a root is added to no list.
            if ((object)parentNode != null) {
                parentNode.getChildren().add((object)node);
            }
            return node;
        }
        
        /// <summary>
        /// Same conversions as newClassicMeasure, but it builds a
        /// MokuMeasurePreExistingFormulaNotBlended; the derived unit is cast to IMokuUnitDefinition
        /// to match that constructor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute((ushort)32)]
        public override global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure newPreExistingFormula(string key, string displayKey, string text, string internalId, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType dataCellValueType, global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType measureAggregationType, global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unit) {
            return new global::dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasurePreExistingFormulaNotBlended((global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView)(object)this.getQueryView(), key, displayKey, text, internalId, global::dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of(dataCellValueType), global::dramevel.ip.bi.bics.poly.provider.type.MokuAggregationType.of(measureAggregationType), (global::dramevel.ip.bi.bics.poly.provider.obj.measure.unit.IMokuUnitDefinition)global::dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived.newInstance(unit));
        }
        
        /// <summary>
        /// Returns the single instance created in the constructor, never a new one.
        /// </summary>
        public override global::dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure getArtificialResultMeasure() {
            return this.artificalMeasure;
        }
        
        /// <summary>
        /// Hidden forwarder under its own name that calls newClassicMeasure with the same arguments
        /// and adds no behaviour.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.NameSigAttribute("newClassicMeasure", "(Ljava.lang.String;Ljava.lang.String;Ljava.lang.String;Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolyValueType;Ldramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType;Ldramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition;)Ldramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
        public virtual global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure __n2ae3d9b94fa4e3e9d0094d8b(string key, string displayKey, string text, string internalId, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType dataCellValueType, global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType measureAggregationType, global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unit) {
            return this.newClassicMeasure(key, displayKey, text, internalId, dataCellValueType, measureAggregationType, unit);
        }
        
        /// <summary>
        /// Overload taking the API IPolyMeasure parent. It casts the parent to IMokuMeasure and
        /// hands off to the typed newClassicMeasureNode above, so a parent that is not an
        /// IMokuMeasure fails here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
        public override global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure newClassicMeasureNode(string key, string displayKey, string text, string internalId, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType dataCellValueType, global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType measureAggregationType, global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unit, global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure parent, int displayLevel) {
            // The cast to IMokuMeasure makes the call bind to the more specific overload, not back
            // to this one, which avoids endless recursion.
            return this.newClassicMeasureNode(key, displayKey, text, internalId, dataCellValueType, measureAggregationType, unit, (global::dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure)(object)parent, displayLevel);
        }
        
        /// <summary>
        /// Hidden forwarder under its own name that calls newPreExistingFormula with the same
        /// arguments and adds no behaviour.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.NameSigAttribute("newPreExistingFormula", "(Ljava.lang.String;Ljava.lang.String;Ljava.lang.String;Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolyValueType;Ldramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType;Ldramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition;)Ldramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
        public virtual global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure __nba9c5919607ce1e850a6d72b(string key, string displayKey, string text, string internalId, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType dataCellValueType, global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType measureAggregationType, global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unit) {
            return this.newPreExistingFormula(key, displayKey, text, internalId, dataCellValueType, measureAggregationType, unit);
        }
    }
}
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize {
    /// <summary>
    /// Deserializer that rebuilds a TdPointAddress, the meeting point of two line addresses, from
    /// stored data.
    /// </summary>
    [global::IKVM.Attributes.InnerClassAttribute((string)null, (global::IKVM.Attributes.Modifiers)16384)]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16416)]
    [global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string)null, (string)null)]
    [global::IKVM.Attributes.SourceFileAttribute("TdAddressDeserializer.java")]
    internal sealed class PointAddressDeserializer : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer {
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void initializeClass() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute((ushort)531)]
        internal PointAddressDeserializer(string name, int ordinal, global::java.lang.Class declaringClass) : base(name, ordinal, declaringClass, (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer)null) {
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Asks the shared base helper for the point's line addresses and builds the point from the
        /// first two. Fewer than two lines gives null; entries after the second are ignored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/TdPointAddress;"), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 164, 104, 119, 130, 109, 109
        })]
        public override object deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.Map operations) {
            global::java.util.List lines = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.deserializePointAddressWithTwoAddressLines(reader, operations);
            // An empty result or a result with only one line cannot form a point, so null is
            // returned instead of reading past the list's end.
            if (lines.isEmpty() || lines.size() < 2) {
                return null;
            }
            // Order matters: element 0 becomes the first line and element 1 the second, as stored,
            // and they go to the TdPointAddress constructor in that order.
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress firstLine = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress)(object)lines.get(0);
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress secondLine = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress)(object)lines.get(1);
            return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress(firstLine, secondLine);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute]
        static PointAddressDeserializer() {
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.kj();
        }
    }
}
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line {
    /// <summary>
    /// Tuple-line address made of natural elements, a map from characteristic to tuple element,
    /// plus an optional virtual element that may be null. It resolves its own axis and grid
    /// location and writes itself to a DOM.
    /// </summary>
    public class TdTupleLine : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.AbstractTdTupleLine {
        /// <summary>
        /// Copies nothing itself: it passes the current natural-element map and virtual element to
        /// a new TdTupleCombination.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute((ushort)48)]
        public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination toTupleCombination() {
            return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination(this.getNaturalElements(), this.getVirtualElement());
        }
        
        /// <summary>
        /// Finds the grid lines this tuple covers by combining the locations of all its elements
        /// through subset. Null means the line has no axis or the virtual element could not be
        /// located.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            53, 113, 130, 98, 108, 107, 120, 102, 104, 101, 238, 60, 232, 73, 107, 110, 
            103, 162, 102, 99, 101, 169
        })]
        public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getLineLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine) {
            // Without a resolvable axis the tuple cannot be placed, so no location is computed at
            // all.
            if ((object)this.getAxis(engine.getMatrixInformation()) == null) {
                return null;
            }
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer location = null;
            // Each natural element's location is combined in turn, so the result narrows as
            // elements are added. With no natural elements the location stays null until the
            // virtual element is handled.
            global::java.util.Collection naturalElements = this.getNaturalElements().values();
            if (!naturalElements.isEmpty()) {
                global::java.util.Iterator iterator = naturalElements.iterator();
                while (iterator.hasNext()) {
                    global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural element = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)(object)iterator.next();
                    // The first element's location is taken as it stands, and each later one is
                    // combined into it through subset.
                    if ((object)location == null) {
                        location = element.getLineLocation(engine);
                    } else {
                        location = location.subset(element.getLineLocation(engine));
                    }
                }
            }
            // The virtual element, if present, is combined last, in the same way as the natural
            // elements.
            if (this.getVirtualElement() != null) {
                global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer virtualLocation = ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineLocatable)this.getVirtualElement()).getLineLocation(engine);
                // A virtual element that cannot be located makes the whole tuple unlocatable,
                // unlike the natural elements, whose results are combined without this check.
                if ((object)virtualLocation == null) {
                    return null;
                }
                // If there were no natural elements, the virtual location alone is the result.
                if ((object)location == null) {
                    location = virtualLocation;
                }
                else {
                    location = location.subset(virtualLocation);
                }
            }
            return location;
        }
        
        /// <summary>
        /// Takes natural elements already keyed by characteristic, as the signature shows, plus the
        /// optional virtual element; both go to the base type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement;)V"), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 174, 104
        })]
        public TdTupleLine(global::java.util.Map naturalElements, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualElement) : base(naturalElements, virtualElement) {
        }

        /// <summary>
        /// Takes natural elements as a plain collection; the base type is handed the collection as
        /// given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement;)V"), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 178, 104
        })]
        public TdTupleLine(global::java.util.Collection naturalElements, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualElement) : base(naturalElements, virtualElement) {
        }
        
        /// <summary>
        /// Builds the placeholder tuple line: one TdTupleElementResult on a special empty
        /// characteristic with default aggregation and no virtual element.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 132, 67, 102, 102, 134
        })]
        public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine createEmptyTupleLine(bool alternativeAxis) {
            int alternative = alternativeAxis ? 1 : 0;
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial characteristic = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.EMPTY;
            // Picks EMPTY_ALTERNATIVE_AXIS instead of EMPTY when the flag is true, so the two
            // empty lines stay distinct characteristics.
            if (alternative != 0) {
                characteristic = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.EMPTY_ALTERNATIVE_AXIS;
            }
            // The single element is wrapped in a HashSet and goes through the collection
            // constructor; the virtual element is explicitly null.
            return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine((global::java.util.Collection)new global::java.util.HashSet((global::java.util.Collection)global::java.util.Arrays.asList((object[])new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult[] {
                new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)characteristic, global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION)
            })), (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)null);
        }
        
        /// <summary>
        /// Works out which axis this tuple line lies on, returning null when its elements do not
        /// fit the layout that matrixInformation gives for the opposite axis. It walks the
        /// characteristics placed on the opposite axis, checking them off against this tuple's
        /// natural elements, and stops with null at the first one it cannot accept.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            4, 127, 30, 102, 162, 127, 1, 175, 113, 119, 98, 127, 12, 108, 165, 127, 
            46, 105, 99, 101, 99, 123, 60, 169, 107, 121, 162, 127, 4, 130, 127, 4, 
            105, 133, 130, 233, 37, 236, 93, 108, 130
        })]
        public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation) {
            // The first guess comes from the virtual element if there is one, otherwise from the
            // first natural element the map's iterator gives.
            global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis = (this.getVirtualElement() == null ? ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)(object)this.getNaturalElements().values().iterator().next()).getAxis(matrixInformation) : this.getVirtualElement().getAxis(matrixInformation));
            if ((object)axis == null) {
                return null;
            }
            // A virtual element whose address is a TdHeaderLine decides the axis by itself, and
            // the characteristic walk is skipped.
            if (this.getVirtualElement() != null && this.getVirtualElement().getAddress() is global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header.TdHeaderLine) {
                return this.getVirtualElement().getAxis(matrixInformation);
            }
            // Natural-element characteristics not yet matched; each one matched during the walk is
            // removed.
            global::java.util.HashSet remainingCharacteristics = new global::java.util.HashSet((global::java.util.Collection)this.getNaturalElements().keySet());
            // Working copy of the opposite-axis characteristics. Entries are removed from it as
            // the walk passes them, so the structure check below sees only the current and later
            // ones, plus any skipped scaling-factor entries.
            global::java.util.ArrayList oppositeCharacteristics = new global::java.util.ArrayList((global::java.util.Collection)matrixInformation.getAddressLocations().getCharacteristicsOnQueryView(axis.opposite()));
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural lastMatched = null;
            // Walks the original list rather than the copy, so removals from the copy do not
            // disturb the iteration.
            global::java.util.Iterator iterator = matrixInformation.getAddressLocations().getCharacteristicsOnQueryView(axis.opposite()).iterator();
            while (iterator.hasNext()) {
                global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural characteristic = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)(object)iterator.next();
                // The scaling-factor characteristic is passed over entirely and is not removed
                // from the copy.
                if ((object)characteristic == (object)global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.SCALING_FACTOR) {
                    continue;
                }
                // A characteristic matches when this tuple has an element for it and that
                // element's own axis is non-null and equal to the axis found above. For example,
                // with opposite characteristics [A, B] and natural keys {A} on the same axis, A
                // matches here and becomes lastMatched.
                if (remainingCharacteristics.contains((object)characteristic) && (object)((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)(object)this.getNaturalElements().get((object)characteristic)).getAxis(matrixInformation) != null && ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)(object)this.getNaturalElements().get((object)characteristic)).getAxis(matrixInformation).Equals((object)axis)) {
                    remainingCharacteristics.remove((object)characteristic);
                    lastMatched = characteristic;
                }
                else {
                    // Set to 1 if any characteristic still in the working copy is a structure. The
                    // flag stays 1 once set, so this amounts to checking whether any remaining
                    // entry is a structure.
                    int hasStructure = 0;
                    global::java.util.Iterator structureIterator = ((global::java.util.List)oppositeCharacteristics).iterator();

                    while (structureIterator.hasNext()) {
                        global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural candidate = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)(object)structureIterator.next();
                        int flag;
                        if (hasStructure == 0 && !candidate.isStructure()) {
                            flag = 0;
                        }
                        else {
                            flag = 1;
                        }
                        hasStructure = flag;
                    }
                    // All natural elements are already matched and an extra characteristic
                    // follows. In the [A, B] example this is B, and the axis is kept only through
                    // one of the two tests below.
                    if (remainingCharacteristics.size() == 0) {
                        // Accepted if the extra characteristic belongs to the virtual element.
                        if (this.getVirtualElement() != null && this.isCharacteristicOfVirtualElement(matrixInformation, characteristic)) {
                            return axis;
                        }
                        // Also accepted when the last matched element is a TdTupleElementResult
                        // and no structure remains among the later characteristics.
                        if (lastMatched != null && this.getNaturalElements().get((object)lastMatched) is global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult && hasStructure == 0) {
                            return axis;
                        }
                    }
                    else if (lastMatched != null && this.getNaturalElements().get((object)lastMatched) is global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult && hasStructure != 0) {
                        ((global::java.util.List)oppositeCharacteristics).remove((object)characteristic);
                        // With elements still unmatched, a result element followed by a structure
                        // lets the walk step over this characteristic; it is removed from the
                        // working copy first.
                        continue;
                    }
                    // Every other mismatch means the tuple does not fit the axis layout.
                    return null;
                }
                ((global::java.util.List)oppositeCharacteristics).remove((object)characteristic);
            }
            // Once the walk ends, at most one natural element may be left unmatched. For example,
            // keys {A, X, Y} with only A on the opposite axis leave two, so the result is null.
            if (remainingCharacteristics.size() > 1) {
                return null;
            }
            return axis;
        }
        
        /// <summary>
        /// Fixed type, written as the type attribute by serializeAddress.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute((ushort)135)]
        public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType getLineAddressType() {
            return global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_LINE;
        }
    
        /// <summary>
        /// Writes the type attribute, then a map list holding one entry per natural element, then
        /// optionally a reference to the virtual element. Each writer node opened here is closed
        /// with nodeCompleted, so nesting depth is unchanged afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            89, 123, 112, 127, 3, 112, 107, 103, 102, 107, 119, 102, 230, 56, 232, 74, 
            102, 107, 107, 127, 1, 127, 1, 166
        })]
        public override void serializeAddress(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter) {
            domWriter.addNodeAttribute(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getLineAddressType().ToString());
            domWriter.addNode(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.MAP_ELEMENT_LIST.ToString());
            // Entries follow the map's key iteration order.
            global::java.util.Iterator iterator = this.getNaturalElements().keySet().iterator();
            while (iterator.hasNext()) {
                global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural characteristic = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)(object)iterator.next();
                domWriter.addNode(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.MAP_ELEMENT.ToString());
                // Each map entry holds two ADDRESS children in fixed order: the characteristic
                // first, then its tuple element, each writing itself into its own node.
                domWriter.addNode("ADDRESS");
                characteristic.serializeAddress(domWriter);
                domWriter.nodeCompleted();
                domWriter.addNode("ADDRESS");
                ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)(object)this.getNaturalElements().get((object)characteristic)).serializeAddress(domWriter);
                domWriter.nodeCompleted();
                domWriter.nodeCompleted();
            }
            // Closes the map list opened before the loop.
            domWriter.nodeCompleted();
            // Only the virtual element's line-address type and id are written, as attributes on an
            // empty ADDRESS node, not its content.
            if (this.getVirtualElement() != null) {
                domWriter.addNode("ADDRESS");
                domWriter.addNodeAttribute(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getVirtualElement().getLineAddressType().ToString());
                domWriter.addNodeAttribute(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.operation_id.ToString(), global::java.lang.String.instancehelper_toString(this.getVirtualElement().getId()));
                domWriter.nodeCompleted();
            }
        }
        
        /// <summary>
        /// Returns the TUPLE_LINE deserializer for reading back the form that serializeAddress
        /// writes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute((ushort)163)]
        public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod() {
            return global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TUPLE_LINE;
        }
    }
}
