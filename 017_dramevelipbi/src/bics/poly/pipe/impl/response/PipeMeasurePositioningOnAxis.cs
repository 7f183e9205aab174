/*
 * Records where measures sit on one axis: the axis, an index on that axis, a map from each measure
 * to its index within the structure, and the list of measures. All four values come from the
 * constructor and are returned as given. The map and list are kept by reference, so later changes
 * the caller makes to them show through the getters.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.pipe.api.response;
using ikvm.runtime;
using IKVM.Attributes;
using java;
using java.util;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response
{
    /// <summary> INTERNAL
    /// <p/>
    /// Holds information on the position of a measure on a given hierarchical axis.
    /// </summary>
    [Implements(new string[] 
{
    "dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositionOnAxis"
}
)]
    public class PipeMeasurePositioningOnAxis : java.lang.Object, IPipeMeasurePositionOnAxis
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private PolyAxis axis;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int indexOnAxis;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;Ljava/lang/Integer;>;")]
        private Map indexOfMeasureInStructure;
        [Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private List measures;

        [Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;ILjava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;Ljava/lang/Integer;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>;)V")]
        [LineNumberTable(new byte[] { 159, 162, 104, 103, 103, 103, 104 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PipeMeasurePositioningOnAxis(PolyAxis measureAxis, int indexOnAxis, Map indexOfMeasureInStructure, List measures)
          : base()
        {
            // No argument is checked. Nulls are stored and only surface when a getter uses them;
            // for example, a null map makes getIndexOfMeasureInStructure throw.
            this.axis = measureAxis;
            this.indexOnAxis = indexOnAxis;
            this.indexOfMeasureInStructure = indexOfMeasureInStructure;
            this.measures = measures;
        }

        /// <summary> {@inheritDoc}
        /// @see dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositioning#getAxis()
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual PolyAxis getAxis()
        {
            return this.axis;
        }

        /// <summary> {@inheritDoc}
        /// @see dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositioning#getIndexOnAxis()
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getIndexOnAxis()
        {
            return this.indexOnAxis;
        }

        /// <summary> {@inheritDoc}
        /// @see dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositionOnAxis#getIndexOfMeasureInStructure(dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure)
        /// </summary>
        [LineNumberTable(39)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getIndexOfMeasureInStructure(IPolyMeasure measure)
        {
            // The lookup uses the measure's equals and hashCode, and the Integer found is unboxed.
            // With a map of {m1 to 0, m2 to 1}, m2 yields 1. A measure missing from the map gives
            // null, and the unboxing then throws.
            return ((java.lang.Integer)this.indexOfMeasureInStructure.@get((object)measure)).intValue();
        }

        /// <summary> {@inheritDoc}
        /// @see dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositionOnAxis#getMeasures()
        /// </summary>
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getMeasures()
        {
            // Returns the stored list itself, so changing it also changes what this object
            // reports.
            return this.measures;
        }
    }
}
