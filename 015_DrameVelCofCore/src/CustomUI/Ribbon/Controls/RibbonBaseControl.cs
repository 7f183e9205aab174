/*
 * Holds the state shared by ribbon controls that carry an enabled flag, toggle state, keytip,
 * label, screentip, supertip, tag and image, and turns it into attribute entries for the control's
 * ribbon XML. Most setters compare the new value with the stored one and call
 * FireInvalidationRequiredEvent only on a real change, so assigning the same value again costs
 * nothing. GetProperties extends the base dictionary with callback names rather than literal
 * values. The Fire...CallbackEvent methods pass those callbacks on to subscribed handlers, with
 * mIsCallbackRunning raised while each handler runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// Left abstract; the shown concrete subclasses, such as the checkbox and the button, add the
    /// element name in their own GetXML.
    /// </summary>
    public abstract class RibbonBaseControl : RibbonVisibleControl, ISupportEnableProperty,
                                             ISupportGetEnabledCallback, ISupportKeytipProperty,
                                             ISupportLabelProperty, ISupportGetLabelCallback, 
                                             ISupportTagProperty, ISupportTipProperties
    {
        // Ribbon common properties
        protected Image mImage = null;
        /// <summary>
        /// Starts as a fresh ImageMsoProperty, so the Image setter and
        /// RibbonBaseExControl.GetProperties can read Initialized without a null check unless
        /// ImageMso is reassigned.
        /// </summary>
        protected ImageMsoProperty mImageMso = new ImageMsoProperty();
        /// <summary>
        /// Controls start enabled; the value is not written into the XML but served through the
        /// getEnabled callback declared in GetProperties.
        /// </summary>
        protected bool mEnabled = true;
        protected bool mToggleState = false;
        /// <summary>
        /// Keytip, label and tip texts start null; their setters compare strings by value, so
        /// assigning an equal string held in another instance does not invalidate.
        /// </summary>
        private string mKeytip;
        private string mLabel;
        private string mScreentip;
        private string mSupertip;
        /// <summary>
        /// Arbitrary caller data: it never reaches GetProperties, and changing it does not request
        /// invalidation.
        /// </summary>
        private object mTag = null;

        ///////////////////////////////////////////////////////////////////////
        public RibbonBaseControl(string id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonBaseControl(IdMsoEnum id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonBaseControl(string id, RibbonId.IdTypeEnum iType)
          : base(id, iType)
        {
        }

        #region Events
        ///////////////////////////////////////////////////////////////////////
        /// <summary>
        ///  occurs when ribbon requests state of control
        /// </summary>
        public event GetEnabledCallbackEventHandler GetEnabledCallback = null;

        ///////////////////////////////////////////////////////////////////////
       /// <summary>
       ///  Fires the GetEnabled event
       /// </summary>
        public void FireGetEnabledCallbackEvent()
        {
            // Set before the handlers run and cleared in finally, so the flag is false again
            // whether the handlers return or throw.
            mIsCallbackRunning = true;
            try
            {
                // With no subscriber the method only sets and clears the flag.
                if (GetEnabledCallback != null)
                {
                    // Fire the event via the delegate
                    GetEnabledCallback(this);
                }
            }
            catch (Exception e)
            {
                // Logs the failure together with the control Id, then rethrows with throw; so the
                // original stack trace reaches the framework caller.
                TraceLog.Error(Framework.Logging.FrameworkLogCategory.Default, e,
                              "Error in GetEnabledCallback of {0}", Id);
                throw; // Re Throw after logging to allow catching in framework
            }
            finally
            {
                mIsCallbackRunning = false;
            }
        }


        ///////////////////////////////////////////////////////////////////////
        /// <summary>
        ///  occurs when ribbon requests label of control
        /// </summary>
        public event GetLabelCallbackEventHandler GetLabelCallback = null;

        ///////////////////////////////////////////////////////////////////////
       /// <summary>
       ///  Fires the GetLabel event
       /// </summary>
        public void FireGetLabelCallbackEvent()
        {
            // Same pattern as FireGetEnabledCallbackEvent: the flag is set for the call, a failure
            // is logged with the Id and rethrown, and the flag is cleared in finally.
            mIsCallbackRunning = true;
            try
            {
                if (GetLabelCallback != null)
                {
                    // Fire the event via the delegate
                    GetLabelCallback(this);
                }
            }
            catch (Exception e)
            {
                // The message names the label callback, so a logged failure shows which of the two
                // callbacks threw.
                TraceLog.Error(Framework.Logging.FrameworkLogCategory.Default, e,
                              "Error in GetLabelCallback of {0}", Id);
                throw; // Re Throw after logging to allow catching in framework
            }
            finally
            {
                mIsCallbackRunning = false;
            }
        }
        #endregion Events

        #region Properties
        ///////////////////////////////////////////////////////////////////////
        public virtual bool Enabled
        {
            get
            {
                return mEnabled;
            }
            set
            {
                // An equal value returns early, so a no-op assignment requests no invalidation.
                if (mEnabled == value)
                {
                    return;
                }
                mEnabled = value;
                FireInvalidationRequiredEvent();
            }
        }

        /// <summary>
        /// ToggleState invalidates like the other properties, but this class adds no entry for it
        /// in GetProperties.
        /// </summary>
        public virtual bool ToggleState
        {
            get
            {
                return mToggleState;
            }
            set
            {
                if (mToggleState == value)
                {
                    return;
                }
                mToggleState = value;
                FireInvalidationRequiredEvent();
            }
        }

        ///////////////////////////////////////////////////////////////////////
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

        ///////////////////////////////////////////////////////////////////////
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
                FireInvalidationRequiredEvent();
            }
        }

        ///////////////////////////////////////////////////////////////////////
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

        ///////////////////////////////////////////////////////////////////////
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

        ///////////////////////////////////////////////////////////////////////
        public object Tag
        {
            get
            {
                return mTag;
            }
            set
            {
                // Compares references, since the field is typed object; unlike the other setters
                // there is no invalidation call.
                if (mTag == value)
                {
                    return;
                }
                mTag = value;
            }
        }
        #endregion Properties

        ///////////////////////////////////////////////////////////////////////
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> properties = base.GetProperties();

            // Values are callback names, not data: the ribbon asks for the enabled state, keytip,
            // label and tips at run time, which is why changing those properties only needs an
            // invalidation. Dictionary.Add throws on a duplicate key, so no class in the chain may
            // add these keys a second time.
            properties.Add("getEnabled", "GetEnabled");
            properties.Add("getKeytip", "GetKeytip");
            properties.Add("getLabel", "GetLabel");

            properties.Add("getScreentip", "GetScreentip");
            properties.Add("getSupertip", "GetSupertip");

            return properties;
        }

        #region ISupportImageProperties
        /// <summary>
        /// Replacing ImageMso requests no invalidation. Whether the property is Initialized decides
        /// if RibbonBaseExControl.GetProperties writes imageMso or getImage.
        /// </summary>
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
                mImage = value;
                // When ImageMso is initialized the XML carries imageMso and no getImage callback,
                // so a new Image would never be fetched and an invalidation would change nothing.
                if (!mImageMso.Initialized)
                {
                    // only signal invalidation if image also set
                    FireInvalidationRequiredEvent();
                }
            }
        }
        #endregion ISupportImageProperties


        /// <summary>
        /// Does nothing, so the Image and any event subscriptions are left as they are when a
        /// container disposes this control in ClearItems.
        /// </summary>
        public override void Dispose()
        {
        }
    }
}
