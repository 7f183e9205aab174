/*
 * Pairs a level number with a dimension as an immutable drill path level. The same dimension also
 * serves as the level's characteristic, both through the typed getter and through the explicit
 * interface member.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.drillPath {
    public class MokuDrillPathLevel : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath.IProviderQvDrillPathLevel {
        private readonly int levelNumber;
        private readonly dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension;
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getDimension() {
            return dimension;
        }
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getCharacteristic() {
            return getDimension();
        }
        public MokuDrillPathLevel(int levelNumber, dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension) {
            this.levelNumber = levelNumber;
            this.dimension = dimension;
        }
        public virtual int getLevelNumber() {
            return levelNumber;
        }
        /// <summary>
        /// Explicit interface member: it returns the same dimension under the provider
        /// characteristic type, relying on IMokuDimension converting implicitly to
        /// IProviderCharacteristic.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath.IProviderQvDrillPathLevel.getCharacteristic() {
            return getCharacteristic();
        }
    }
}
