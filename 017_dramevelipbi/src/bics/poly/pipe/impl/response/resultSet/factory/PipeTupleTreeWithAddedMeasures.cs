/*
 * Enriches a tuple tree by inserting the measures from one positioning object, given at
 * construction, as a structure at that object's axis and index. When the positioning has no axis,
 * enrich leaves the tree untouched.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory {
    public class PipeTupleTreeWithAddedMeasures : java.lang.Object, dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTreeEnrichment {
        private readonly dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositionOnAxis measurePositioning;

        public PipeTupleTreeWithAddedMeasures(dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositionOnAxis measurePositioning) {
            this.measurePositioning = measurePositioning;
        }

        /// <summary>
        /// A null axis is the only condition tested here. The index and measures are not looked at.
        /// </summary>
        internal virtual bool isStammDaten() {
            if (measurePositioning.getAxis() == null) {
                return true;
            }
            return false;
        }

        public virtual void enrich(dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTree tupleTree) {
            if (!isStammDaten()) {
                tupleTree.insertMeasureStructure(measurePositioning.getAxis(), measurePositioning.getIndexOnAxis(), measurePositioning.getMeasures());
            }
        }
    }
}
