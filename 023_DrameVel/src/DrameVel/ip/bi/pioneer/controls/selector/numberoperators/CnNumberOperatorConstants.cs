/*
 * Pairs each number comparison operator with a 16x16 icon and hands out one shared instance per
 * operator. CnNumberOperator adds only an Image slot to its base. CnNumberOperatorConstants
 * creates each of its eight operators on first access: it wraps the NumberOperator value, attaches
 * the matching icon from the shared image list and caches the object in a static field. Every
 * later access returns that cached object, so callers such as the number operator drop-down hold
 * and compare these exact instances.
 */
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using Common = dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.controls.selector.numberoperators
{
    /// <summary>
    /// Operator wrapper whose only addition to the base is an icon; the base is built from the
    /// NumberOperator value passed in.
    /// </summary>
    public class CnNumberOperator : CrNumberOperator
    {
        /// <summary>
        /// Backing field for Image; it stays null until a caller assigns it, which the constants
        /// class does right after construction.
        /// </summary>
        private Image mImage;
        public CnNumberOperator(NumberOperator iOperator) : base(iOperator)
        {

        }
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
    
    // ReSharper disable once CheckNamespace
    class CnNumberOperatorConstants
    {

        #region private fields

        /// <summary>
        /// One cache field per operator. Each starts null, is filled by its property on first read,
        /// and is never reset by the code shown.
        /// </summary>
        private static CnNumberOperator mBetween = null;
        private static CnNumberOperator mOutside = null;
        private static CnNumberOperator mGreaterThan = null;
        private static CnNumberOperator mGreaterThanEqual = null;
        private static CnNumberOperator mLessThan = null;
        private static CnNumberOperator mLessTahnEqual = null;
        private static CnNumberOperator mEqual = null;
        private static CnNumberOperator mNotEqual = null;

        #endregion

        #region public properties

        /// <summary>
        /// Created once on first read. The first call builds the BETWEEN operator and loads the Btw
        /// icon; a second call skips the branch and returns that same object.
        /// </summary>
        public static CnNumberOperator Between
        {
            get
            {
                if ((mBetween == null))
                {
                    mBetween = new CnNumberOperator(NumberOperator.BETWEEN);
                    mBetween.Image = Common.Images.CoSharedImageList.GetImage(Common.Images.CoSharedImageList.OperatorsEnum.Btw, Common.Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mBetween;
            }
        }

        /// <summary>
        /// Outside maps to the separate NOT_BETWEEN value and shows the Outs icon.
        /// </summary>
        public static CnNumberOperator Outside
        {
            get
            {
                if ((mOutside == null))
                {
                    mOutside = new CnNumberOperator(NumberOperator.NOT_BETWEEN);
                    mOutside.Image = Common.Images.CoSharedImageList.GetImage(Common.Images.CoSharedImageList.OperatorsEnum.Outs, Common.Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mOutside;
            }
        }

        public static CnNumberOperator GreaterThan
        {
            get
            {
                if ((mGreaterThan == null))
                {
                    mGreaterThan = new CnNumberOperator(NumberOperator.GREATER_THAN);
                    mGreaterThan.Image = Common.Images.CoSharedImageList.GetImage(Common.Images.CoSharedImageList.OperatorsEnum.Gt, Common.Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mGreaterThan;
            }
        }

        /// <summary>
        /// Same pattern as Between; only the NumberOperator value and the icon key differ.
        /// </summary>
        public static CnNumberOperator GreaterThanOrEqual
        {
            get
            {
                if ((mGreaterThanEqual == null))
                {
                    mGreaterThanEqual = new CnNumberOperator(NumberOperator.GREATER_EQUAL);
                    mGreaterThanEqual.Image = Common.Images.CoSharedImageList.GetImage(Common.Images.CoSharedImageList.OperatorsEnum.Gte, Common.Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mGreaterThanEqual;
            }
        }

        public static CnNumberOperator LessThan
        {
            get
            {
                if ((mLessThan == null))
                {
                    mLessThan = new CnNumberOperator(NumberOperator.LESS_THAN);
                    mLessThan.Image = Common.Images.CoSharedImageList.GetImage(Common.Images.CoSharedImageList.OperatorsEnum.Lt, Common.Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mLessThan;
            }
        }

        public static CnNumberOperator LessThanOrEqual
        {
            get
            {
                if ((mLessTahnEqual == null))
                {
                    mLessTahnEqual = new CnNumberOperator(NumberOperator.LESS_EQUAL);
                    mLessTahnEqual.Image = Common.Images.CoSharedImageList.GetImage(Common.Images.CoSharedImageList.OperatorsEnum.Lte, Common.Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mLessTahnEqual;
            }
        }

        public static CnNumberOperator Equal
        {
            get
            {
                if ((mEqual == null))
                {
                    mEqual = new CnNumberOperator(NumberOperator.EQUAL);
                    mEqual.Image = Common.Images.CoSharedImageList.GetImage(Common.Images.CoSharedImageList.OperatorsEnum.Equ, Common.Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mEqual;
            }
        }

        /// <summary>
        /// NOT_EQUAL is its own NumberOperator value here, paired with the Notequ icon.
        /// </summary>
        public static CnNumberOperator NotEqual
        {
            get
            {
                if ((mNotEqual == null))
                {
                    mNotEqual = new CnNumberOperator(NumberOperator.NOT_EQUAL);
                    mNotEqual.Image = Common.Images.CoSharedImageList.GetImage(Common.Images.CoSharedImageList.OperatorsEnum.Notequ, Common.Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mNotEqual;
            }
        }

        #endregion

    }
}
