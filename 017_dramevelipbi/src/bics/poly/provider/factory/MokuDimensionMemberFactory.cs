/*
 * Creates dimension members, hierarchy nodes, folded members and result members, and passes
 * measure lookups on to a separate measure factory. Each public entry point first turns raw
 * strings into a member value with the inherited newMemberValue or newMemberValueExtended. It then
 * hands that value to one of two private builders: one for flat members, and one for hierarchy
 * nodes that also links each new node into its parent's child list. The presentation getters
 * choose between a dimension's text and key presentations. The overloads taking API-level types
 * cast them to the provider-level types and forward to the typed methods, so calls through the
 * interface reach the same logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.provider.factory
{
    using java;
    using IKVM.Attributes;

    /// <summary>
    /// Implements the dimensions member-factory interface on top of the member-value factory base.
    /// It declares no fields besides the two factories fixed at construction, so the only change it
    /// makes to other objects is appending new nodes to parent child lists.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForDimensions" })]
    [Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>Lcom/sap/ip/bi/bics/poly/provider/factory/AbstractMokuMemberValueFactory;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMemberFactoryForDimensions<TDimensionT;Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;>;")]
    public class MokuDimensionMemberFactory : AbstractMokuMemberValueFactory, dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForDimensions
    {
        // Builds one hierarchy node from a finished member value and, when a suitable parent is
        // given, appends it to that parent's children. The hierarchy must be an IMokuHierarchy or
        // the cast throws InvalidCastException; a null hierarchy casts to null and then fails at
        // getLevel with a NullReferenceException.
        [LineNumberTable(new byte[] { 159, 129, 99, 104, 98, 108, 136, 105, 99, 113, 102, 142 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/obj/member/value/IMokuMemberValue;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;ZII)Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;")]
        private dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember newNode(dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue, string internalId, global::java.util.List polyAttributeMembers, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy hierarchy, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember parentMember, bool isLeaf, int levelNumber, int displayLevel)
        {
            // The flag becomes an int and is compared back to zero when passed on, so the node
            // receives exactly the leaf value given in isLeaf.
            int leaf = isLeaf ? 1 : 0;
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy mokuHierarchy = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)hierarchy;
            dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.MokuDimensionMemberNode parent = (dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.MokuDimensionMemberNode)null;
            // Only a MokuDimensionMemberNode can act as a parent here. Any other drillable member,
            // or null, leaves parent null, so the node is created as a root and no child list is
            // touched.
            if (parentMember is dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.MokuDimensionMemberNode)
                parent = (dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.MokuDimensionMemberNode)parentMember;
            // levelNumber selects the hierarchy's level object, while displayLevel is passed on
            // separately, so a node's display depth can differ from its level number, for example
            // level 1 shown at display level 3.
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel mokuLevel = mokuHierarchy.getLevel(levelNumber);
            global::java.util.List attributeMembers = polyAttributeMembers;
            dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode dimensionMemberNode = dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.MokuDimensionMemberNode.newInstance(mokuHierarchy, memberValue, internalId, attributeMembers, parent, mokuLevel, displayLevel, leaf != 0);
            // Appending happens after newInstance, so the parent only ever receives a fully built
            // node. There is no check for an existing child with the same key, so two calls with
            // equal arguments give the parent two children.
            if (parent != null)
                parent.getChildren().@add((object)dimensionMemberNode);
            return dimensionMemberNode;
        }

        // Creates a flat member from a member value, an attribute list and a dimension. Unlike the
        // node builder it carries no parent, level or leaf data and is linked into nothing.
        [LineNumberTable(new byte[] { 30, 98 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(TDimensionT;Lcom/sap/ip/bi/bics/poly/provider/obj/member/value/IMokuMemberValue;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;")]
        private dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember newMember(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue, global::java.util.List polyAttributeMembers)
        {
            global::java.util.List attributeMembers = polyAttributeMembers;
            return dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionMember.newInstance(memberValue, attributeMembers, dimension);
        }

        // Returns the dimension's DISPLAY_KEY presentation exactly as the dimension supplies it. A
        // null result is passed on unchanged, and a null dimension throws NullReferenceException.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)123)]
        [Signature("(TDimensionT;)Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;")]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation getKeyPresentation(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension)
        {
            return dimension.getMokuPresentation(dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.DISPLAY_KEY);
        }

        // Prefers the TEXT presentation and falls back to the key presentation when TEXT is
        // missing, so a dimension without text still shows its key. If both are null the method
        // returns null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 78, 108 })]
        [Signature("(TDimensionT;)Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;")]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation getTextPresentation(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension)
        {
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation presentation = dimension.getMokuPresentation(dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.TEXT);
            object chosen = presentation != null ? (object)presentation : (object)this.getKeyPresentation(dimension);
            dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation polyPresentation = chosen as dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation;
            // The chosen object must also be an IPolyPresentation. A non-null value that is not
            // one raises IncompatibleClassChangeError instead of being returned as null, while a
            // null value passes straight through.
            if (polyPresentation == null && chosen != null)
                throw new global::java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation");
            return polyPresentation;
        }

        // Delegates to the measure factory given at construction; this class adds nothing to the
        // lookup.
        [LineNumberTable((ushort)106)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember getArtificialResultMeasure()
        {
            return this.measureFactory.getArtificialResultMeasure();
        }

        // Combines a dimension and a member count into a folded member. The dimension must be an
        // IMokuDimension or the cast throws InvalidCastException, and memberCount is passed on
        // here without any range check.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)96)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionMemberFolded newFoldedMember(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, int memberCount)
        {
            return new dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionMemberFolded((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)dimension, memberCount);
        }

        // Seven-string overload. It builds an extended member value with short, medium and long
        // texts plus the non-compound key forms, then creates the flat member through the private
        // builder.
        [LineNumberTable(new byte[] { 25, 115 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(TDimensionT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;")]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember newMember(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, string key, string displayKey, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound, global::java.util.List polyAttributeMembers)
        {
            dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue = this.newMemberValueExtended(key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound);
            return this.newMember(dimension, memberValue, polyAttributeMembers);
        }

        // Three-string overload. A single text goes into the base newMemberValue; after that it
        // follows the same path as the seven-string overload.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 19, 107 })]
        [Signature("(TDimensionT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;")]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember newMember(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, string key, string displayKey, string text, global::java.util.List polyAttributeMembers)
        {
            dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue = this.newMemberValue(key, displayKey, text);
            return this.newMember(dimension, memberValue, polyAttributeMembers);
        }

        // Creates a result member bound to the dimension and the aggregation type. As with folded
        // members, the dimension is cast to IMokuDimension, and a dimension of another type throws
        // InvalidCastException.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)86)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember newResultMember(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType resultAggregationType)
        {
            return new dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)dimension, resultAggregationType);
        }

        // Looks up a measure by id in the measure factory; what an unknown id produces is decided
        // there.
        [LineNumberTable((ushort)101)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember getMeasureMember(string id)
        {
            return this.measureFactory.getMeasure(id);
        }

        // Returns an array of the given length with every slot null. Size 0 gives an empty array,
        // and a negative size throws OverflowException. Through the interface the array is seen as
        // IPolyDrillableMember[], but storing anything other than a MokuDimensionResultMember in
        // it throws ArrayTypeMismatchException.
        [LineNumberTable((ushort)91)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember[] newResultMemberArray(int size)
        {
            return new dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember[size];
        }

        // Seven-string node overload. It builds the extended member value and hands it, together
        // with internalId and the hierarchy, parent, leaf and level data, to the private node
        // builder.
        [LineNumberTable(new byte[] { 159, 130, 67, 115 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(TDimensionT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;ZII)Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;")]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember newNode(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, string key, string displayKey, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound, string internalId, global::java.util.List polyAttributeMembers, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy hierarchy, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember parent, bool isLeaf, int levelNumber, int displayLevel)
        {
            // Uses the same int round trip as the private builder, so the leaf value that reaches
            // it equals isLeaf.
            int leaf = isLeaf ? 1 : 0;
            dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue = this.newMemberValueExtended(key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound);
            return this.newNode(memberValue, internalId, polyAttributeMembers, hierarchy, parent, (bool)(leaf != 0), levelNumber, displayLevel);
        }

        // Three-string node overload. It takes one text through newMemberValue and otherwise
        // follows the seven-string node path.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 132, 131, 107 })]
        [Signature("(TDimensionT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;ZII)Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;")]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember newNode(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, string key, string displayKey, string text, string internalId, global::java.util.List polyAttributeMembers, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy hierarchy, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember parent, bool isLeaf, int levelNumber, int displayLevel)
        {
            int leaf = isLeaf ? 1 : 0;
            dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue = this.newMemberValue(key, displayKey, text);
            return this.newNode(memberValue, internalId, polyAttributeMembers, hierarchy, parent, (bool)(leaf != 0), levelNumber, displayLevel);
        }

        // Decides whether a measure can be used as it is or needs a wrapper that carries the
        // current hierarchy state.
        [LineNumberTable(new byte[] { 159, 115, 163, 107, 130, 103, 119, 130 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember getMeasureConsideringHierarchyState(dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember measure, bool isCollapsed, int displayLevel)
        {
            int collapsed = isCollapsed ? 1 : 0;
            // Measures that are not measure nodes carry no hierarchy state, so they are returned
            // untouched whatever isCollapsed says.
            if (!(measure is dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode))
                return measure;
            dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode mokuMeasureNode = (dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode)measure;
            // Only a leaf already at the requested display level is reused. For example, a leaf at
            // display level 2 asked for level 2 comes back as itself. The same leaf asked for
            // level 3, or any non-leaf even at a matching level, gets a new MokuMeasureNodeWrapped
            // with the collapsed flag and the requested level. Each such call builds a fresh
            // wrapper.
            if (mokuMeasureNode.isLeaf() && mokuMeasureNode.getDisplayLevel() == displayLevel)
                return measure;
            else
                return (dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember)new dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasureNodeWrapped(mokuMeasureNode, (bool)(collapsed != 0), displayLevel);
        }

        // Stores both factories. Neither is checked for null here, so a null measure factory only
        // shows up when a measure method is called.
        [LineNumberTable(new byte[] { 159, 177, 104, 103, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/factory/AbstractMokuMeasureFactory<*>;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyDimensionFactory<TDimensionT;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>;)V")]
        public MokuDimensionMemberFactory(AbstractMokuMeasureFactory measureFactory, dramevel.ip.bi.bics.poly.api.factory.IPolyDimensionFactory dimensionFactory)
        {
            this.measureFactory = measureFactory;
            this.dimensionFactory = dimensionFactory;
        }

        // Interface entry for folded members. It goes through newFoldedMemberBridge, so calls via
        // the interface and calls via the class both end in the same virtual newFoldedMember,
        // including any override in a subclass.
        [HideFromJava]
        dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForDimensions.newFoldedMember(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, int memberCount)
        {
            return this.newFoldedMemberBridge(dimension, memberCount);
        }

        // Interface entry for result members; it routes through newResultMemberBridge to the
        // virtual newResultMember.
        [HideFromJava]
        dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForDimensions.newResultMember(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType resultAggregationType)
        {
            return this.newResultMemberBridge(dimension, resultAggregationType);
        }

        // Interface entry for result arrays; it returns the MokuDimensionResultMember array from
        // newResultMemberArray under the interface's element type.
        [HideFromJava]
        dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember[] dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForDimensions.newResultMemberArray(int i)
        {
            return this.newResultMemberArrayBridge(i);
        }

        // Interface entry for measure lookup by id; it routes through getMeasureMemberBridge to
        // the measure factory.
        [HideFromJava]
        dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForDimensions.getMeasureMember(string s)
        {
            return this.getMeasureMemberBridge(s);
        }

        // Interface entry for the artificial result measure; it routes through
        // getArtificialResultMeasureBridge to the measure factory.
        [HideFromJava]
        dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForDimensions.getArtificialResultMeasure()
        {
            return this.getArtificialResultMeasureBridge();
        }
        // Source of the members returned by getMeasureMember and getArtificialResultMeasure; it is
        // assigned once, in the constructor.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Lcom/sap/ip/bi/bics/poly/provider/factory/AbstractMokuMeasureFactory<*>;")]
        private AbstractMokuMeasureFactory measureFactory;
        // Dimension factory supplied at construction and assigned once there.
        [Signature("Lcom/sap/ip/bi/bics/poly/api/factory/IPolyDimensionFactory<TDimensionT;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.api.factory.IPolyDimensionFactory dimensionFactory;
        // Overload taking the API dimension type. The cast to IMokuDimension makes the call bind
        // to the typed overload rather than to this method itself. A dimension of another type
        // throws InvalidCastException, and null is passed on.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation getKeyPresentation(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd)
        {
            return this.getKeyPresentation((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)ipd);
        }

        // Same cast-and-forward as the key overload, so the TEXT-then-key fallback also applies to
        // callers holding only an IPolyDimension.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable((ushort)1)]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation getTextPresentation(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd)
        {
            return this.getTextPresentation((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)ipd);
        }

        // Returns the artificial result measure under the API member type; it is the same object
        // the typed method returns.
        [NameSig("getArtificialResultMeasure", "()Ldramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable((ushort)1)]
        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getArtificialResultMeasureBridge()
        {
            return this.getArtificialResultMeasure();
        }

        // Forwards to the public newFoldedMember, which performs the IMokuDimension cast.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSig("newFoldedMember", "(Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;I)Ldramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember;")]
        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newFoldedMemberBridge(
          dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, int i)
        {
            return this.newFoldedMember(ipd, i);
        }

        // Casts the dimension and passes s1 to s7 in order as key, displayKey, shortText,
        // mediumText, longText, keyNotCompound and displayKeyNotCompound. Reordering the typed
        // overload's parameters requires changing this call too.
        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, string s1, string s2, string s3, string s4, string s5, string s6, string s7, global::java.util.List l)
        {
            return this.newMember((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)ipd, s1, s2, s3, s4, s5, s6, s7, l);
        }

        // Casts the dimension and passes s1 to s3 as key, displayKey and text.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, string s1, string s2, string s3, global::java.util.List l)
        {
            return this.newMember((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)ipd, s1, s2, s3, l);
        }

        // Forwards to the public newResultMember, which performs the IMokuDimension cast.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSig("newResultMember", "(Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;Ldramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType;)Ldramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember;")]
        [LineNumberTable((ushort)1)]
        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newResultMemberBridge(
          dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType prat)
        {
            return this.newResultMember(ipd, prat);
        }

        // Returns the measure looked up by id under the API member type.
        [LineNumberTable((ushort)1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSig("getMeasureMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember;")]
        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getMeasureMemberBridge(string s)
        {
            return this.getMeasureMember(s);
        }

        // Forwards the requested length; the same null-filled, OverflowException-on-negative
        // behaviour applies.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSig("newResultMemberArray", "(I)[Ldramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember;")]
        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember[] newResultMemberArrayBridge(int i)
        {
            return this.newResultMemberArray(i);
        }

        // Passes s1 to s8 as the seven value strings followed by internalId, and casts the parent
        // to IMokuDrillableMember. A null parent passes the cast and yields a root node, while a
        // parent of another type throws InvalidCastException before any node is built.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable((ushort)1)]
        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newNode(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, global::java.util.List l, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy iph, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember ipdm, bool b, int i1, int i2)
        {
            return this.newNode((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)ipd, s1, s2, s3, s4, s5, s6, s7, s8, l, iph, (dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember)ipdm, b, i1, i2);
        }

        // Passes s1 to s4 as key, displayKey, text and internalId, with the same dimension and
        // parent casts as the longer node overload.
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable((ushort)1)]
        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newNode(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, string s1, string s2, string s3, string s4, global::java.util.List l, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy iph, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember ipdm, bool b, int i1, int i2)
        {
            return this.newNode((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)ipd, s1, s2, s3, s4, l, iph, (dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember)ipdm, b, i1, i2);
        }

        // Casts the API member to IMokuDrillableMember before the hierarchy-state check. Null
        // passes the cast and comes back as null, because it is not a measure node.
        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getMeasureConsideringHierarchyState(dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember ipdm, bool b, int i)
        {
            return this.getMeasureConsideringHierarchyState((dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember)ipdm, b, i);
        }
    }
}
