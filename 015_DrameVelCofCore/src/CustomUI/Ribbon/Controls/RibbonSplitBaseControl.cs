using System;
using System.Collections.Generic;
using System.Drawing;
using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.Interfaces.CustomUI;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// Common state for split buttons: enabled, keytip, size, label, title and image, each raising
    /// a refresh when it changes.
    /// </summary>
    public abstract class RibbonSplitBaseControl : RibbonContainerControl, ISupportEnableProperty, ISupportKeytipProperty, ISupportSizeProperty, ISupportShowLabelProperty, ISupportTipProperties, ISupportImageProperties, ISupportTitleProperty, ISupportLabelProperty, ISupportIgnoreSizeProperty
    {
        protected Boolean mToggleState = false;

        /// <summary>
        /// Set to true to indicate that the command is enabled and can be selected by the user.
        /// Such indication may take the form of an enabled control in the ribbon UI. 
        /// Set to false to indicate that the command is disabled and cannot be selected by the user.
        ///  Such indication may take the form of a disabled control in the ribbon UI.
        /// </summary>
        public virtual Boolean Enabled
        {
            get
            {
                return mEnabled;
            }
            set
            {
                if (mEnabled == value)
                    return;
                mEnabled = value;
                FireInvalidationRequiredEvent();
            }
        }

        public abstract String Screentip { get; set; }

        /// <summary>
        /// provides information about the purpose of the command. 
        /// This value should be the same as you'd find in an Office Built-In command 
        /// if this control has been derived from one (e.g. from a control with an idMso attribute).
        /// </summary>
        public abstract String Supertip { get; set; }

        /// <summary>
        /// When container of a control that should also has specific size properties (at least Listed in ISupportSizeProperty) 
        /// than this property you will hide these size properties in control XML.
        /// Example: SplitButton, the conatined controls through in IRibbonSplitButton shoud also be Button or not IRibbonToggleButton.
        /// </summary>
        public Boolean IgnoreSize { get; set; }

        /// <summary>
        /// Specifies if you want the ribbon control to be checked or not. 
        /// Set to true to specify that the command is checked or turned on.
        /// Such indication may take the form of a visibly different control that the user can't click in the ribbon UI. 
        /// Set to false to specify that the command is not checked or not turned on.
        /// Such indication may take the form of a control that the user can click to alter its visible appearance in the ribbon UI.
        /// </summary>
        public virtual Boolean ToggleState
        {
            get
            {
                return mToggleState;
            }
            set
            {
                if (mToggleState == value)
                    return;
                mToggleState = value;
                FireInvalidationRequiredEvent();
            }
        }

        /// <summary>
        /// The initial change flags are set from a fixed numeric value.
        /// </summary>
        protected CoeCommandChangedFlags mCommandChangedFlags = (CoeCommandChangedFlags) 15;
        protected Boolean mEnabled = true;

        public RibbonSplitBaseControl(string id) : base(id)
        {
        }

        public RibbonSplitBaseControl(IdMsoEnum id) : base(id)
        {
        }

        public RibbonSplitBaseControl(string id, RibbonId.IdTypeEnum iType) : base(id, iType)
        {
        }

        private String mKeytip;

        /// <summary>
        /// Gets or sets a value that represents the access key for the control. 
        /// The default value is null, which means that the control does not support 
        /// keyboard access keys (which are also called accelerators or hotkeys).
        /// The access key is made up of one or more characters the user must type exactly.
        /// KeyTip should not be used with the Label option.
        /// </summary>
        public String KeyTip
        {
            get { return mKeytip; }
            set
            {
                if (mKeytip == value)
                    return;
                mKeytip = value;
                FireInvalidationRequiredEvent();
            }
        }

        protected SizePropertyEnum mSize = SizePropertyEnum.normal;

        /// <summary>
        /// If the size is large, the button is  on a new line.
        /// If the size is normal, controls is placed in the current line.
        /// </summary>
        public SizePropertyEnum Size
        {
            get { return mSize; }
            set
            {
                if (mSize == value)
                    return;
                mSize = value;
                FireInvalidationRequiredEvent();
            }
        }

        private Boolean mShowLabel = true;

        /// <summary>
        /// set to true to show the Label
        /// </summary>
        public Boolean ShowLabel
        {
            get { return mShowLabel; }
            set
            {
                if (mShowLabel == value)
                    return;
                mShowLabel = value;
                FireInvalidationRequiredEvent();
            }
        }
     
       /// <summary>
       /// Adjusts each child before storing it: size attributes are suppressed and separators are
       /// switched to menuSeparator rendering.
       /// </summary>
       protected internal override void AddControl(RibbonControl itemControl, Boolean iFireStateChangeEvent)
        {
            // Items inside a split menu take their size from the container, so their own getSize
            // is left out.
            if (itemControl is ISupportIgnoreSizeProperty)
            {
                ((ISupportIgnoreSizeProperty)itemControl).IgnoreSize = true;
            }

            if(itemControl is RibbonSeparatorControl)
            {
                ((RibbonSeparatorControl)itemControl).mIsMenuSeparator = true;
            }

            // RibbonMenuSeparatorControl derives from RibbonSeparatorControl, so it has also been
            // flagged by the check above; this line additionally drops its visible callback.
            if(itemControl is RibbonMenuSeparatorControl)
            {
                ((RibbonMenuSeparatorControl)itemControl).mIncludeVisible = false;
            }

            base.AddControl(itemControl, iFireStateChangeEvent);
        }

        /// <summary>
        /// getEnabled, getKeytip and getShowLabel are always emitted; getSize is emitted only when
        /// IgnoreSize is false.
        /// </summary>
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> dic = base.GetProperties();
            dic.Add("getEnabled", "GetEnabled");
            dic.Add("getKeytip", "GetKeytip");
            if (!IgnoreSize)
            {
                dic.Add("getSize", "GetSize");
            }
            dic.Add("getShowLabel", "GetShowLabel");
            return dic;
        }

        protected ImageMsoProperty mImageMso = new ImageMsoProperty();

         /// <summary>
        /// Assign a image to this Button
        /// </summary>
        public ImageMsoProperty ImageMso
        {
            get { return mImageMso; }
            set { mImageMso = value; }
        }

        protected Image mImage;

        /// <summary>
        /// Gets or sets the image which is displayed on the button
        /// The image has the size you have into the RibbonCustomUi Imagesize or the resolution of the original image
        /// </summary>
        public Image Image
        {
            get
            {
                return mImage;
            }
            set
            {
                if (mImage == value)
                    return;
                mImage = value;
                // An image change does not request a refresh while an ImageMso is initialized,
                // because the built-in image is the one shown.
                if (!mImageMso.Initialized)
                    FireInvalidationRequiredEvent();
            }
        }

        private String mTitle;

        /// <summary>
        /// The title of the group on the Excel Ribbon Form Addin
        /// </summary>
        public string Title
        {
            get { return mTitle; }
            set
            {
                if (mTitle == value)
                    return;
                mTitle = value;
                FireInvalidationRequiredEvent();
            }
        }

        private String mLabel;

        /// <summary>
        /// Text that appears next to the icon or image of this button 
        /// (Labels can be overridden in your application's locale. Consult the Microsoft Customization home page here).
        /// </summary>
        public string Label
        {
            get { return mLabel; }
            set
            {
                if (mLabel == value)
                    return;
                mLabel = value;
                FireInvalidationRequiredEvent();
            }
        }
    }
}
