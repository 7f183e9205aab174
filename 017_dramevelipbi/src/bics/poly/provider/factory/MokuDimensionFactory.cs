/*
 * Builds dimensions and presentations for a single MokuQueryView that is given to the constructor.
 * newDimension converts the API value, semantic and presentation types with their of methods,
 * wraps the three read-mode arguments in a MokuAccessModeManager and constructs the MokuDimension.
 * It then registers each attribute with the query view under that dimension. Presentations come
 * from an ancillary factory built on the same view. A call through
 * IPolyDimensionFactory.newDimension passes through __nadc28dfce5cc0fa54c399eb0 and then to the
 * typed newDimension, so every route ends in the same construction and registration.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.poly.provider.factory
{

    [Implements(new string[] {"dramevel.ip.bi.bics.poly.api.factory.IPolyDimensionFactory"})]
    [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyDimensionFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/MokuAttribute;>;")]
    public partial class MokuDimensionFactory : java.lang.Object, dramevel.ip.bi.bics.poly.api.factory.IPolyDimensionFactory
    {
        // The query view is shared: each new dimension receives it, and it receives one
        // addAttribute call per attribute. Only the constructor sets this field.
        private dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv;

        // Built from the same view as the dimensions, so presentations and dimensions made here
        // belong to one query view.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuInfoObjectAncillaryFactory ancillaryFactory;

        // Returns a new MokuDimension on every call. Nothing is cached, so calling it twice with
        // the same id produces two dimensions and registers their attributes twice.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159, 132, 166, 99, 99, 100, 109, 127, 24, 124,
            47, 169
        })]
        [Signature("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/api/types/PolySemanticValueType;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/MokuAttribute;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;ZLcom/sap/ip/bi/bics/poly/api/util/PolyAxis;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSelectionCapability;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;>;ZLcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;>;)Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;")]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.MokuDimension newDimension(string id, string text, dramevel.ip.bi.bics.poly.api.types.PolyValueType memberValueType, dramevel.ip.bi.bics.poly.api.types.PolySemanticValueType semanticType, java.util.List attributes, java.util.List polyPresentations, java.util.List polyResultSetPresentations, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType defaultTextPresentationType, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy defaultHierarchy, java.util.List hierarchies, java.util.List polyHierarchiesPresentations, bool isHierarchyMandatory, dramevel.ip.bi.bics.poly.api.util.PolyAxis defaultAxis, java.util.List capabilities, java.util.List visibleAggregations, bool isConditionalAggregationVisibility, dramevel.ip.bi.bics.poly.api.types.PolyReadMode memberAccessReadMode, dramevel.ip.bi.bics.poly.api.types.PolyReadMode resultSetReadMode, java.util.List supportedReadModes)
        {
            // Turns each flag into 1 or 0 and later back with == 1, so the value reaches the
            // constructor unchanged: true gives 1, and 1 == 1 gives true.
            System.IComparable comparable = ((isHierarchyMandatory) ? 1 : 0);
            System.IComparable comparable2 = ((isConditionalAggregationVisibility) ? 1 : 0);
            // These locals only give the presentation lists new names; the same list references
            // are passed on without copying.
            java.util.List visibleProperties = polyPresentations;
            java.util.List hierarchyVisibleProperties = polyHierarchiesPresentations;
            java.util.List visibleResultSetProperties = polyResultSetPresentations;
            // The access mode manager receives both read modes and the supported-mode list as
            // given, with no check here that the two modes appear in that list.
            dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeManager accessModeManager = new dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeManager(memberAccessReadMode, resultSetReadMode, supportedReadModes);
            // The attributes list goes into the constructor as well as into the loop below, so the
            // dimension and the query view both refer to the same attributes.
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.MokuDimension mokuDimension = new dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.MokuDimension(qv, id, text, dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of(memberValueType), dramevel.ip.bi.bics.poly.provider.type.MokuSemanticType.of(semanticType), visibleProperties, visibleResultSetProperties, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.of(defaultTextPresentationType), attributes, defaultHierarchy, hierarchies, hierarchyVisibleProperties, (int) comparable == 1, defaultAxis, capabilities, visibleAggregations, (int) comparable2 == 1, accessModeManager);
            // The attribute list must not be null. If it is empty, the dimension is returned
            // without any addAttribute call.
            java.util.Iterator iterator
                = attributes.iterator();
            while (iterator.hasNext())
            {
                // Each element must be a MokuAttribute, because the cast throws
                // InvalidCastException for any other type and stops the loop after earlier
                // attributes have already been registered.
                dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.MokuAttribute mokuAttribute
                    = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.MokuAttribute) iterator.next();
                // Registration comes after construction so the view is handed the finished
                // dimension. Attributes are added in list order, one call each, duplicates
                // included.
                qv.addAttribute(mokuDimension, mokuAttribute);
            }
            return mokuDimension;
        }
        // The view is stored first, and the ancillary factory is then built from that same
        // reference.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 173, 104, 103, 108})]
        public MokuDimensionFactory(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView
            qv)
        {
            this.qv = qv;
            ancillaryFactory = new dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuInfoObjectAncillaryFactory(qv);
        }

        // Presentation creation is handed wholly to the ancillary factory, with the id and type
        // passed through unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(38)]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation newPresentation(string id, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType type)
        => ancillaryFactory.newPresentation(id, type);

        // Converts the two flags to 1 or 0 and back, then calls the virtual newDimension. The
        // (object) cast on l1 changes nothing at runtime. The returned value is the MokuDimension,
        // typed as IPolyDimension.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("newDimension", "(Ljava.lang.String;Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolyValueType;Ldramevel.ip.bi.bics.poly.api.types.PolySemanticValueType;Ljava.util.List;Ljava.util.List;Ljava.util.List;Ldramevel.ip.bi.bics.poly.api.types.PolyPresentationType;Ldramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy;Ljava.util.List;Ljava.util.List;ZLdramevel.ip.bi.bics.poly.api.util.PolyAxis;Ljava.util.List;Ljava.util.List;ZLdramevel.ip.bi.bics.poly.api.types.PolyReadMode;Ldramevel.ip.bi.bics.poly.api.types.PolyReadMode;Ljava.util.List;)Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension __nadc28dfce5cc0fa54c399eb0(string s1, string s2, dramevel.ip.bi.bics.poly.api.types.PolyValueType pvt, dramevel.ip.bi.bics.poly.api.types.PolySemanticValueType psvt, java.util.List l1, java.util.List l2, java.util.List l3, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType ppt, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy iph, java.util.List l4, java.util.List l5, bool b1, dramevel.ip.bi.bics.poly.api.util.PolyAxis pa, java.util.List l6, java.util.List l7, bool b2, dramevel.ip.bi.bics.poly.api.types.PolyReadMode prm1, dramevel.ip.bi.bics.poly.api.types.PolyReadMode prm2, java.util.List l8)
        {
            int comparable = b1 ? 1 : 0;
            int comparable2 = b2 ? 1 : 0;
            return newDimension(s1, s2, pvt, psvt, (java.util.List) (object) l1, l2, l3, ppt, iph, l4, l5, comparable == 1, pa, l6, l7, comparable2 == 1, prm1, prm2, l8);
        }

        // This is the route taken by callers that use the factory interface. It forwards every
        // argument in the same order, so a subclass override of newDimension also applies to these
        // calls.
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dramevel.ip.bi.bics.poly.api.factory.IPolyDimensionFactory.newDimension(string id, string text, dramevel.ip.bi.bics.poly.api.types.PolyValueType memberValueType, dramevel.ip.bi.bics.poly.api.types.PolySemanticValueType semanticType, java.util.List attributes, java.util.List polyPresentations, java.util.List polyResultSetPresentations, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType defaultTextPresentationType, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy defaultHierarchy, java.util.List hierarchies, java.util.List polyHierarchiesPresentations, bool isHierarchyMandatory, dramevel.ip.bi.bics.poly.api.util.PolyAxis defaultAxis, java.util.List capabilities, java.util.List visibleAggregations, bool isConditionalAggregationVisibility, dramevel.ip.bi.bics.poly.api.types.PolyReadMode memberAccessReadMode, dramevel.ip.bi.bics.poly.api.types.PolyReadMode resultSetReadMode, java.util.List supportedReadModes)
        {
            return __nadc28dfce5cc0fa54c399eb0(id, text, memberValueType, semanticType, attributes, polyPresentations, polyResultSetPresentations, defaultTextPresentationType, defaultHierarchy, hierarchies, polyHierarchiesPresentations, isHierarchyMandatory, defaultAxis, capabilities, visibleAggregations, isConditionalAggregationVisibility, memberAccessReadMode, resultSetReadMode, supportedReadModes);
        }
    }
}
