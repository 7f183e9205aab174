using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.unit
{
    /// <summary>
    /// Unit definition of type NONE with no units, shared for measures that carry no unit.
    /// </summary>
    public class MokuUnitDefinitionDefault : MokuUnitDefinitionSimple
    {
        private static MokuUnitDefinitionDefault instance = null;

        /// <summary>
        /// get the single instance of MokuUnitDefinitionDefault
        /// </summary>
        /// <returns> the single instance of MokuUnitDefinitionDefault </returns>
        public static MokuUnitDefinitionDefault getInstance()
        {
            // Lazy creation without locking; concurrent first calls may each build an instance
            // before one is kept.
            if (instance == null)
            {
                instance = new MokuUnitDefinitionDefault();
            }
            return instance;
        }

        /// <summary>
        /// Instance of MokuUnitDefinitionDefault with empty units.
        /// 
        /// </summary>
        private MokuUnitDefinitionDefault()
            : base(PolyUnitType.NONE, null, null, false)
        {
        }
    }
}
