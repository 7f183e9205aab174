/*
 * Extends the container control with enabled, toggle, show-image and show-label state, and lets
 * enablement and visibility be derived from the child controls. Setters follow the base pattern:
 * an equal value is ignored, a new one is stored and an invalidation is raised. The Enabled and
 * Visible getters consult the child map mControls when the dependency flags are set, so their
 * results can change without any setter being called. GetProperties adds the getEnabled,
 * getShowImage and getShowLabel callbacks, and FireGetEnabledCallbackEvent guards its handler with
 * the running flag like the other callback raisers.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public abstract class RibbonBaseContainerExControl : RibbonBaseContainerControl, ISupportEnableProperty, ISupportGetEnabledCallback, ISupportShowImageProperty, ISupportShowLabelProperty, ISupportContainerToChildDependencies
    {
        /// <summary>
        /// Defaults to true; Enabled returns it only when enablement is not derived from children.
        /// </summary>
        protected bool mEnabled = true;
        private bool mShowImage = true;
        private bool mShowLabel = true;
        protected bool mToggleState;

        public RibbonBaseContainerExControl(string id) : base(id) { }
        public RibbonBaseContainerExControl(IdMsoEnum id) : base(id) { }
        public RibbonBaseContainerExControl(string id, RibbonId.IdTypeEnum iType) : base(id, iType) { }

        #region Properties
        /// <summary>
        /// Enables the element in the ribbon.
        /// </summary>
        public virtual bool Enabled
        {
            get
            {
                // Derived mode ignores mEnabled: it returns true on the first child that supports
                // enablement and is enabled, and false otherwise, including when there are no
                // children.
                if (EnablementDependsOnChildren)
                {
                    foreach (KeyValuePair<string, RibbonControl> enabledControlPair in this.mControls)
                    {
                        var enabledControl = enabledControlPair.Value as ISupportEnableProperty;
                        if (enabledControl != null && enabledControl.Enabled)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return mEnabled;
            }
            set
            {
                // The comparison uses the stored field, not the derived getter, so in derived mode
                // a set still records the value and invalidates while Enabled keeps reporting the
                // children's state.
                if (mEnabled == value)
                {
                    return;
                }
                mEnabled = value;
                FireInvalidationRequiredEvent();
            }
        }

        public bool EnablementDependsOnChildren
        {
            get; set;
        }
        public bool VisibilityDependsOnChildren
        {
            get; set;
        }

        public bool VisibilityDependsOnChildrenEnablement
        {
            get; set;
        }

        public override bool Visible
        {
            get
            {
                // The checks run in order and the first match wins: being hidden by the API or by
                // Hide returns false before any child is examined.
                if (this.ApiEnabled)
                {
                    if (!this.VisibleByApi)
                    {
                        return false;
                    }
                }
                if (this.Hide)
                {
                    return false;
                }

                // A matching child forces true, but no match falls through rather than returning
                // false. Example: with two invisible children and _visible true, the getter still
                // returns true.
                if (VisibilityDependsOnChildren)
                {
                    foreach (KeyValuePair<string, RibbonControl> visibleControlPair in this.mControls)
                    {
                        var visibleControl = visibleControlPair.Value as ISupportVisibleProperty;
                        if (visibleControl != null && visibleControl.Visible)
                        {
                            return true;
                        }
                    }
                }

                // Children count here only if they support enablement and are enabled; visible but
                // disabled children do not satisfy this check.
                if (VisibilityDependsOnChildrenEnablement)
                {
                    foreach (KeyValuePair<string, RibbonControl> enabledControlPair in this.mControls)
                    {
                        var enabledControl = enabledControlPair.Value as ISupportEnableProperty;
                        if (enabledControl != null && enabledControl.Enabled)
                        {
                            return true;
                        }
                    }
                }
                return _visible;
            }
            set
            {
                // Only the stored visibility is written; API state, Hide and the child
                // dependencies can still override it in the getter.
                base.Visible = value;
            }
        }

        /// <summary>
        /// Toggles the element state when clicked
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
                // Raises the same invalidation as the other setters, which is dropped while a
                // callback on this control is running.
                FireInvalidationRequiredEvent();
            }
        }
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
        #endregion

        #region Methods
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> lProperties = base.GetProperties();

            // Added on top of every attribute from the base container, including its label, tip
            // and image entries.
            lProperties.Add("getEnabled", "GetEnabled");
            lProperties.Add("getShowImage", "GetShowImage");
            lProperties.Add("getShowLabel", "GetShowLabel");

            return lProperties;
        }
        #endregion Public Methods

        #region Events
        public event GetEnabledCallbackEventHandler GetEnabledCallback;
        public void FireGetEnabledCallbackEvent()
        {
            // Lets a GetEnabledCallback handler change Enabled or other properties without a
            // nested invalidation; the flag is cleared in finally even when the handler throws
            // after being logged.
            mIsCallbackRunning = true;
            try
            {
                if (this.GetEnabledCallback != null) GetEnabledCallback(this);
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetEnabledCallback of {0}", this.Id);
                throw;
            }
            finally
            {
                mIsCallbackRunning = false;
            }
        }
        #endregion
    }
}
