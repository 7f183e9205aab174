/*
 * Builds measure structures for one query view. Each call creates a fresh calculation factory from
 * the stored measure capabilities. It then returns a plain MokuMeasureStructure when there is no
 * default hierarchy or the hierarchy list is empty, and a MokuMeasureStructureWithHierarchy
 * otherwise. The query view and the measures-and-capabilities object are set once in the
 * constructor and shared by every structure this factory creates. The interface method and the
 * bridge method both route to the typed newMeasureStructure, so all three entry points behave the
 * same.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;

using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.provider.obj.measure.calculation;
using dramevel.ip.bi.bics.poly.provider.obj.measure.structure;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.factory.additionalObjects
{
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMeasureStructureFactory" })]
    [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMeasureStructureFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/structure/IMokuMeasureStructureNotBlended;>;")]
    public partial class MokuMeasureStructureFactory : Object, IPolyMeasureStructureFactory
    {
        // Shared by every calculation factory and structure this instance creates.
        private dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv;

        // The measures passed on always come from the constructor's measures-and-capabilities
        // object, not from the arguments; the arguments only supply id, presentations, hierarchy
        // and axis.
        [LineNumberTable(new byte[] { 159, 134, 131, 98, 98, 124, 115, 159, 12 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;>;ZLcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)Lcom/sap/ip/bi/bics/poly/provider/obj/measure/structure/IMokuMeasureStructureNotBlended;")]
        public virtual IMokuMeasureStructureNotBlended newMeasureStructure(string id, List polyPresentations, List polyResultSetPresentations, PolyPresentationType defaultTextPresentationType, IPolyHierarchy defaultHierarchy, List hierarchies, bool isHierarchyMandatory, PolyAxis defaultAxis)
        {
            int hierarchyMandatory = isHierarchyMandatory ? 1 : 0;
            List polyPresentations1 = polyPresentations;
            List resultSetPresentations = polyResultSetPresentations;

            // A new calculation factory is made on each call, built from the same query view and
            // capabilities.
            IMokuCalculationFactory calculationFactory = MokuFactoryOfCalculationFactories.INSTANCE.newCalculationFactory(this.qv, measuresAndCapabilities.getMeasureCapabilities());

            // The hierarchy list is checked only when a default hierarchy is given. Example: a
            // default hierarchy with an empty list still takes the plain branch, and the hierarchy
            // is dropped.
            if (defaultHierarchy == null || hierarchies.isEmpty())
            {
                // In this branch the hierarchy arguments and isHierarchyMandatory are not passed
                // on.
                return new MokuMeasureStructure(this.qv, id, measuresAndCapabilities.getMeasures(), calculationFactory, polyPresentations1, resultSetPresentations, MokuPresentationType.of(defaultTextPresentationType), defaultAxis);
            }

            // Passes the default hierarchy, the full list and the mandatory flag, along with the
            // same measures, presentations and axis as the plain branch.
            return
              new MokuMeasureStructureWithHierarchy(this.qv, id,
                                                    measuresAndCapabilities.getMeasures(), calculationFactory,
                                                    polyPresentations1, resultSetPresentations, MokuPresentationType.of(defaultTextPresentationType),
                                                    defaultHierarchy, hierarchies, hierarchyMandatory != 0, defaultAxis);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="qv">
        ///   Query view
        /// </param>
        [LineNumberTable(new byte[] { 159, 169, 104, 103, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyMeasuresAndCapabilities<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;)V")]
        public MokuMeasureStructureFactory(MokuQueryView qv, IPolyMeasuresAndCapabilities measuresAndCapabilities)
        {
            // Both fields are stored as given and read on every newMeasureStructure call.
            this.qv = qv;
            
            this.measuresAndCapabilities = measuresAndCapabilities;
        }

        // Returns the same object as newMeasureStructure, typed as the general
        // IPolyMeasureStructure.
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic | Modifiers.Volatile)]
        [NameSig("newMeasureStructure", "(Ljava.lang.String;Ljava.util.List;Ljava.util.List;Ldramevel.ip.bi.bics.poly.api.types.PolyPresentationType;Ldramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy;Ljava.util.List;ZLdramevel.ip.bi.bics.poly.api.util.PolyAxis;)Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IPolyMeasureStructure bridgeNewMeasureStructure(string s, List l1, List l2, PolyPresentationType ppt, IPolyHierarchy iph, List l3, bool b, PolyAxis pa)
        {
            return this.newMeasureStructure(s, l1, l2, ppt, iph, l3, b, pa);
        }

        // Interface calls go through the bridge method and so reach the typed newMeasureStructure
        // with the arguments unchanged.
        [HideFromJava]
        IPolyMeasureStructure IPolyMeasureStructureFactory.newMeasureStructure(string id, List presentations, List resultSetPresentations, PolyPresentationType textPresentationType, IPolyHierarchy hierarchy, List hierarchyList, bool hierarchyMandatory, PolyAxis axis)
        {
            return this.bridgeNewMeasureStructure(id, presentations, resultSetPresentations, textPresentationType, hierarchy, hierarchyList, hierarchyMandatory, axis);
        }

        // Supplies the measures and capabilities for every structure built; it is set once and
        // never reassigned.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyMeasuresAndCapabilities<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        private IPolyMeasuresAndCapabilities measuresAndCapabilities;
    }
}
