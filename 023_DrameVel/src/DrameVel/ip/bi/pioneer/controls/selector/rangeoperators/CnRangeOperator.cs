/*
 * Extends CrRangeOperator with an Image property. Both constructors pass their arguments straight
 * to the base.
 */
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;
using dramevel.ip.bi.pioneer.core.selector;
using System.Drawing;

namespace dramevel.ip.bi.pioneer.controls.selector.rangeoperators
{

    public class CnRangeOperator : CrRangeOperator
    {
        /// <summary>
        /// Null until assigned; neither constructor sets it.
        /// </summary>
        private Image mImage;

        public CnRangeOperator(RangeOperator iOperator)
            : base(iOperator)
        { }

        public CnRangeOperator(RangeOperator iOperator, RangeSign iSign)
            : base(iOperator, iSign)
        { }

        public Image Image
        {
            get
            {
                return mImage;
            }
            set
            {
                mImage = value;
            }
        }
    }
}
