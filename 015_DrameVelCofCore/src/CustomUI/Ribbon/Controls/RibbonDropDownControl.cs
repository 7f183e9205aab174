/*
 * Models a drop-down whose items are buttons kept in their own ordered map and rendered as child
 * elements of one dropDown tag. Enablement and visibility can be derived from those buttons. The
 * selection is kept as an id and an index, and each setter keeps the two in step through the map.
 * GetProperties wires fixed callback names, adding the selection callbacks only once an index is
 * set. UpdateControls replaces the whole button map, and the Fire methods only relay requests to
 * subscribers.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Framework.Utils.Collections;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// Drop-down rendered as a dropDown element whose items are the buttons in mButtons, kept
    /// separate from the container's mControls.
    /// </summary>
    public class RibbonDropDownControl : RibbonItemContainerControl, IRibbonDropDownControl
    {
        #region Fields

        /// <summary>
        /// Order in this map defines both the index used by the selection and the order of the item
        /// XML; it is protected internal so other controls can read the buttons directly.
        /// </summary>
        protected internal OrderedDictionary<string, RibbonButtonControl> mButtons = new OrderedDictionary<string, RibbonButtonControl>();
        /// <summary>
        /// -1 means no selection; GetProperties tests it to decide whether to emit the selection
        /// callbacks.
        /// </summary>
        private int mSelectedIndex = -1;
        private string mSelectedItemId;
        private FixedStringProperty mSizeString = new FixedStringProperty();

        #endregion Fields

        #region Events
        public event IndexChangedActionEventHandler OnIndexChangedAction;
        public event OnGetSelectedItemIdEventHandler OnGetSelectedItemId;
        public event OnGetSelectedIndexEventHandler OnGetSelectedItemIndex;

        #endregion Events

        #region Properties

        /// <summary>
        /// With EnablementDependsOnChildren, one enabled button is enough to report enabled;
        /// otherwise, or when no button is enabled, the base value decides. Only mButtons is
        /// checked, not mControls.
        /// </summary>
        public override bool Enabled {
            get {
                if (EnablementDependsOnChildren) {
                    foreach (KeyValuePair<string, RibbonButtonControl> lChild in mButtons) {
                        if (lChild.Value.Enabled) {
                            return true;
                        }
                    }
                }
                return base.Enabled;
            }
            set {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// The checks run in a fixed order: an API hide or Hide always wins, then any visible
        /// button, then any enabled button, then the base value. E.g. with Hide false,
        /// VisibilityDependsOnChildren set and one of three buttons visible, the result is true
        /// without asking the base.
        /// </summary>
        public override bool Visible {
            get {
                if (ApiEnabled && !VisibleByApi) {
                    return false;
                }
                if (Hide) {
                    return false;
                }

                //Decide by visibility of children buttons?
                if (VisibilityDependsOnChildren) {
                    foreach (KeyValuePair<string, RibbonButtonControl> lChild in mButtons) {
                        if (lChild.Value.Visible) {
                            return true;
                        }
                    }
                }

                //Decide by enablement of children buttons?
                if (VisibilityDependsOnChildrenEnablement) {
                    foreach (KeyValuePair<string, RibbonButtonControl> lChild in mButtons) {
                        if (lChild.Value.Enabled) {
                            return true;
                        }
                    }
                }
                return base.Visible;
            }
            set {
                base.Visible = value;
            }
        }

        /// <summary>
        /// The index is looked up in mButtons; an id not found there gives the index
        /// that IndexOfKey returns for a missing key.
        /// </summary>
        public string SelectedItemId {
            get { return mSelectedItemId; }
            set {
                mSelectedItemId = value;
                mSelectedIndex = mButtons.IndexOfKey(mSelectedItemId);
            }
        }

        /// <summary>
        /// The index of the child button to be displayed as the selected item of the drop-down. -1 is none.
        /// </summary>
        public int SelectedIndex {
            get { return mSelectedIndex; }
            // Looks up the id in mButtons, so the index must be a valid position there; -1
            // ("none") cannot be assigned through this setter.
            set {
                mSelectedIndex = value;
                mSelectedItemId = mButtons[mSelectedIndex].Id;
            }
        }

        public FixedStringProperty SizeString {
            get {
                return mSizeString;
            }
        }

        #endregion Properties

        #region Constructor

        public RibbonDropDownControl(string id) : base(id) {
        }

        public RibbonDropDownControl(Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum id) : base(id) {
        }

        public RibbonDropDownControl(string id, RibbonId.IdTypeEnum iType) : base(id, iType) {
        }

        #endregion Constructor

        #region Events

        public void FireActionEvent(string iSelectedItemId, int iSelectedIndex) {
            if (OnIndexChangedAction != null) {
                OnIndexChangedAction(this, iSelectedItemId, iSelectedIndex);
            }
        }

        #endregion Events
        #region IRibbonDropDownControl Members

        /// <summary>
        /// Each button is flagged IgnoreSize and parented to this drop-down before being stored
        /// under its id; it goes only into mButtons, not through AddControl.
        /// </summary>
        public void AddButton(RibbonButtonControl iButtonControl) {
            iButtonControl.IgnoreSize = true;
            iButtonControl.Parent = this;
            mButtons.Add(iButtonControl.Id, iButtonControl);
        }

        #endregion IRibbonDropDownControl Members
        #region XML

        #region GetProperties and GetPropertiesXML
        public override Dictionary<string, string> GetProperties() {
            Dictionary<string, string> lProperties = base.GetProperties();

            // sizeString is emitted only when it is set to a non-empty value.
            if (mSizeString.Initialized && !string.IsNullOrEmpty(mSizeString.Value)) {
                lProperties.Add("sizeString", mSizeString.Value);
            }

            // onAction is always emitted with a fixed callback name.
            lProperties.Add("onAction", "OnDropdownAction");

            if (mSelectedIndex > -1) {
                lProperties.Add("getSelectedItemIndex", "GetSelectedItemIndex");
                lProperties.Add("getSelectedItemID", "GetSelectedItemID");
            }

            return lProperties;
        }
        #endregion GetProperties and GetPropertiesXML

        /// <summary>
        /// Attributes come from GetProperties, then every button's XML in mButtons order; with no
        /// buttons the element is still emitted with open and close tags.
        /// </summary>
        public override string GetXML() {
            StringBuilder lBuilder = new StringBuilder();
            lBuilder.Append("<dropDown");
            ConcatenateProperties(lBuilder, GetProperties());
            lBuilder.Append(">");

            foreach (KeyValuePair<string, RibbonButtonControl> lButtonChild in mButtons) {
                lBuilder.Append(lButtonChild.Value.GetXML());
            }

            lBuilder.Append("</dropDown>");

            return lBuilder.ToString();
        }
        #endregion XML
        #region Callbacks
        /// <summary>
        /// Builds a new map in the enumerator's order and swaps it in whole. Unlike AddButton, this
        /// path gives the buttons neither IgnoreSize nor Parent, and it leaves the selection fields
        /// unchanged.
        /// </summary>
        public override void UpdateControls(IEnumerator<KeyValuePair<string, ICustomUiElement>> enumerator) {
            var lMaps = new OrderedDictionary<string, RibbonButtonControl>();
            while (enumerator.MoveNext()) {
                lMaps.Add(enumerator.Current.Key, enumerator.Current.Value as RibbonButtonControl);
            }
            mButtons = lMaps;
        }

        #endregion Callbacks

        #region ISupportDropDownItemEvents Members

        #region Methods
        /// <summary>
        /// Both Fire methods only raise their event with this drop-down as sender; with no
        /// subscribers they do nothing.
        /// </summary>
        public void FireGetSelectedItemIdEvent() {
            if (OnGetSelectedItemId != null) {
                OnGetSelectedItemId(this);
            }
        }

        public void FireGetSelectedIndexEvent() {
            if (OnGetSelectedItemIndex != null) {
                OnGetSelectedItemIndex(this);
            }
        }
        #endregion Methods

        #endregion ISupportDropDownItemEvents Members
    }
}
