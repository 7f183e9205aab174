/*
 * Chooses how measure values are located for a result set request. newInstance reads the request
 * layout and numbers its measures by list position. It then searches each axis's drillables for a
 * measure structure, and returns an on-axis positioning, a single background filter or the shared
 * PipeMeasurePositioningStammDaten instance. The type is a one-constant enum; its static
 * constructor creates the constant and the values array before INSTANCE, values or valueOf are
 * used.
 */
using System;

using java.util;

using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.pipe.api.response;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response {
    public sealed class PipeMeasurePositioningFactory : java.lang.Enum {
        internal static PipeMeasurePositioningFactory instance;
        private static PipeMeasurePositioningFactory[] valuesArray;

        private PipeMeasurePositioningFactory(string name, int ordinal) : base(name, ordinal) {
        }

        public static PipeMeasurePositioningFactory INSTANCE {
            get { return instance; }
        }

        static PipeMeasurePositioningFactory() {
            instance = new PipeMeasurePositioningFactory("INSTANCE", 0);
            valuesArray = new PipeMeasurePositioningFactory[] {
                        INSTANCE
                    };
        }

        public static IPipeMeasurePositioning newInstance(IPolyResultSetRequest polyRequest, IPolyMeasureFactory measureFactory) {
            IPolyLayoutSection layout = polyRequest.getLayout();
            List measures = layout.getMeasures();
            // Keys are the measures as resolved through the factory, and values are their
            // zero-based positions in the layout list; for a layout [A, B, C] this gives A→0, B→1,
            // C→2. If two entries resolve to the same measure, the later position overwrites the
            // earlier one.
            HashMap mapping = new HashMap(measures.size());
            int pos = 0;

            for (Iterator iterator = measures.iterator(); iterator.hasNext(); ) {
                IPolyMeasure measureRef = (IPolyMeasure) iterator.next();
                ((Map) mapping).put(measureFactory.getMeasure(measureRef), java.lang.Integer.valueOf(pos++));
            }

            PolyAxis measureStructureAxis = null;
            int measureStructurePosInAxis = -1;
            // The break leaves only the inner loop, so the scan continues through later axes:
            // within one axis the first measure structure is kept, but one found on a later axis
            // replaces it.
            foreach (PolyAxis axis in PolyAxis.values()) {
                List drillables = layout.getDrillables(axis);
                for (int posInAxis = 0; posInAxis < drillables.size(); posInAxis++) {
                    IPolyDrillable drillable = (IPolyDrillable) drillables.get(posInAxis);
                    if (drillable is IPolyMeasureStructure) {
                        measureStructureAxis = axis;
                        measureStructurePosInAxis = posInAxis;
                        break;
                    }
                }
            }
            if (measureStructureAxis != null) {
                return new PipeMeasurePositioningOnAxis(measureStructureAxis, measureStructurePosInAxis, mapping, measures);
            } else {
                // Without a measure structure only the first layout measure is used, looked up
                // again by its id; an empty measure list yields the shared singleton.
                return !measures.isEmpty() 
                    ? (IPipeMeasurePositioning) new PipeMeasurePositioningSingleBackgroundFilter(measureFactory.getMeasure(((IPolyMeasure) measures.get(0)).getId()))
                    : (IPipeMeasurePositioning) PipeMeasurePositioningStammDaten.INSTANCE;
            }
        }

        public static PipeMeasurePositioningFactory[] values() {
            // Returns a copy, so callers cannot change the internal constant array.
            PipeMeasurePositioningFactory[] result = new PipeMeasurePositioningFactory[valuesArray.Length];
            Array.Copy(valuesArray, result, valuesArray.Length);
            return result;
        }

        public static PipeMeasurePositioningFactory valueOf(string s) {
            return (PipeMeasurePositioningFactory) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PipeMeasurePositioningFactory).TypeHandle), s);
        }

        [Serializable]
        public enum __Enum {
            INSTANCE
        }
    }
}
