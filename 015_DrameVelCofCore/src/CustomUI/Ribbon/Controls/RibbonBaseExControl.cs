/*
 * Extends the base control state with the image, size, show-image and show-label settings and the
 * GetImage callback. GetProperties picks either a literal imageMso attribute or a getImage
 * callback, depending on whether ImageMso was initialized. It leaves out getSize when IgnoreSize
 * is set; the menu and button-group containers set that flag when the control is added to them.
 * Setters invalidate only on a real change. FireGetImageCallbackEvent follows the same flag, log
 * and rethrow pattern as the other callback fire methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public abstract class RibbonBaseExControl : RibbonBaseControl, ISupportImageProperties,
                                               ISupportGetImageCallback, ISupportSizeProperty, ISupportShowLabelProperty,
                                               ISupportShowImageProperty, ISupportIgnoreSizeProperty
    {
        // Ribbon common properties
        protected SizePropertyEnum mSize;
        /// <summary>
        /// Image and label are shown by default; both values reach the ribbon through the
        /// getShowImage and getShowLabel callbacks, not as literal attributes.
        /// </summary>
        private bool mShowImage = true;
        private bool mShowLabel = true;

        /// <summary>
        /// Auto-property, false by default; when true, the getSize attribute is suppressed.
        /// RibbonBaseMenuControl and RibbonButtonGroupControl set it in their AddControl, and no
        /// shown code clears it again.
        /// </summary>
        public bool IgnoreSize
        {
            get; set;
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonBaseExControl(string id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonBaseExControl(IdMsoEnum id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonBaseExControl(string id, RibbonId.IdTypeEnum iType)
          : base(id, iType)
        {
        }



        #region ISupportSizeProperty
        public SizePropertyEnum Size
        {
            get
            {
                return mSize;
            }
            set
            {
                // A no-op assignment returns before invalidation; mSize itself starts at the
                // enum's default value.
                if (mSize == value)
                {
                    return;
                }
                mSize = value;
                FireInvalidationRequiredEvent();
            }
        }

        #region ISupportShowImageProperty
        public bool ShowImage
        {
            get
            {
                return mShowImage;
            }
            set
            {
                if (mShowImage == value)
                {
                    return;
                }
                mShowImage = value;
                FireInvalidationRequiredEvent();
            }
        }
        #endregion ISupportShowImageProperty
        #endregion ISupportSizeProperty

        #region Implementation of ISupportGetImageCallback
        ///////////////////////////////////////////////////////////////////////
        /// <summary>
        ///  occurs when ribbon requests Image for the control
        /// </summary>
        public event GetImageCallbackEventHandler GetImageCallback = null;

        ///////////////////////////////////////////////////////////////////////
       /// <summary>
       ///  Fires the GetImage event
       /// </summary>
        public void FireGetImageCallbackEvent()
        {
            // The flag marks that a callback is in progress until finally clears it, even when a
            // handler throws.
            mIsCallbackRunning = true;
            try
            {
                if (GetImageCallback != null)
                {
                    // Fire the event via the delegate
                    GetImageCallback(this);
                }
            }
            catch (Exception e)
            {
                // Logged with the Id and rethrown unchanged, for the framework to handle.
                TraceLog.Error(Framework.Logging.FrameworkLogCategory.Default, e,
                              "Error in GetImageCallback of {0}", Id);
                throw; // Re Throw after logging to allow catching in framework
            }
            finally
            {
                mIsCallbackRunning = false;
            }
        }
        #endregion Implementation of ISupportGetImageCallback


        #region ISupportShowLabelProperty
        public bool ShowLabel
        {
            get
            {
                return mShowLabel;
            }
            set
            {
                if (mShowLabel == value)
                {
                    return;
                }
                mShowLabel = value;
                FireInvalidationRequiredEvent();
            }
        }
        #endregion ISupportShowLabelProperty


        ///////////////////////////////////////////////////////////////////////
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> properties = base.GetProperties();

            // Example: a control whose ImageMso is initialized writes imageMso with the value's
            // ToString() and no getImage; a control without it gets getImage="GetImage", and its
            // picture comes from the GetImage callback.
            if (mImageMso.Initialized)
            {
                properties.Add("imageMso", mImageMso.Value.ToString());
            }
            else
            {
                // The fallback callback is declared even when no Image was assigned.
                properties.Add("getImage", "GetImage");
            }

            // Skipped for controls placed in a menu or button group, whose AddControl sets
            // IgnoreSize; the size callback is then not declared at all.
            if (!IgnoreSize)
            {
                properties.Add("getSize", "GetSize");
            }

            properties.Add("getShowImage", "GetShowImage");
            properties.Add("getShowLabel", "GetShowLabel");

            return properties;
        }
    }
}
