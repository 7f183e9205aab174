/*
 * Models a backstage menu element: it holds display state (label, image, tips, enabled and
 * visibility flags) and a list of menu groups. It renders them as a `<menu>` element whose
 * attributes come from GetProperties and whose body is each group's own GetXML output. Each
 * field-backed setter ignores an unchanged value and otherwise calls
 * FireInvalidationRequiredEvent, so invalidation follows only a real change. Groups enter one at a
 * time through AddMenuGroup, which also sets their Parent, or are replaced as a whole by
 * UpdateControls. Label requests go through FireGetLabelCallbackEvent to subscribed handlers.
 */
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
    public class BackstageMenu : CustomUiElement, IBackstageMenu, IUpdatableControlContainer
    {
        #region private data

        /// <summary>
        /// Starts false, so Enabled reports false until a caller sets it.
        /// </summary>
        private bool _enabled;
        /// <summary>
        /// _apiEnabled and _visibleByApi both start true, so by default the API check in the
        /// Visible getter does not hide the menu.
        /// </summary>
        private bool _apiEnabled = true;
        private Image _image;
        private string _label;
        /// <summary>
        /// Starts false, so with no other flag set Visible reports false until it is set to true.
        /// </summary>
        private bool _visible;
        private bool _visibleByApi = true;
        private string _keyTip;
        private string _screentip;
        private string _supertip;
        private object _tag;
        /// <summary>
        /// Created in the constructor through the MenuGroups setter; UpdateControls clears and
        /// refills this same list instance.
        /// </summary>
        private List<IBackstageMenuGroup> _menuGroups;
        private InsertPosition _insertPosition;
        private bool _hide;

        #endregion

        #region IUpdatableBackstageContainer

        /// <summary>
        /// Iternates over all controls and updates the Controls.
        /// </summary>
        /// <param name="enumerator">Enumerator with child controls to be set for this Menu</param>
        public void UpdateControls(IEnumerator<KeyValuePair<string, ICustomUiElement>> enumerator)
        {
            // The list is cleared in place, so a reference a caller got from MenuGroups sees the
            // new contents. The enumerator is read from its current position to the end, and only
            // values are kept; keys are ignored.
            _menuGroups.Clear();
            while (enumerator.MoveNext())
            {
                // The as-cast yields null for a value that is not an IBackstageMenuGroup; such
                // null entries stay in the list and GetXML skips them.
                _menuGroups.Add(enumerator.Current.Value as IBackstageMenuGroup);
            }
        }

        #endregion

        #region ISupportInsertPostionProperty Members

        public InsertPosition InsertPosition
        {
            get
            {
                return _insertPosition;
            }
            set
            {
                // Assigning the value already held returns early, so no invalidation is raised;
                // the other setters in this class follow the same pattern.
                if (_insertPosition == value)
                {
                    return;
                }

                _insertPosition = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion

        #region ISupportEnableProperty

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                if (_enabled == value)
                {
                    return;
                }

                _enabled = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion

        #region ISupportImageProperties

        /// <summary>
        /// Unlike the field-backed properties here, ImageMso is a plain auto-property, so setting
        /// it raises no invalidation.
        /// </summary>
        public ImageMsoProperty ImageMso { get; set; }
        public Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                // Image does not overload ==, so this compares references: assigning a different
                // Image object with identical pixels still invalidates.
                if (_image == value)
                {
                    return;
                }

                _image = value;
                FireInvalidationRequiredEvent();
            }
        }
        #endregion

        #region ISupportLabelProperty

        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                // String == compares contents, so assigning an equal string built elsewhere is a
                // no-op.
                if (_label == value)
                {
                    return;
                }

                _label = value;
                FireInvalidationRequiredEvent();
            }
        }
        #endregion

        #region ISupportVisibleProperty Members

        public bool Visible
        {
            get
            {
                // The checks run in a fixed order. ApiEnabled true with VisibleByApi false hides
                // the menu regardless of everything else; otherwise Hide forces false; only then
                // is _visible returned. Example: ApiEnabled=false, VisibleByApi=false, Hide=false,
                // _visible=true yields true, because VisibleByApi is consulted only while
                // ApiEnabled is true.
                if (ApiEnabled && !VisibleByApi)
                {
                    return false;
                }
                else if (Hide)
                {
                    return false;
                }
                else
                {
                    return _visible;
                }
            }
            set
            {
                // The setter compares against the raw _visible field, not the computed getter, so
                // setting true while Hide is on still stores the value and invalidates.
                if (_visible == value)
                {
                    return;
                }

                _visible = value;
                FireInvalidationRequiredEvent();
            }
        }

        #region ISuppportHideProperty Members

        public bool Hide
        {
            get
            {
                return _hide;
            }
            set
            {
                if (_hide == value)
                {
                    return;
                }

                _hide = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion


        #endregion

        #region ISupportApiProperty Members

        public bool ApiEnabled
        {
            get { return _apiEnabled; }
            set
            {
                if (_apiEnabled == value)
                {
                    return;
                }

                _apiEnabled = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion

        #region ISuppoeApiVisibleProperty

        public bool VisibleByApi
        {
            get { return _visibleByApi; }
            set
            {
                if (_visibleByApi == value)
                {
                    return;
                }

                _visibleByApi = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion

        #region ISupportKeytipProperty Members

        public string KeyTip
        {
            get
            {
                return _keyTip;
            }
            set
            {
                if (_keyTip == value)
                {
                    return;
                }

                _keyTip = value;
                FireInvalidationRequiredEvent();
            }
        }
        #endregion

        #region ISupportTipProperties Members

        public string Screentip
        {
            get
            {
                return _screentip;
            }
            set
            {
                if (_screentip == value)
                {
                    return;
                }

                _screentip = value;
                FireInvalidationRequiredEvent();
            }

        }

        public string Supertip
        {
            get
            {
                return _supertip;
            }
            set
            {
                if (_supertip == value)
                {
                    return;
                }

                _supertip = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion

        #region ISupportTagProperties Members

        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                // For object, == is reference equality: two separately boxed values such as 5 and
                // 5 count as different and trigger invalidation, while the same instance does not.
                if (_tag == value)
                {
                    return;
                }

                _tag = value;
                FireInvalidationRequiredEvent();
            }
        }
        #endregion
        #region IBackstageMenu Members

        public List<IBackstageMenuGroup> MenuGroups
        {
            get
            {
                return _menuGroups;
            }
            // Only the constructor assigns the list; callers add groups through AddMenuGroup or
            // replace the contents through UpdateControls.
            private set
            {
                if (_menuGroups == value)
                {
                    return;
                }

                _menuGroups = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion

        #region CTOR

        public BackstageMenu(RibbonId iId)
            : base(iId)
        {
            // Going through the setter means the constructor itself calls
            // FireInvalidationRequiredEvent once, because the null field differs from the new
            // list.
            MenuGroups = new List<IBackstageMenuGroup>();
        }
        #endregion

        #region Public Methodes
        /// <summary>
        /// The group must derive from CustomUiElement, otherwise the cast throws
        /// InvalidCastException before anything is added. There is no duplicate check, so adding
        /// the same group twice renders it twice.
        /// </summary>
        public void AddMenuGroup(IBackstageMenuGroup iGroup)
        {
            ((CustomUiElement)iGroup).Parent = this;
            MenuGroups.Add(iGroup);
        }

        #endregion
        #region IRibbonControl Members

        public override string GetXML()
        {
            // A menu with no groups renders as an empty string, so it drops out of the parent's
            // markup entirely instead of producing an empty menu element.
            if (MenuGroups == null || MenuGroups.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("<menu");
            // The dictionary from GetProperties is handed to ConcatenateProperties between the
            // `<menu` opening and the closing `>`.
            ConcatenateProperties(sb, GetProperties());
            sb.Append(">");

            // The foreach casts each entry to CustomUiElement: null entries pass the cast and are
            // skipped, while a group of another type throws. Example: groups [g1, null, g2]
            // produce the opening tag, then g1's XML, then g2's XML, then `</menu>`.
            foreach (CustomUiElement lGroup in MenuGroups)
            {
                if (lGroup == null)
                {
                    continue;
                }
                sb.Append(lGroup.GetXML());
            }

            sb.Append("</menu>");
            return sb.ToString();
        }

        public override Dictionary<string, string> GetProperties()
        {
            // Callback names are added with Dictionary.Add, which throws ArgumentException if the
            // base dictionary already holds the same key.
            Dictionary<string, string> lRetval = base.GetProperties();
            lRetval.Add("getLabel", "BackstageGetLabel");
            lRetval.Add("getEnabled", "BackstageGetEnabled");
            lRetval.Add("getVisible", "BackstageGetVisible");
            lRetval.Add("getKeytip", "BackstageGetKeytip");
            lRetval.Add("getScreentip", "BackstageGetScreentip");
            lRetval.Add("getSupertip", "BackstageGetSupertip");
            lRetval.Add("getImage", "BackstageGetImage");
           
            // tag is written only when Tag's string form is non-empty, so a Tag whose ToString
            // returns an empty string is omitted.
            if (Tag != null && !string.IsNullOrEmpty(Tag.ToString()))
            {
                lRetval.Add("tag", Tag.ToString());
            }
            return lRetval;
        }

        public event GetLabelCallbackEventHandler GetLabelCallback;

        public void FireGetLabelCallbackEvent()
        {
            // The flag is raised before handlers run and cleared in finally, so it resets even
            // when a handler throws.
            mIsCallbackRunning = true;
            try
            {
                // With no subscribers, the null-conditional call does nothing.
                GetLabelCallback?.Invoke(this);
            }
            catch (Exception ex)
            {
                // The failure is logged with this element's Id and then rethrown unchanged, so
                // callers still see the original exception.
                TraceLog.Error(FrameworkLogCategory.Default, ex, "Error in GetLabelCallback of {0}", Id);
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
