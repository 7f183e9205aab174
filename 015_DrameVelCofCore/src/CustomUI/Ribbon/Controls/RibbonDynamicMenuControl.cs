/*
 * Models a dynamic menu whose children are not written into the ribbon XML. GetXML emits a
 * self-closing dynamicMenu with a getContent callback, and GetContentXml renders the children as a
 * separate menu document on request. Typed AddControl overloads attach the matching forwarding
 * handler and pass the child to the AddControl override. That override marks children to ignore
 * size and marks separators as menu separators. As in the container helper, child actions are
 * collapsed into OnIndexChangedAction with the child's id and position. BuildControlsDic flattens
 * the child tree into one id map, including buttons held inside split buttons and drop-downs.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public class RibbonDynamicMenuControl : RibbonBaseContainerExControl, IRibbonDynamicMenuControl
    {
        /// <summary>
        /// Handlers return a string, but FireContentRequestedEvent discards it.
        /// </summary>
        public delegate string ContentRequestedEventHandler(RibbonDynamicMenuControl iControl);

        #region Fields

        protected string _description;
        protected SizePropertyEnum _size;
        /// <summary>
        /// Null means the invalidateContentOnDrop attribute is left out of the XML entirely.
        /// </summary>
        private bool? _invalidateContentOnDrop;

        #endregion Fields

        #region Events

        public event IndexChangedActionEventHandler OnIndexChangedAction;

        public event ContentRequestedEventHandler ContentRequested;
        #endregion Events

        #region Properties
        
        public bool IgnoreSize { get; set; }

        /// <summary>
        /// Setting the same value does nothing, and any change fires invalidation. The XML always
        /// carries the getDescription callback, whatever the value.
        /// </summary>
        public string Description {
            get { return _description; } set {
                if (_description == value) {
                    return;
                }
                _description = value;
                FireInvalidationRequiredEvent();
            }
        }

        /// <summary>
        /// Unlike Description and Size, a change here fires no invalidation; the value is only read
        /// when GetProperties builds the attributes.
        /// </summary>
        public virtual bool? InvalidateContentOnDrop {
            get { return _invalidateContentOnDrop; } set {
                if (_invalidateContentOnDrop == value) {
                    return;
                }
                _invalidateContentOnDrop = value;
            }
        }

        /// <summary>
        /// Follows the same rule as Description, where an equal value does nothing; the getSize
        /// callback is emitted only when IgnoreSize is false.
        /// </summary>
        public SizePropertyEnum Size {
            get { return _size; } set {
                if (_size == value) {
                    return;
                }
                _size = value;
                FireInvalidationRequiredEvent();
            }
        }

        #endregion Properties

        #region Constructor

        public RibbonDynamicMenuControl(string id) : base(id) {
        }

        public RibbonDynamicMenuControl(Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum id) : base(id) {
        }

        public RibbonDynamicMenuControl(string id, RibbonId.IdTypeEnum iType) : base(id, iType) {
        }

        #endregion Constructor

        #region Callbacks

        /// <summary>
        /// Virtual entry point; it checks for subscribers, and FireContentRequestedEvent checks
        /// again before raising.
        /// </summary>
        public virtual void OnContentRequested() {
            if (ContentRequested != null) {
                FireContentRequestedEvent();
            }
        }

        protected void FireContentRequestedEvent() {
            if (ContentRequested != null) {
                ContentRequested(this);
            }
        }
        #endregion Callbacks

        #region Controls

        /// <summary>
        /// Disposes and removes all contained controls.
        /// </summary>
        public void ClearControls() {
            // Unlike the container helper's ClearControls, no handlers are detached and no
            // invalidation is fired; each child is disposed, then the map is cleared after the
            // loop.
            foreach (KeyValuePair<string, RibbonControl> lControl in mControls) {
                lControl.Value.Dispose();
            }
            mControls.Clear();
        }

        /// <summary>
        /// The override sets the flag again, so this overload gives the same result as adding the
        /// separator through any other path.
        /// </summary>
        public void AddControl(RibbonSeparatorControl iControl) {
            iControl.mIsMenuSeparator = true;
            AddControl(iControl, true);
        }

        /// <summary>
        /// Each forwarding handler drops the child's own arguments and reports the child's id and
        /// position in mControls, e.g. the child stored first with id a gives (a, 0); children no
        /// longer in mControls are ignored.
        /// </summary>
        private void ChildControl_OnButtonAction(ICustomUiElement iControl) {
            if (mControls.ContainsKey(iControl.Id)) {
                FireActionEvent(iControl.Id, mControls.IndexOfKey(iControl.Id));
            }

        }
        private void ChildControl_OnPressedAction(ICustomUiElement iControl, bool iPressed) {
            if (mControls.ContainsKey(iControl.Id)) {
                FireActionEvent(iControl.Id, mControls.IndexOfKey(iControl.Id));
            }
        }

        private void ChildControl_OnIndexChangedAction(ICustomUiElement iControl, string iSelectedId, int iSelectedIndex) {
            if (mControls.ContainsKey(iControl.Id)) {
                FireActionEvent(iControl.Id, mControls.IndexOfKey(iControl.Id));
            }
        }

        /// <summary>
        /// Each typed overload casts the child, subscribes the handler matching its event and
        /// passes it to the RibbonControl override. Handlers are attached only here, not in the
        /// override, so children added another way do not forward actions.
        /// </summary>
        public void AddControl(IRibbonButtonControl iControl) {
            RibbonButtonControl lControl = iControl as RibbonButtonControl;
            lControl.OnButtonAction += ChildControl_OnButtonAction;
            AddControl(lControl, true);
        }

        public void AddControl(IRibbonCheckBoxControl iControl) {
            RibbonCheckboxControl lControl = iControl as RibbonCheckboxControl;
            lControl.OnPressedAction += ChildControl_OnPressedAction;
            AddControl(lControl, true);
        }

        public void AddControl(IRibbonDynamicMenuControl iControl) {
            RibbonDynamicMenuControl lControl = iControl as RibbonDynamicMenuControl;
            lControl.OnIndexChangedAction += ChildControl_OnIndexChangedAction;
            AddControl(lControl, true);
        }

        public void AddControl(IRibbonGalleryControl iControl) {
            RibbonGalleryControl lControl = iControl as RibbonGalleryControl;
            lControl.OnIndexChangedAction += ChildControl_OnIndexChangedAction;
            AddControl(lControl, true);
        }
        public void AddControl(IRibbonSeparatorControl iControl) {
            RibbonSeparatorControl lControl = iControl as RibbonSeparatorControl;
            AddControl(lControl, true);
        }

        /// <summary>
        /// This overload checks the cast, so a value that is not a RibbonSeparatorControl is
        /// skipped.
        /// </summary>
        public void AddControl(IRibbonMenuSeparatorControl iControl) {
            RibbonSeparatorControl lControl = iControl as RibbonSeparatorControl;
            if (lControl != null) {
                AddControl(lControl, true);
            }
        }

        public void AddControl(IRibbonToggleButtonControl iControl) {
            RibbonToggleButtonControl lControl = iControl as RibbonToggleButtonControl;
            lControl.OnPressedAction += ChildControl_OnPressedAction;
            AddControl(lControl, true);
        }

        /// <summary>
        /// The helper container is added without a handler, so this menu does not forward its
        /// OnIndexChangedAction.
        /// </summary>
        public void AddControl(IRibbonControlContainerHelperControl iControl) {
            RibbonControlContainerHelperControl lControl = iControl as RibbonControlContainerHelperControl;
            AddControl(lControl, true);
        }
        #endregion Controls

        #region XML

        /// <summary>
        /// Children are not rendered here; they are delivered through GetContentXml when the
        /// getContent callback asks for them.
        /// </summary>
        public override string GetXML() {
            StringBuilder lBuilder = new StringBuilder();
            lBuilder.Append("<dynamicMenu");
            ConcatenateProperties(lBuilder, GetProperties());
            lBuilder.Append("/>");
            return lBuilder.ToString();
        }

        /// <summary>
        /// Renders a menu content XML object (used in Office menu content event xml)
        /// Do not call it when using any other xml function (<see cref="GetTagXML"/> or <see cref="GetXML"/> to avoid xml duplication
        /// </summary>
        /// <returns>menu content xml</returns>
        public string GetContentXml(OfficeApplicationEnum iOfficeApplicationEnum) {
            // The menu uses the 2009/07 customUI namespace, and the x prefix gets one of three
            // fixed values: one for PowerPoint, one for Word, and a third for every other
            // application value.
            StringBuilder lBuilder = new StringBuilder();
            lBuilder.Append("<menu xmlns=\"http://schemas.microsoft.com/office/2009/07/customui\" ");
            lBuilder.Append("xmlns:x=\"");
            if (iOfficeApplicationEnum == OfficeApplicationEnum.PowerPoint) {
                lBuilder.Append("SapPptAddIn");
            }else if (iOfficeApplicationEnum == OfficeApplicationEnum.Word) {
                lBuilder.Append("SapWordAddIn");
            }
            else {
                lBuilder.Append("SapExcelAddIn");
            }
            lBuilder.Append("\">");

            // Children are rendered in mControls order with no wrapper beyond the menu element.
            foreach (KeyValuePair<string, RibbonControl> lChild in mControls) {
                lBuilder.Append(lChild.Value.GetXML());
            }
            lBuilder.Append("</menu>");
            return lBuilder.ToString();
        }
        #endregion XML

        #region Helper Method

        /// <summary>
        /// Adds a <see cref="RibbonControl"/> as a child to the <see cref="RibbonGroupControl"/>.
        /// </summary>
        /// <remarks>
        /// If the child <see cref="RibbonControl"/> is of type <see cref="RibbonSeparatorControl"/>, 
        /// the <see cref="RibbonSeparatorControl.mIsMenuSeparator"/> value will be set to true.
        /// </remarks>
        /// <param name="itemControl"><see cref="RibbonControl"/> to be added.</param>
        /// <param name="iFireStateChangeEvent">If true, the regarding event will be fired.
        /// In some cases it is appropriate to suppress this event, e.g. when a bunch of
        /// child controls are added at once and directly after each other.</param>
        protected internal override void AddControl(RibbonControl itemControl, bool iFireStateChangeEvent) {
            // Every child that supports it is set to ignore size, whatever this menu's own
            // IgnoreSize is; separators are turned into menu separators.
            if (itemControl is ISupportIgnoreSizeProperty) {
                ((ISupportIgnoreSizeProperty)itemControl).IgnoreSize = true;
            }
            if (itemControl is RibbonSeparatorControl) {
                ((RibbonSeparatorControl)itemControl).mIsMenuSeparator = true;
            }

            base.AddControl(itemControl, iFireStateChangeEvent);
        }

        public override Dictionary<string, string> GetProperties() {
            Dictionary<string, string> lProperties = base.GetProperties();
            // getContent and getDescription are always emitted. invalidateContentOnDrop is emitted
            // only when set, as lowercase true or false, and getSize only when IgnoreSize is
            // false.
            lProperties.Add("getContent", "GetContent");
            if (_invalidateContentOnDrop.HasValue) {
                lProperties.Add("invalidateContentOnDrop", _invalidateContentOnDrop.Value ? "true" : "false");
            }

            lProperties.Add("getDescription", "GetDescription");
            if (!IgnoreSize) {
                lProperties.Add("getSize", "GetSize");
            }
            return lProperties;
        }

        protected void OnActionHandler(ICustomUiElement iControl) {
        }
        #endregion Helper Method

        #region Internal controls

        /// <summary>
        /// Flat map from id to every control found under this menu, filled by BuildControlsDic.
        /// </summary>
        protected internal Dictionary<string, RibbonControl> mInternalControls = new Dictionary<string, RibbonControl>();

        /// <summary>
        /// Cleared first so each rebuild starts empty; each direct child is added and then walked.
        /// Dictionary.Add throws on a repeated key, so ids must be unique across the whole tree,
        /// inner buttons included.
        /// </summary>
        protected internal void BuildControlsDic() {
            mInternalControls.Clear();
            foreach (RibbonControl lControl in this) {
                mInternalControls.Add(lControl.Id, lControl);
                AddInternalControl(lControl, mInternalControls);
            }
        }

        /// <summary>
        /// Only containers are walked, and each sub-control is added. A split button adds its
        /// Button, and a split toggle button its ToggleButton, before recursing into it. A
        /// drop-down adds its mButtons entries, which the enumerator does not yield, before
        /// recursing, and any other container is recursed into. E.g. a split button s with Button b
        /// adds s, then b, then s's own children. These extras are added only for sub-controls, not
        /// for the control passed in.
        /// </summary>
        protected void AddInternalControl(RibbonControl iControl, Dictionary<string, RibbonControl> controlsDic) {
            RibbonContainerControl lControl = iControl as RibbonContainerControl;
            if (lControl != null) {
                foreach (RibbonControl lSubControl in lControl) {
                    controlsDic.Add(lSubControl.Id, lSubControl);
                    RibbonSplitButtonControl lSplitButtonControl = lSubControl as RibbonSplitButtonControl;
                    if (lSplitButtonControl != null) {
                        if (lSplitButtonControl.Button != null) {
                            controlsDic.Add(lSplitButtonControl.Button.Id, lSplitButtonControl.Button as RibbonButtonControl);
                        }
                        AddInternalControl(lSplitButtonControl, controlsDic);
                    } else {
                        RibbonSplitToggleButtonControl lSplitToggleButtonControl =
                            lSubControl as RibbonSplitToggleButtonControl;
                        if (lSplitToggleButtonControl != null) {
                            if (lSplitToggleButtonControl.ToggleButton != null) {
                                controlsDic.Add(lSplitToggleButtonControl.ToggleButton.Id, lSplitToggleButtonControl.ToggleButton);
                            }
                            AddInternalControl(lSplitToggleButtonControl, controlsDic);
                        } else {
                            RibbonDropDownControl lDropdownControl =
                                lSubControl as RibbonDropDownControl;
                            if (lDropdownControl != null) {
                                if (lDropdownControl.mButtons.Count > 0) {
                                    foreach (var lButton in lDropdownControl.mButtons) {
                                        controlsDic.Add(lButton.Key, lButton.Value);
                                    }
                                }
                                AddInternalControl(lDropdownControl, controlsDic);
                            } else if (lSubControl is RibbonContainerControl) {
                                AddInternalControl((RibbonContainerControl)lSubControl, controlsDic);
                            }
                        }
                    }

                }
            }
        }
        #endregion internal controls

        #region ISupportOnIndexChangedActioEvent Member
        /// <summary>
        /// Raises OnIndexChangedAction with this menu as sender; with no subscribers nothing
        /// happens.
        /// </summary>
        public void FireActionEvent(string iSelectedId, int iSelectedIndex) {
            if (OnIndexChangedAction != null) {
                OnIndexChangedAction(this, iSelectedId, iSelectedIndex);
            }
        }
        #endregion ISupportOnIndexChangedActioEvent Member

        #region ISupportGetContentCallback Pattern
        public event GetContentCallbackEventHandler GetContentCallback;

        /// <summary>
        /// The base flag mIsCallbackRunning stays true only while handlers run, and finally clears
        /// it even on failure. An exception is logged with this menu's Id and rethrown, so the
        /// caller still sees it.
        /// </summary>
        public void FireGetContentCallbackEvent() {
            mIsCallbackRunning = true;

            try {
                if (GetContentCallback != null) {
                    GetContentCallback(this);
                }
            }
            catch (Exception ex) {
                TraceLog.Error(Framework.Logging.FrameworkLogCategory.Default, ex, "Error in GetContentCallback of {0}", Id);
                throw;
            }
            finally {
                mIsCallbackRunning = false;
            }
        }
        #endregion ISupportGetContentCallback Pattern
    }
}
