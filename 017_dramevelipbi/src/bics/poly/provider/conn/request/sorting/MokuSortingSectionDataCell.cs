/*
 * Describes a sorting section on result data cells that is keyed by one measure. The measure is
 * added to the direction and dimension that AbstractMokuSortingSection keeps. Equality and the
 * hash code extend the base ones with the measure: two sections are equal only if the base
 * comparison passes and their measures match, and a null measure equals only another null.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using java;
using java.io;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.sorting {
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.request.resultSet.IPolySortingSectionDataCell" })]
    public class MokuSortingSectionDataCell : AbstractMokuSortingSection, IPolySortingSectionDataCell {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IPolyMeasure measure;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 155, 106, 103
        })]
        public MokuSortingSectionDataCell(IPolyMeasure measure, PolySortingDirection direction, IMokuDimension dimension) : base(direction, dimension) {
            this.measure = measure;
        }

        public virtual IPolyMeasure getMeasure() {
            return measure;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 167, 103, 127, 3
        })]
        public override int hashCode() {
            int hashCode = base.hashCode();
            // Uses the usual 31-multiplier mix. For example, a base hash of 7 and a measure hash
            // of 5 give 31*7+5 = 222, and a null measure adds 0.
            hashCode = 31 * hashCode + (measure != null ? measure.GetHashCode() : 0);
            return hashCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 174, 103, 130, 108, 130, 107, 130,
            103, 107, 107, 130, 118, 130
        })]
        public override bool equals(object obj) {
            if ((object) this == obj) {
                return true;
            }
            // The base comparison runs before the type check, so any check the base class makes is
            // applied first.
            if (!base.equals(obj)) {
                return false;
            }
            // The cast to MokuSortingSectionDataCell below needs this type check.
            if (!(obj is MokuSortingSectionDataCell)) {
                return false;
            }
            MokuSortingSectionDataCell other = (MokuSortingSectionDataCell) obj;
            if (measure == null) {
                if (other.measure != null) {
                    return false;
                }
            }
            else if (!measure.Equals(other.measure)) {
                return false;
            }
            return true;
        }

        [HideFromJava]
        IPolyDimension IPolySortingSection.getDimension() {
            return getDimension();
        }
    }
}
