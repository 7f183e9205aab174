/*
 * Defines the cached range operators and the context menu that lets the user pick one.
 * CnRangeOperatorConstants builds each of its ten operators on first access from a RangeOperator
 * value, sometimes with a RangeSign. It attaches a 16x16 icon and caches the result, so the same
 * instance is reused everywhere. CnRangeOperatorMenuStrip turns those instances into menu items
 * whose Tag holds the operator, adding the two pattern items only when pattern support is on.
 * Picking an item or setting SelectedOperator stores the operator, re-checks the items and raises
 * OperatorChanged; changing SupportsPattern clears and rebuilds all items.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.selector;
using Images = dramevel.ip.bi.pioneer.common.Images;
using RangeOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator;
using RangeSign = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign;

namespace dramevel.ip.bi.pioneer.controls.selector.rangeoperators
{
    /// <summary>
    /// Negated operators here are the positive RangeOperator value paired with RangeSign.EXCLUDING,
    /// not separate enum values as in the number operators.
    /// </summary>
    internal class CnRangeOperatorConstants
    {

        /// <summary>
        /// Cache fields start null and are filled once by their properties. Nothing shown resets
        /// them, so menu items built at different times share the same operator objects.
        /// </summary>
        private static CnRangeOperator mBetween = null;
        private static CnRangeOperator mNotBetween = null;
        private static CnRangeOperator mGreaterThan = null;
        private static CnRangeOperator mGreaterThanEqual = null;
        private static CnRangeOperator mLessThan = null;
        private static CnRangeOperator mLessTahnEqual = null;
        private static CnRangeOperator mEqual = null;
        private static CnRangeOperator mNotEqual = null;
        private static CnRangeOperator _containsPattern = null;
        private static CnRangeOperator _notContainsPattern = null;

        public static CnRangeOperator Between
        {
            get
            {
                if (mBetween == null)
                {
                    // Built with only the operator value; the sign is whatever the one-argument
                    // CnRangeOperator constructor sets.
                    mBetween = new CnRangeOperator(RangeOperator.BETWEEN);
                    mBetween.Image = Images.CoSharedImageList.GetImage(Images.CoSharedImageList.OperatorsEnum.Btw, Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mBetween;
            }
        }

        public static CnRangeOperator ContainsPattern
        {
            get
            {
                if (_containsPattern == null)
                {
                    // The sign is given explicitly as INCLUDING, while NotContainsPattern below
                    // uses the same CONTAINS_PATTERN value with EXCLUDING.
                    _containsPattern = new CnRangeOperator(RangeOperator.CONTAINS_PATTERN, RangeSign.INCLUDING);
                    _containsPattern.Image = Images.CoSharedImageList.GetImage(Images.CoSharedImageList.OperatorsEnum.Cp, Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return _containsPattern;
            }
        }

        public static CnRangeOperator NotContainsPattern
        {
            get
            {
                if (_notContainsPattern == null)
                {
                    _notContainsPattern = new CnRangeOperator(RangeOperator.CONTAINS_PATTERN, RangeSign.EXCLUDING);
                    _notContainsPattern.Image = Images.CoSharedImageList.GetImage(Images.CoSharedImageList.OperatorsEnum.Ncp, Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return _notContainsPattern;
            }
        }

        public static CnRangeOperator NotBetween
        {
            get
            {
                if (mNotBetween == null)
                {
                    // Not between is BETWEEN with EXCLUDING and reuses the Outs icon.
                    mNotBetween = new CnRangeOperator(RangeOperator.BETWEEN, RangeSign.EXCLUDING);
                    mNotBetween.Image = Images.CoSharedImageList.GetImage(Images.CoSharedImageList.OperatorsEnum.Outs, Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mNotBetween;
            }
        }

        public static CnRangeOperator GreaterThan
        {
            get
            {
                if (mGreaterThan == null)
                {
                    mGreaterThan = new CnRangeOperator(RangeOperator.GREATER_THAN);
                    mGreaterThan.Image = Images.CoSharedImageList.GetImage(Images.CoSharedImageList.OperatorsEnum.Gt, Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mGreaterThan;
            }
        }

        public static CnRangeOperator GreaterThanOrEqual
        {
            get
            {
                if (mGreaterThanEqual == null)
                {
                    mGreaterThanEqual = new CnRangeOperator(RangeOperator.GREATER_EQUAL);
                    mGreaterThanEqual.Image = Images.CoSharedImageList.GetImage(Images.CoSharedImageList.OperatorsEnum.Gte, Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mGreaterThanEqual;
            }
        }

        public static CnRangeOperator LessThan
        {
            get
            {
                if (mLessThan == null)
                {
                    mLessThan = new CnRangeOperator(RangeOperator.LESS_THAN);
                    mLessThan.Image = Images.CoSharedImageList.GetImage(Images.CoSharedImageList.OperatorsEnum.Lt, Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mLessThan;
            }
        }

        public static CnRangeOperator LessThanOrEqual
        {
            get
            {
                if (mLessTahnEqual == null)
                {
                    mLessTahnEqual = new CnRangeOperator(RangeOperator.LESS_EQUAL);
                    mLessTahnEqual.Image = Images.CoSharedImageList.GetImage(Images.CoSharedImageList.OperatorsEnum.Lte, Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mLessTahnEqual;
            }
        }

        public static CnRangeOperator Equal
        {
            get
            {
                if (mEqual == null)
                {
                    mEqual = new CnRangeOperator(RangeOperator.EQUAL);
                    mEqual.Image = Images.CoSharedImageList.GetImage(Images.CoSharedImageList.OperatorsEnum.Equ, Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mEqual;
            }
        }

        public static CnRangeOperator NotEqual
        {
            get
            {
                if (mNotEqual == null)
                {
                    // Not equal is EQUAL with EXCLUDING, so it differs from Equal only by sign.
                    mNotEqual = new CnRangeOperator(RangeOperator.EQUAL, RangeSign.EXCLUDING);
                    mNotEqual.Image = Images.CoSharedImageList.GetImage(Images.CoSharedImageList.OperatorsEnum.Notequ, Images.CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                return mNotEqual;
            }
        }
    }

    /// <summary>
    /// Popup menu for choosing one range operator. Each item carries its operator in Tag, and the
    /// item whose Tag equals the current selection is shown checked.
    /// </summary>
    public class CnRangeOperatorMenuStrip : CnContextMenuStrip
    {

        private CrRangeOperator mSelectedOperator;
        private CnToolStripMenuItem mBetweenItem;
        private CnToolStripMenuItem mNotBetweenItem;
        private CnToolStripMenuItem mGreaterThanItem;
        private CnToolStripMenuItem mGreaterThanEqualItem;
        private CnToolStripMenuItem mLessThanItem;
        private CnToolStripMenuItem mLessThanEqualItem;
        private CnToolStripMenuItem mEqualItem;
        private CnToolStripMenuItem mNotEqualItem;
        private CnToolStripMenuItem _containsItem;
        private CnToolStripMenuItem _notContainsItem;

        /// <summary>
        /// Read by BuildOperatorEntries to decide whether the two pattern items are added; it must
        /// be set before a build to take effect.
        /// </summary>
        private bool _supportsPattern = false;
        public delegate void OperatorChangedHandler(CrRangeOperator eOperator);

        public event OperatorChangedHandler OperatorChanged;



        public CnRangeOperatorMenuStrip(System.ComponentModel.IContainer iContainer,bool supportsPattern)
            : base(iContainer)
        {
            // Stored before InitializeComponent because the build reads it: true gives ten items,
            // false gives eight.
            _supportsPattern = supportsPattern;
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. Every write rebuilds the whole menu, even for the same value, creating new
        /// item objects and then re-checking the current selection.
        /// </summary>
        public bool SupportsPattern
        {
            set
            {
                _supportsPattern = value;
                this.InitializeComponent();
            }

        }

        /// <summary>
        /// Differs from the base only by its attributes, which hide Text from the property browser.
        /// </summary>
        [DefaultValue("Display"), Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;

            }
        }

        public CrRangeOperator SelectedOperator
        {
            get
            {
                return mSelectedOperator;
            }
            // Raises OperatorChanged on every assignment, including a repeat of the same operator,
            // after the items are re-checked.
            set
            {
                mSelectedOperator = value;
                RaiseOperatorChanged();
            }
        }

        /// <summary>
        /// Builds first and then refreshes, so checkmarks are applied to the items just created.
        /// </summary>
        private void InitializeComponent()
        {
            BuildEntries();
            RefreshEntries();
        }

        /// <summary>
        /// Each item takes its text from Convert.ToString of the operator and its icon from the
        /// operator's cached Image. Tag holds the operator itself so clicks and the checkmark
        /// refresh can map an item back to it, and all items share mItem_Click.
        /// </summary>
        private void BuildOperatorEntries()
        {
            mBetweenItem = new CnToolStripMenuItem();
            mNotBetweenItem = new CnToolStripMenuItem();
            mGreaterThanItem = new CnToolStripMenuItem();
            mGreaterThanEqualItem = new CnToolStripMenuItem();
            mLessThanItem = new CnToolStripMenuItem();
            mLessThanEqualItem = new CnToolStripMenuItem();
            mEqualItem = new CnToolStripMenuItem();
            mNotEqualItem = new CnToolStripMenuItem();

            mBetweenItem.Name = "BetweenItem";
            mBetweenItem.Text = (System.Convert.ToString(CnRangeOperatorConstants.Between));
            mBetweenItem.Image = CnRangeOperatorConstants.Between.Image;
            mBetweenItem.Tag = CnRangeOperatorConstants.Between;
            mBetweenItem.Click += new EventHandler(mItem_Click);

            mNotBetweenItem.Name = "NotBetween";
            mNotBetweenItem.Text = (System.Convert.ToString(CnRangeOperatorConstants.NotBetween));
            mNotBetweenItem.Image = CnRangeOperatorConstants.NotBetween.Image;
            mNotBetweenItem.Tag = CnRangeOperatorConstants.NotBetween;
            mNotBetweenItem.Click += new EventHandler(mItem_Click);

            mGreaterThanItem.Name = "GreaterThanItem";
            mGreaterThanItem.Text = Convert.ToString(CnRangeOperatorConstants.GreaterThan);
            mGreaterThanItem.Image = CnRangeOperatorConstants.GreaterThan.Image;
            mGreaterThanItem.Tag = CnRangeOperatorConstants.GreaterThan;
            mGreaterThanItem.Click += new EventHandler(mItem_Click);

            mGreaterThanEqualItem.Name = "GreaterThanEqualItem";
            mGreaterThanEqualItem.Text = Convert.ToString(CnRangeOperatorConstants.GreaterThanOrEqual);
            mGreaterThanEqualItem.Image = CnRangeOperatorConstants.GreaterThanOrEqual.Image;
            mGreaterThanEqualItem.Tag = CnRangeOperatorConstants.GreaterThanOrEqual;
            mGreaterThanEqualItem.Click += new EventHandler(mItem_Click);

            mLessThanItem.Name = "LessThanItem";
            mLessThanItem.Text = Convert.ToString(CnRangeOperatorConstants.LessThan);
            mLessThanItem.Image = CnRangeOperatorConstants.LessThan.Image;
            mLessThanItem.Tag = CnRangeOperatorConstants.LessThan;
            mLessThanItem.Click += new EventHandler(mItem_Click);

            mLessThanEqualItem.Name = "LessThanEqualItem";
            mLessThanEqualItem.Text = Convert.ToString(CnRangeOperatorConstants.LessThanOrEqual);
            mLessThanEqualItem.Image = CnRangeOperatorConstants.LessThanOrEqual.Image;
            mLessThanEqualItem.Tag = CnRangeOperatorConstants.LessThanOrEqual;
            mLessThanEqualItem.Click += new EventHandler(mItem_Click);

            mEqualItem.Name = "EqualItem";
            mEqualItem.Text = Convert.ToString(CnRangeOperatorConstants.Equal);
            mEqualItem.Image = CnRangeOperatorConstants.Equal.Image;
            mEqualItem.Tag = CnRangeOperatorConstants.Equal;
            mEqualItem.Click += new EventHandler(mItem_Click);

            mNotEqualItem.Name = "NotEqualItem";
            mNotEqualItem.Text = Convert.ToString(CnRangeOperatorConstants.NotEqual);
            mNotEqualItem.Image = CnRangeOperatorConstants.NotEqual.Image;
            mNotEqualItem.Tag = CnRangeOperatorConstants.NotEqual;
            mNotEqualItem.Click += new EventHandler(mItem_Click);
            // The eight comparison items are always added, in this order; with pattern support off
            // the method stops here.
            Items.AddRange(new ToolStripItem[] { mBetweenItem, mNotBetweenItem, mGreaterThanItem, mGreaterThanEqualItem, mLessThanItem, mLessThanEqualItem, mEqualItem, mNotEqualItem });

            if (!(_supportsPattern))
                return;
            // The pattern fields are only assigned when support is on. After support is turned
            // off, they may still hold items from an earlier build that are no longer in Items.
            _containsItem = new CnToolStripMenuItem();
            _containsItem.Name = "ContainsPatternItem";
            _containsItem.Text = (System.Convert.ToString(CnRangeOperatorConstants.ContainsPattern));
            _containsItem.Image = CnRangeOperatorConstants.ContainsPattern.Image;
            _containsItem.Tag = CnRangeOperatorConstants.ContainsPattern;
            _containsItem.Click += new EventHandler(mItem_Click);

            _notContainsItem = new CnToolStripMenuItem();
            _notContainsItem.Name = "NotContainsPatternItem";
            _notContainsItem.Text = (System.Convert.ToString(CnRangeOperatorConstants.NotContainsPattern));
            _notContainsItem.Image = CnRangeOperatorConstants.NotContainsPattern.Image;
            _notContainsItem.Tag = CnRangeOperatorConstants.NotContainsPattern;
            _notContainsItem.Click += new EventHandler(mItem_Click);
            Items.AddRange(new ToolStripItem[] { _containsItem, _notContainsItem });

        }

        private void RaiseOperatorChanged()
        {
            // Checkmarks are updated before listeners are told, so a handler that reads the menu
            // sees the new state.
            RefreshEntries();
            if ((OperatorChanged != null))
            {
                OperatorChanged(this.mSelectedOperator);
            }
        }

        private void BuildEntries()
        {
            // Clearing first keeps a rebuild from appending a second set of items.
            Items.Clear();
            BuildOperatorEntries();
        }

        private void RefreshOperatorEntries()
        {
            // Every item is cast to CnToolStripMenuItem, so Items must hold only that type; a
            // separator or any other ToolStripItem would throw here.
            foreach (CnToolStripMenuItem vTI in Items)
            {
                // For example, after Equal is chosen, the item tagged with
                // CnRangeOperatorConstants.Equal is checked and items whose Tag does not equal it
                // are unchecked. A null Tag is skipped without calling Equals.
                vTI.Checked = vTI.Tag != null && vTI.Tag.Equals(mSelectedOperator);
            }
        }

        private void RefreshEntries()
        {
            RefreshOperatorEntries();
        }

        /// <summary>
        /// All items route clicks here; a sender that is not a CnToolStripMenuItem is ignored.
        /// </summary>
        private void mItem_Click(object sender, System.EventArgs e)
        {

            CnToolStripMenuItem ctlSender = sender as CnToolStripMenuItem;
            if (ctlSender != null)
            {
                // Tag was set to a cached constant in BuildOperatorEntries, so the selection
                // becomes that same instance.
                this.mSelectedOperator = (CrRangeOperator)ctlSender.Tag;
                RaiseOperatorChanged();
            }
        }
    }
}
