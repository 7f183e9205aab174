/*
 * Abstract base for context-menu controls that adds keytip, enablement and visibility state on top
 * of the shared element. Visible is computed from the API flags, the Hide flag and optionally
 * Enabled, with a stored value as the fallback. Changing ApiEnabled, VisibleByApi or Hide raises
 * the invalidation event, but only when the value actually changes. GetProperties extends the base
 * attribute map with the callback names for keytip, enabled and visible.
 */
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    public abstract class ContextMenuControl : ContextMenuElement, IContextMenuControl
    {
        #region Properties
        public string KeyTip { get; set; }

        public virtual bool Enabled { get; set; }
        /// <summary>
        /// Checks run in priority order: with ApiEnabled true and VisibleByApi false the result is
        /// false whatever Hide or the stored value say; with ApiEnabled false, VisibleByApi is
        /// ignored.
        /// </summary>
        public virtual bool Visible
        {
            get
            {
                // In case we are not visible per API, we are not visible.
                // Otherwise evaluate the visibility control proeprties.
                if (ApiEnabled && !VisibleByApi)
                {
                    return false;
                }

                if (Hide)
                {
                    return false;
                }

                if (VisibilityDependsOnEnablement)
                {
                    // Here the stored visible value is ignored, and because Enabled is virtual,
                    // any subclass override of it decides the result.
                    return Enabled;
                }
                else
                {
                    return _visible;
                }
            }
            // Only stores the value and raises no invalidation event, unlike the flags below.
            set
            {
                _visible = value;
            }
        }

        private bool _visible;

        private bool _apiEnabled = true;

        public bool ApiEnabled
        {
            get
            {
                return _apiEnabled;
            }
            set
            {
                // Returning early on an unchanged value avoids raising a redundant invalidation
                // event.
                if (_apiEnabled == value) return;

                _apiEnabled = value;
                FireInvalidationRequiredEvent();
            }
        }

        private bool _visibleByApi = true;

        public bool VisibleByApi
        {
            get
            {
                return _visibleByApi;
            }
            set
            {
                if (_visibleByApi == value) return;

                _visibleByApi = value;
                FireInvalidationRequiredEvent();
            }
        }

        private bool _hide = false;

        public bool Hide
        {
            get
            {
                return _hide;
            }
            set
            {
                if (_hide == value) return;

                _hide = value;
                FireInvalidationRequiredEvent();
            }
        }

        public bool VisibilityDependsOnEnablement
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="iId"></param>
        /// <param name="position"></param>
        protected ContextMenuControl(RibbonId iId, InsertPosition position)
            : base(iId, position)
        {
        }

        /// <summary>
        /// These keys must not already be in the base result, since Dictionary.Add throws on a
        /// duplicate key.
        /// </summary>
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> result = base.GetProperties();
            result.Add("getKeytip", "ContextMenuGetKeytip");
            result.Add("getEnabled", "ContextMenuGetEnabled");
            result.Add("getVisible", "ContextMenuGetVisible");
            return result;
        }
    }
}
