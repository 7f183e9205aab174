/*
 * Base for menu-like containers. Typed AddControl overloads limit at compile time which controls a
 * menu accepts, and all of them route into the protected AddControl with invalidation off. The
 * override marks every added control that supports IgnoreSize, so that control drops its own
 * getSize attribute. GetProperties adds a single itemSize attribute for the menu's entries.
 */
using System.Collections.Generic;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

    public abstract class RibbonBaseMenuControl : RibbonBaseContainerExControl
    {
        ///////////////////////////////////////////////////////////////////////
        public RibbonBaseMenuControl(string id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonBaseMenuControl(IdMsoEnum id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonBaseMenuControl(string id, RibbonId.IdTypeEnum iType)
          : base(id, iType)
        {
        }

        #region Navigation / Modification

        public void AddControl(RibbonSeparatorControl iControl)
        {
            // Both separator overloads set this flag before adding; the other overloads add the
            // control unchanged, apart from IgnoreSize.
            iControl.mIsMenuSeparator = true;
            AddControl(iControl, false);
        }

        public void AddControl(RibbonButtonControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonCheckboxControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonDynamicMenuControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonGalleryControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(IRibbonMenuControl iControl)
        {
            // The interface is cast with as, so only a RibbonMenuControl instance passes through
            // as the control to add.
            AddControl(iControl as RibbonMenuControl, false);
        }
        public void AddControl(RibbonMenuSeparatorControl iControl)
        {
            iControl.mIsMenuSeparator = true;
            AddControl(iControl, false);
        }
        public void AddControl(RibbonSplitButtonControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonSplitToggleButtonControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonDynamicSplitButtonControl iControl)
        {
            AddControl(iControl, false);
        }
        public void AddControl(RibbonToggleButtonControl iControl)
        {
            AddControl(iControl, false);
        }

        public void AddControl(RibbonGroupControl iControl)
        {
            AddControl(iControl, false);
        }


        /// <summary>
        /// Every typed overload above ends here. Controls that do not implement
        /// ISupportIgnoreSizeProperty, such as checkboxes, pass through unchanged.
        /// </summary>
        protected internal override void AddControl(RibbonControl itemControl, bool iFireStateChangeEvent)
        {
            //in Add... button icons will not be shown.
            ISupportIgnoreSizeProperty supportIgnoreSize = itemControl as ISupportIgnoreSizeProperty;
            if (supportIgnoreSize != null)
            {
                supportIgnoreSize.IgnoreSize = true;
            }

            base.AddControl(itemControl, iFireStateChangeEvent);
        }

        #endregion Navigation / Modification

        ///////////////////////////////////////////////////////////////////////
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> properties = base.GetProperties();

            // Written as the enum's ToString(), i.e. the member name. It is set through ItemSize,
            // whose setter neither compares values nor requests invalidation.
            properties.Add("itemSize", mItemSize.ToString());

            return properties;
        }

        protected SizePropertyEnum mItemSize;

        public SizePropertyEnum ItemSize
        {
            get { return mItemSize; }
            set { mItemSize = value; }
        }

    }
}
