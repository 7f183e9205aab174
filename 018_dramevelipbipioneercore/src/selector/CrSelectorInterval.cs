using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.pioneer.core.selector
{
    /// <summary>
    /// Represents a restriction of a characteristic combined with an interval operator
    /// in the form of [cMin;cMax] or [lchar1;lchar2)[rchar;hchar].
    /// </summary>
    public class CrSelectorInterval : CrSelectorRange
    {
        /// <summary>
        /// Leaves both bounds to the base class; the operator still reads as Between through the
        /// override below.
        /// </summary>
        public CrSelectorInterval(ICrSelectorCharacteristic cCharacteristic)
            : base(cCharacteristic)
        { }

        public CrSelectorInterval(ICrSelectorCharacteristic lCharacteristic,
            ICrSelectorMemberBase mMember1,
            ICrSelectorMemberBase mMember2) :
            base(lCharacteristic, CrRangeOperatorConstants.Between, mMember1, mMember2)
        { }

        /// <summary>
        /// The operator is fixed to Between; assignments are ignored so an interval can never turn
        /// into another range type.
        /// </summary>
        public override CrRangeOperator RangeOperator
        {
            get
            {
                return CrRangeOperatorConstants.Between;
            }
            set
            {
                //don't use this method
            }
        }

    }
}
