/*
 * Adds image, label, screentip, supertip, keytip and a free tag to a ribbon container control, and
 * names the callbacks Office should call for them. Each property setter ignores an unchanged value
 * and otherwise stores it and raises the inherited invalidation event, which RibbonFactory
 * forwards to the Office ribbon as a refresh of this control. GetProperties extends the base
 * attribute map with either a built-in image or a getImage callback, plus the label, keytip and
 * tip callbacks. The label and image callback raisers set the inherited running flag around their
 * handlers, so property changes made inside a handler cause no nested invalidation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public abstract class RibbonBaseContainerControl : RibbonContainerControl, ISupportImageProperties, ISupportGetImageCallback, ISupportKeytipProperty, ISupportLabelProperty, ISupportGetLabelCallback, ISupportTipProperties
    {
        /// <summary>
        /// Starts as a fresh instance, so the Image setter and GetProperties can read
        /// ImageMso.Initialized without a null check.
        /// </summary>
        ImageMsoProperty mImageMso = new ImageMsoProperty();
        private Image mImage;
        private string mLabel;
        private string mScreentip;
        private string mSupertip;
        private string mKeytip;
        private object mTag;

        public RibbonBaseContainerControl(string id) : base(id) { }

        public RibbonBaseContainerControl(IdMsoEnum id) : base(id) { }
        public RibbonBaseContainerControl(string id, RibbonId.IdTypeEnum iType) : base(id, iType) { }
        #region Properties
        public ImageMsoProperty ImageMso
        {
            get
            {
                return mImageMso;
            }
            set
            {
                mImageMso = value;
            }
        }

        public Image Image
        {
            get
            {
                return mImage;
            }
            set
            {
                if (mImage == value)
                {
                    return;
                }
                mImage = value;
                // A built-in image takes precedence in GetProperties, so a custom image change
                // only needs a refresh when no imageMso is set.
                if (!this.ImageMso.Initialized)
                {
                    FireInvalidationRequiredEvent();
                }
            }
        }

        public string Label
        {
            get
            {
                return mLabel;
            }
            set
            {
                if (mLabel == value)
                {
                    return;
                }
                mLabel = value;
                // Example: a GetLabelCallback handler that assigns Label stores the new text, but
                // its invalidation is dropped because the running flag is true while the handler
                // runs.
                FireInvalidationRequiredEvent();
            }
        }

        public string Screentip
        {
            get
            {
                return mScreentip;
            }
            set
            {
                if (mScreentip == value)
                {
                    return;
                }
                mScreentip = value;
                FireInvalidationRequiredEvent();
            }
        }

        public string Supertip
        {
            get
            {
                return mSupertip;
            }
            set
            {
                if (mSupertip == value)
                {
                    return;
                }
                mSupertip = value;
                FireInvalidationRequiredEvent();
            }
        }
        public string KeyTip
        {
            get
            {
                return mKeytip;
            }
            set
            {
                if (mKeytip == value)
                {
                    return;
                }
                mKeytip = value;
                FireInvalidationRequiredEvent();
            }
        }

        public object Tag
        {
            get
            {
                return mTag;
            }
            set
            {
                if (mTag == value)
                {
                    return;
                }
                // Tag is never written to the ribbon markup, so changing it raises no
                // invalidation.
                mTag = value;
            }
        }

        #endregion

        #region Methods
        public override Dictionary<string, string> GetProperties()
        {
            //let the base control determine all attributes necessary for the initial load.     
            Dictionary<string, string> lProperties = base.GetProperties();

            // At most one image source is emitted: imageMso when a built-in image is set,
            // otherwise getImage only when Image is non-null, and neither when both are unset.
            if (ImageMso.Initialized)
            {
                lProperties.Add("imageMso", ImageMso.Value.ToString());
            }
            else
            {
                if (Image != null)
                {
                    lProperties.Add("getImage", "GetImage");
                }
            }

            // These callback names are added whether or not a label or tips are set;
            // Dictionary.Add throws if the base map already holds one of these keys.
            lProperties.Add("getKeytip", "GetKeytip");
            lProperties.Add("getLabel", "GetLabel");

            lProperties.Add("getScreentip", "GetScreentip");
            lProperties.Add("getSupertip", "GetSupertip");

            return lProperties;
        }
        #endregion Public Methods

        #region Events
        public event GetLabelCallbackEventHandler GetLabelCallback;
        public void FireGetLabelCallbackEvent()
        {
            // Set before the handler runs so setters called from the handler skip their
            // invalidation; the finally block clears it whether the handler returns or throws.
            mIsCallbackRunning = true;
            try
            {
                if (GetLabelCallback != null) GetLabelCallback(this);
            }
            catch (Exception ex)
            {
                // The failure is logged with this control's Id and then rethrown unchanged to the
                // caller.
                TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetLabelCallback of {0}", this.Id);
                throw;
            }
            finally
            {
                mIsCallbackRunning = false;
            }
        }

        public event GetImageCallbackEventHandler GetImageCallback;
        public void FireGetImageCallbackEvent()
        {
            // Same guard as the label callback: the flag covers only the handler's execution and
            // is reset even on an exception.
            mIsCallbackRunning = true;
            try
            {
                if (GetImageCallback != null) GetImageCallback(this);
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetImageCallback of {0}", this.Id);
                throw;
            }
            finally
            {
                mIsCallbackRunning = false;
            }
        }
        #endregion Events
    }
}
