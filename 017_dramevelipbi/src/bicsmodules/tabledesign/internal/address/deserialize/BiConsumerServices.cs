/*
 * Reads a characteristic address from an XML DOM reader, defines a concrete axis type, runs an
 * HTTP GET that fetches model metadata, and gives a measure structure hierarchy support. The
 * deserializer walks the child elements of the current node, collects a key and a structure flag,
 * and builds either a natural characteristic or its structure variant from them. The metadata
 * operation fills in the hooks of AbstractSacOperation: method GET, no body, and a URL built from
 * the model name. It then turns the response payload into a JSON object and a model detail. The
 * measure structure keeps one hierarchy manager built in its constructor and hands every hierarchy
 * query and setter to it. Its bridge and explicit interface members route provider-typed calls
 * back to those typed methods.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
    /// <summary>
    /// Enum constant of TdAddressDeserializer whose deserialize reads a characteristic element and
    /// returns a TdCharacteristicNatural or a TdCharacteristicNaturalStructure.
    /// </summary>
    [EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string)null, (string)null)]
    [SourceFile("TdAddressDeserializer.java")]
    [InnerClass((string)null, Modifiers.Enum)]
    [Modifiers(Modifiers.Enum | Modifiers.Super)]
    internal sealed class TdCharacteristicNaturalAddressDeserializer : dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer
    {
        /// <summary>
        /// Runs the enclosing type's kj() once, before this constant's members are first used.
        /// </summary>
        [HideFromJava]
        static TdCharacteristicNaturalAddressDeserializer() { dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.kj(); }

        /// <summary>
        /// Passes the enum name, ordinal and type through to the base, with null as the final base
        /// argument.
        /// </summary>
        [LineNumberTable(360)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TdCharacteristicNaturalAddressDeserializer(string name, int ordinal, java.lang.Class type) : base(name, ordinal, type, null as dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer)
        {
            // GC.KeepAlive only keeps this instance reachable up to this point and has no other
            // effect on construction.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reads the children of the current element and returns the characteristic they describe,
        /// or null when the element has no children.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            160, 249, 107, 102, 98, 130, 103, 117, 
            103, 122, 107, 162, 104, 102, 154
        })]
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodu" +
            "les/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/" +
            "tabledesign/internal/address/line/characteristic/TdCharacteristicNatural;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural deserializeCharacteristic(dramevel.ip.bi.@base.service.xml.IDomReader domReader, java.util.Map keyToOperation)
        {
            // With no children the reader is never moved into a child level, so no
            // childrenCompleted call is owed on this path.
            if (domReader.hasChildren())
            {
                // hasChildren has just returned true, so the do-while can read a name before it
                // calls next for the first time.
                domReader.firstChild();
                // Stays null if no KEY child appears, and that null is then passed to whichever
                // constructor is chosen.
                string keyValue = null;
                // Starts false, so an element with no IS_STRUCTURE child yields the plain natural
                // characteristic.
                bool isStructure = false;
                bool doContinue;
                do
                {
                    string xmlName = domReader.getName();
                    // Element names are matched exactly against the ToString of the TdDomElements
                    // constants. If KEY occurs twice, the later value overwrites the earlier one.
                    if (java.lang.String.instancehelper_equals(xmlName, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.KEY.ToString()))
                    {
                        keyValue = domReader.getString();
                    }
                    else if (java.lang.String.instancehelper_equals(xmlName, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.IS_STRUCTURE.ToString()))
                    {
                        // The flag can only be raised, never cleared. For example, IS_STRUCTURE
                        // true followed by IS_STRUCTURE false still leaves isStructure true.
                        if (domReader.getBoolean())
                        {
                            isStructure = true;
                        }
                    }
                    // Children with any other name fall through to here and are skipped. next
                    // returning false ends the loop after the last sibling.
                    doContinue = domReader.next();
                }
                while (doContinue);
                // Closes the child iteration opened by firstChild. It runs after the loop and
                // before the return on every path that entered the children.
                domReader.childrenCompleted();
                // For example, children KEY "A" and IS_STRUCTURE true give a
                // TdCharacteristicNaturalStructure("A"), while KEY "A" alone gives
                // TdCharacteristicNatural("A"). The structure variant must be assignable to
                // TdCharacteristicNatural for this to compile.
                return !isStructure ? new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural(keyValue) : new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNaturalStructure(keyValue);
            }
            // Callers must handle null, since an empty element produces no characteristic.
            return null;
        }

        /// <summary>
        /// Untyped override of the base deserialize that forwards both arguments unchanged to
        /// deserializeCharacteristic, so callers holding the base type get the same result as
        /// object.
        /// </summary>
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object deserialize(dramevel.ip.bi.@base.service.xml.IDomReader domReader, java.util.Map keyToOperation)
        {
            return this.deserializeCharacteristic(domReader, keyToOperation);
        }

        /// <summary>
        /// Has an empty body; calling it only forces the static constructor above to run if it has
        /// not run yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ensureInitialized()
        {
        }
    }
}

namespace dramevel.ip.bi.bics.poly.provider.qv.axis
{
    /// <summary>
    /// Concrete axis that fixes AbstractMokuAxis to MokuQueryView and not-blended info objects, and
    /// adds no behaviour of its own.
    /// </summary>
    [Signature("Lcom/sap/ip/bi/bics/poly/provider/qv/axis/AbstractMokuAxis<Lcom/sap/ip/bi/bics/poly/prov" +
        "ider/qv/MokuQueryView;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/IMokuInfoObjectN" +
        "otBlended;>;")]
    public class MokuAxis : dramevel.ip.bi.bics.poly.provider.qv.axis.AbstractMokuAxis
    {
        /// <summary>
        /// Forwards the query view and axis name to AbstractMokuAxis unchanged.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            159, 152, 104
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MokuAxis(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView queryView, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisName) : base(queryView, axisName)
        {
        }
    }
}

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
    /// <summary>
    /// Operation that reads a model's metadata. It overrides the request hooks of
    /// AbstractSacOperation and turns the fetched response into an ISacModelDetail.
    /// </summary>
    public class SacModelOperationGetMetadata : dramevel.ip.bi.bics.poly.boc.sac.impl.operation.AbstractSacOperation
    {
        /// <summary>
        /// Returned by getPurpose as this operation's purpose label.
        /// </summary>
        private const string PURPOSE = "SAC_MODEL_GET_METADATA";

        /// <summary>
        /// The connection and model name go to the base, and later calls read them back as
        /// this.http and this.model when building the URL.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            159, 157, 104
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SacModelOperationGetMetadata(dramevel.ip.bi.bics.poly.boc.sac.impl.conn.IHttpUrlModifier http, string model) : base(http, model)
        {
        }

        /// <summary>
        /// fetch comes from AbstractSacOperation, and its response is parsed directly, with no null
        /// check made here.
        /// </summary>
        [LineNumberTable(20)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelDetail execute()
        {
            return newModelMetadata(fetch());
        }

        /// <summary>
        /// The payload string is turned into a JSON object by SacConnectionJsonServiceFactory, and
        /// ModelDetail.newInstance builds the detail from that object. Override this to return a
        /// different detail type.
        /// </summary>
        [LineNumberTable(44)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelDetail newModelMetadata(dramevel.ip.bi.bics.http.api.IHttpResponse response)
        {
            return dramevel.ip.bi.bics.poly.boc.sac.impl.model.ModelDetail.newInstance(dramevel.ip.bi.bics.poly.boc.sac.impl.conn.SacConnectionJsonServiceFactory.newJsonObject(response.getPayload()));
        }

        /// <summary>
        /// Metadata is read with a plain GET request.
        /// </summary>
        [LineNumberTable(25)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override dramevel.ip.bi.bics.http.api.HttpMethod getMethod()
        {
            return dramevel.ip.bi.bics.http.api.HttpMethod.GET;
        }

        /// <summary>
        /// null means no request body, which fits a GET.
        /// </summary>
        protected internal override string makePayload()
        {
            return null;
        }

        /// <summary>
        /// The path is a slash, then the model name passed through encode twice, so the second call
        /// encodes the output of the first, then whatever http.newUrlParameters returns for the "?"
        /// prefix.
        /// </summary>
        [LineNumberTable(35)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string makeUrl()
        {
            return new java.lang.StringBuilder("/").append(this.encode(this.encode(this.model))).append(this.http.newUrlParameters("?")).ToString();
        }

        /// <summary>
        /// Untyped form of execute, reached through the base type's object-returning member. It
        /// runs the same request and returns the same detail.
        /// </summary>
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [NameSig("execute", "()Ljava.lang.Object;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object __nd6a42f9bd5d97a2945157804()
        {
            return this.execute();
        }

        /// <summary>
        /// Gives the base the PURPOSE constant for this operation.
        /// </summary>
        protected internal override string getPurpose()
        {
            return dramevel.ip.bi.bics.poly.boc.sac.impl.operation.SacModelOperationGetMetadata.PURPOSE;
        }
    }
}

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.structure
{
    [Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/measure/structure/AbstractMokuMeasureStructu" +
        "re<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Lcom/sap/ip/bi/bics/poly/provi" +
        "der/obj/measure/IMokuMeasure;>;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/drilla" +
        "ble/IMokuDrillableWithHierarchy;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/structu" +
        "re/IMokuMeasureStructureNotBlended;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/o" +
        "ptional/IProviderHierarchySupport;")]
    [Implements(new string[]{"dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy"
        , "dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructureNotBl" +
        "ended", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarch" +
        "ySupport"})]
    public partial class MokuMeasureStructureWithHierarchy : dramevel.ip.bi.bics.poly.provider.obj.measure.structure.AbstractMokuMeasureStructure,
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy,
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport,
        dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport,
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvNodeType,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject,
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject,
        dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject,
        dramevel.ip.bi.@base.application.@base.IObject,
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType,
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport,
        dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport,
        dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability,
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable,
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject,
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport,
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport,
        dramevel.ip.bi.@base.service.session.ISessionBoundObject,
        dramevel.ip.bi.@base.@event.IEventListener,
        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject,
        dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer,
        dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable,
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable,
        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic,
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic,
        dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic,
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport,
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport,
        dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport,
        dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructureNotBlended,
        dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure,
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructure,
        dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdStructure,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport,
        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureLimitedCapacity,
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObjectNotBlended
    {
        // Set once in the constructor. Every hierarchy getter, setter and flag on this class is
        // answered by this manager, so hierarchy state lives here, not in the measure structure.
        private dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchyManager hierarchyManager;

        // Runs the base type's fon() once, before this class's members are first used.
        [HideFromJava]
        static MokuMeasureStructureWithHierarchy() { dramevel.ip.bi.bics.poly.provider.obj.measure.structure.AbstractMokuMeasureStructure.fon(); }

        // Has an empty body; calling it only forces the static constructor to run if it has not
        // run yet.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ensureInitialized()
        {
        }

        // Hands everything except the hierarchy arguments to the base and then builds the
        // hierarchy manager. The manager is bound to the object returned by
        // qv.getMeasureStructure(), cast to this class, not to the instance under construction, so
        // that cast throws if the query view returns a different structure type.
        [LineNumberTable(new byte[]
        {
            159, 136, 99, 117, 123
        })]
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Ljava/lang/String;Ljava/util/List" +
            "<+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;Lcom/sap/ip/bi/bics/" +
            "poly/provider/obj/measure/calculation/IMokuCalculationFactory;Ljava/util/List<Lco" +
            "m/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Ljava/u" +
            "til/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>" +
            ";Lcom/sap/ip/bi/bics/poly/provider/type/MokuPresentationType;Lcom/sap/ip/bi/bics/pol" +
            "y/api/query/infoObject/hierarchy/IPolyHierarchy;Ljava/util/List<+Lcom/sap/ip/bi/" +
            "bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;>;ZLcom/sap/ip/bi/bics/poly" +
            "/api/util/PolyAxis;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MokuMeasureStructureWithHierarchy(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv, string id, java.util.List members, dramevel.ip.bi.bics.poly.provider.obj.measure.calculation.IMokuCalculationFactory calculationFactory, java.util.List presentations, java.util.List resultSetPresentations, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentationType, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy defaultHierarchy, java.util.List hierarchies, bool isMandatoryHierarchy, dramevel.ip.bi.bics.poly.api.util.PolyAxis defaultAxis) : base(qv, id, members, calculationFactory, presentations, resultSetPresentations, defaultTextPresentationType, defaultAxis)
        {
            bool isMandatory = isMandatoryHierarchy;
            this.hierarchyManager = new dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyManagementForDrillables((dramevel.ip.bi.bics.poly.provider.obj.measure.structure.MokuMeasureStructureWithHierarchy)qv.getMeasureStructure(), hierarchies, defaultHierarchy, isMandatory);
        }

        // Returns the manager's hierarchy only when it exists and reports isActive. For example,
        // an assigned but inactive hierarchy yields null here, while getHierarchy still returns
        // it.
        [LineNumberTable(new byte[]
        {
            1, 103, 113, 130
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchyIfActive()
        {
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy activeHierarchy = this.getHierarchy();
            if (activeHierarchy != null)
            {
                if (activeHierarchy.isActive())
                {
                    return activeHierarchy;
                }
            }
            return null;
        }

        // Answers from the manager, which received isMandatoryHierarchy at construction.
        [LineNumberTable(31)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isActiveHierarchyMandatory()
        {
            return this.hierarchyManager.isActiveHierarchyMandatory();
        }

        // Single source for the current hierarchy, which getHierarchyIfActive and
        // getProviderHierarchy both build on.
        [LineNumberTable(46)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy()
        {
            return this.hierarchyManager.getHierarchy();
        }

        // Due date as stored in the manager, which setHierarchyDueDate changes.
        [LineNumberTable(60)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.Date getHierarchyDueDate()
        {
            return this.hierarchyManager.getHierarchyDueDate();
        }

        // Metadata lookup by name alone, answered by the manager from the hierarchies passed to
        // the constructor.
        [LineNumberTable(70)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getMdHierarchy(string name)
        {
            return this.hierarchyManager.getMdHierarchy(name);
        }

        // Lookup that also takes version and due date; the three-argument interface members route
        // here.
        [LineNumberTable(75)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getMdHierarchy(string name, string version, java.util.Date dueDate)
        {
            return this.hierarchyManager.getMdHierarchy(name, version, dueDate);
        }

        // Full hierarchy list as kept by the manager.
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProv" +
            "iderMdHierarchy;>;")]
        [LineNumberTable(80)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List getMdHierarchies()
        {
            return this.hierarchyManager.getMdHierarchies();
        }

        // Node-type answer taken from the manager, which serves IMokuNodeType and the provider
        // node-type interfaces.
        [LineNumberTable(85)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isTechnicalNodeType()
        {
            return this.hierarchyManager.isTechnicalNodeType();
        }

        // Changes only the manager's state. Later getHierarchyDueDate calls return the new value.
        [LineNumberTable(new byte[]
        {
            15, 108
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setHierarchyDueDate(java.util.Date dueDate)
        {
            this.hierarchyManager.setHierarchyDueDate(dueDate);
        }

        // Reports whether a hierarchy is assigned, which is a separate manager query from whether
        // one is active.
        [LineNumberTable(36)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isHierarchyAssigned()
        {
            return this.hierarchyManager.isHierarchyAssigned();
        }

        // The base's hasHierarchy is answered by isHierarchyActive, not isHierarchyAssigned, so an
        // assigned but inactive hierarchy counts as none here.
        [LineNumberTable(90)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool hasHierarchy()
        {
            return this.hierarchyManager.isHierarchyActive();
        }

        // Replaces the manager's current hierarchy, and getHierarchy and the activity checks
        // follow from the manager afterwards.
        [LineNumberTable(new byte[]
        {
            159, 183, 108
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setHierarchy(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy hierarchy)
        {
            this.hierarchyManager.setHierarchy(hierarchy);
        }

        // Narrows the base query view to MokuQueryView with a cast, which throws if the base holds
        // another query view type.
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView getQueryView()
        {
            return (dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView)base.getQueryView();
        }

        // Provider-typed form of getHierarchy, used by the explicit IProviderHierarchySupport and
        // IProviderNodeType members.
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderH" +
            "ierarchy;")]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy getProviderHierarchy()
        {
            return this.getHierarchy();
        }

        // Provider-typed form of the three-argument metadata lookup, used by the explicit
        // IProviderMdHierarchySupport member.
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getMdHierarchy", "(Ljava.lang.String;Ljava.lang.String;Ljava.util.Date;)Ldramevel.ip.bi.bics.dataacce" +
            "ss.provider.metadata.optional.IProviderMdHierarchy;")]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy getProviderMdHierarchy(string name, string version, java.util.Date dueDate)
        {
            return this.getMdHierarchy(name, version, dueDate);
        }

        // Provider-typed form of the one-argument metadata lookup, used by the explicit
        // IProviderMdHierarchySupport member.
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getMdHierarchy", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.metadata.optional" +
            ".IProviderMdHierarchy;")]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy getProviderMdHierarchy(string name)
        {
            return this.getMdHierarchy(name);
        }

        // Both hierarchy-support interfaces and the node-type interface end in
        // getProviderHierarchy, so they all see the manager's current hierarchy.
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport.getHierarchy() { return getProviderHierarchy(); }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport.getMdHierarchy(string name) { return getProviderMdHierarchy(name); }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport.getMdHierarchy(string name, string version, java.util.Date dueDate) { return getProviderMdHierarchy(name, version, dueDate); }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType.getHierarchy() { return getProviderHierarchy(); }

        // This and the members below route member access, cached member lookup, formula creation
        // and restriction creation to the hashed-name methods they call. Interface callers
        // therefore reach the same code as direct calls to those methods.
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.getMember(string name) { return __n839df2e714f61d88f0e438f7(name); }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList() { return __n483697d0bc6e995ff2bb84d9(); }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport.getCachedMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) { return __n6354441e874d2fee7a56a6f7(name, presentation); }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormula dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport.createFormula() { return __n4138e7ca844d89ed4d069fa3(); }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport.createRestriction() { return __ne3457040d34d54118feb0fad(); }
    }
}
