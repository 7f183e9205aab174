/*
 * Creates ribbon controls, keeps each one in a map keyed by Id, and serializes the registered tabs
 * into ribbon markup. Each Create method builds a control, mostly prefixing the given id with
 * RibbionId, then registers it through one helper that stamps the owner, subscribes the factory to
 * the control's invalidation event and, for tabs, also records it in the tab map. When a control
 * raises that event, the factory forwards its Id to the Office ribbon's InvalidateControl. The
 * Ribbon reference must be assigned for any invalidation to reach Office; until then every
 * invalidation call does nothing.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Text;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Core.CustomUI.Ribbon
{
    /// <summary>
    /// Factory to create ribbon-controls and build the resulting xml for the RibbonX markup.
    /// </summary>
    public class RibbonFactory : IRibbonFactory
    {
        /// <summary>
        /// Holds only tab controls, which are also present in _controls; GetXML serializes just
        /// these, so other controls appear in the markup only as far as a tab's own XML includes
        /// them.
        /// </summary>
        private Dictionary<string, RibbonTabControl> _tabs;
        /// <summary>
        /// Every created control, tabs included, keyed by its final Id; a later control with the
        /// same Id replaces the earlier one.
        /// </summary>
        private Dictionary<string, RibbonControl> _controls;
        public RibbonFactory()
        {
            _tabs = new Dictionary<string, RibbonTabControl>();
            _controls = new Dictionary<string, RibbonControl>();
        }

        public Microsoft.Office.Core.IRibbonUI Ribbon
        {
            // Write-only from outside: the host assigns the Office ribbon object, and only this
            // class reads it to invalidate.
            private get;
            set;
        }

        public OfficeApplicationEnum OfficeApplicationEnum
        {
            get;
            private set;
        }

        public string CurrentOwner { get; internal set; }
        public CofRibbon CofRibbon { get; set; }
        public string RibbionId { get; set; }

        /// <summary>
        /// Each call wraps the live dictionary in a new read-only view, so later registrations show
        /// through a view already obtained.
        /// </summary>
        public IReadOnlyDictionary<string, RibbonTabControl> Tabs
        {
            get { return new ReadOnlyDictionary<string, RibbonTabControl>(_tabs); }
        }

        public IReadOnlyDictionary<string, RibbonControl> Controls
        {
            get { return new ReadOnlyDictionary<string, RibbonControl>(_controls); }
        }

        #region Initialization

        public void Initialize(OfficeApplicationEnum iOfficeApplicationEnum)
        {
            // Only records the application; nothing else in this class reads it.
            OfficeApplicationEnum = iOfficeApplicationEnum;
        }

        #endregion

        #region Controls

        public IRibbonButtonControl CreateButton(string id)
        {
            // The prefix is joined by plain concatenation: with RibbionId "Cof." and id "Save" the
            // Id is "Cof.Save", and a null RibbionId leaves the id unchanged.
            RibbonButtonControl lControl = new RibbonButtonControl(RibbionId + id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }
        public IRibbonButtonControl CreateButton(IdMsoEnum id)
        {
            // Built-in buttons are created from the IdMso value alone, without the RibbionId
            // prefix.
            RibbonButtonControl lControl = new RibbonButtonControl(id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonGroupControl CreateGroup(string id)
        {
            RibbonGroupControl lControl = new RibbonGroupControl(RibbionId + id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonCheckBoxControl CreateCheckBox(string id)
        {
            RibbonCheckboxControl lControl = new RibbonCheckboxControl(RibbionId + id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonDynamicMenuControl CreateDynamicMenu(string id)
        {
            RibbonDynamicMenuControl lControl = new RibbonDynamicMenuControl(RibbionId + id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonMenuControl CreateMenu(string id)
        {
            RibbonMenuControl lControl = new RibbonMenuControl(RibbionId + id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonDynamicSplitButtonControl CreateDynamicSplitButton(string id, int iMaxItem)
        {
            RibbonDynamicSplitButtonControl lControl = new RibbonDynamicSplitButtonControl(RibbionId + id, iMaxItem);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonGalleryControl CreateGallery(string id)
        {
            RibbonGalleryControl lControl = new RibbonGalleryControl(RibbionId + id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonSeparatorControl CreateSeparator(string id)
        {
            RibbonSeparatorControl lControl = new RibbonSeparatorControl(RibbionId + id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonMenuSeparatorControl CreateMenuSeparator(string id, string title)
        {
            RibbonMenuSeparatorControl lControl = new RibbonMenuSeparatorControl(RibbionId + id);
            // The title is assigned before registration, while no handler is attached to the new
            // control's invalidation event yet.
            lControl.Title = title;
            
            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonSplitButtonControl CreateSplitButton(string id, IRibbonButtonControl iDefaultButton)
        {
            RibbonSplitButtonControl lControl = new RibbonSplitButtonControl(RibbionId + id);
            // The two overloads differ only in which slot receives the default control: Button
            // here, ToggleButton in the other.
            lControl.Button = iDefaultButton;

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }
        public IRibbonSplitButtonControl CreateSplitButton(string id, IRibbonToggleButtonControl iDefaultButton)
        {
            RibbonSplitButtonControl lControl = new RibbonSplitButtonControl(RibbionId + id);
            lControl.ToggleButton = iDefaultButton;

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }
        public IRibbonTabControl CreateTab(string id)
        {
            // A null position is passed through to the tab constructor unchanged.
            return CreateTab(id, null);
        }

        public IRibbonTabControl CreateTab(string id, InsertPosition iPosition)
        {
            // Tabs are the exception to prefixing: the raw id is used with the IdQ type, which the
            // base element's GetProperties writes as an idQ attribute whose value is x: followed
            // by the id.
            RibbonTabControl lControl = new RibbonTabControl(id, RibbonId.IdTypeEnum.IdQ, iPosition);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonToggleButtonControl CreateToggleButton(string id)
        {
            RibbonToggleButtonControl lControl = new RibbonToggleButtonControl(RibbionId + id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonItemControl CreateItem(string id)
        {
            RibbonItemControl lControl = new RibbonItemControl(RibbionId + id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        public IRibbonControlContainerHelperControl CreateControlContainerHelperControl(string id)
        {
            RibbonControlContainerHelperControl lControl = new RibbonControlContainerHelperControl(RibbionId + id);

            AddControlToInternalCollectionAndAttachToInvalidationEvent(lControl);

            return lControl;
        }

        private void AddControlToInternalCollectionAndAttachToInvalidationEvent(RibbonControl control)
        {
            // An explicit CurrentOwner wins; when it is null or empty the owner falls back to the
            // name of the assembly reported by Assembly.GetCallingAssembly().
            control.Owner = (string.IsNullOrEmpty(CurrentOwner) ? Assembly.GetCallingAssembly().GetName().Name : CurrentOwner);

            // Subscribed before the duplicate check, and a replaced control is unsubscribed so it
            // can no longer invalidate through this factory.
            control.InvalidationRequired += InvalidateControl;
            if (_controls.ContainsKey(control.Id))
            {
                _controls[control.Id].InvalidationRequired -= InvalidateControl;
                _controls.Remove(control.Id);
            }
            _controls.Add(control.Id, control);

            RibbonTabControl tab = control as RibbonTabControl;
            if (tab != null)
            {
                // Unlike _controls, the tab map uses Add, so registering a second tab with an
                // existing Id throws ArgumentException after the control map was already updated.
                _tabs.Add(tab.Id, tab);
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Builds ribbon xml string by iterating through internally stored ribbon tabs.
        /// </summary>
        public string GetXML()
        {
            //build complete xml.
            StringBuilder lSb = new StringBuilder();
            lSb.Append("<ribbon>");

            // With no tabs the result is just an empty ribbon element pair.
            if (_tabs != null && _tabs.Count > 0)
            {
                lSb.Append("<tabs>");

                foreach (KeyValuePair<string, RibbonTabControl> pair in _tabs)
                {
                    // Each tab's markup is appended in the dictionary's enumeration order, with
                    // the same false argument for every tab.
                    lSb.Append(pair.Value.GetOffice2010XML(false));
                }

                lSb.Append("</tabs>");
            }

            lSb.Append("</ribbon>");

            return lSb.ToString();
        }
        #endregion

        #region Element Manipulation

        public ICustomUiElement GetControl(string id)
        {
            RibbonControl lResult;
            // Looks in the control map first and falls back to the tab map; an unknown id yields
            // null.
            if (_controls.TryGetValue(id, out lResult))
            {
                return lResult;
            }
            else
            {
                RibbonTabControl lTab;
                if (_tabs.TryGetValue(id, out lTab))
                {
                    return lTab;
                }
            }

            return null;
        }

        /// <summary>
        /// Triggers a invalidate process on the requested control.
        /// Refreshes the state of the control and its child controls, if any.
        /// </summary>
        private void InvalidateControl(CustomUiElement iControl)
        {
            if (iControl != null)
            {
                // Does nothing until Ribbon is assigned, so controls changed before that raise no
                // error and are not refreshed.
                Ribbon?.InvalidateControl(iControl.Id);
            }
        }

        /// <summary>
        /// Reset the specified ribbon element.
        /// </summary>
        /// <param name="id">Id of the ribbon element.</param>
        public void InvalidateControl(string id)
        {
            // Unknown ids, and elements that are not RibbonControl instances, are ignored without
            // error.
            RibbonControl lControl = GetControl(id) as RibbonControl;
            if (lControl != null)
            {
                InvalidateControl(lControl);
            }
        }

        /// <summary>
        /// Reset all ribbon elements.
        /// Causes all callbacks to be raised again.
        /// Loses planned language or image setting.
        /// </summary>
        public void Invalidate()
        {
            // Asks Office to refresh every control at once; like the per-control path, it is a
            // no-op while Ribbon is unset.
            Ribbon?.Invalidate();
        }

        #endregion
    }
}
