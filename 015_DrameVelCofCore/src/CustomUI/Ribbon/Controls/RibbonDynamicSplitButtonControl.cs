namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    using System.Collections.Generic;
    using System.Text;
    using DrameVel.Cof.Framework;
    using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

    /// <summary>
    /// The ribbon dynamic button control.
    /// </summary>
    public class RibbonDynamicSplitButtonControl : RibbonSplitBaseControl, IRibbonDynamicSplitButtonControl
    {
        #region Fields

        /// <summary>
        /// The m button.
        /// </summary>
        protected RibbonButtonControl mButton;

        /// <summary>
        /// The m max item.
        /// </summary>
        protected int mMaxItem;

        /// <summary>
        /// The m show menu group header.
        /// </summary>
        protected bool mShowMenuGroupHeader = true;

        /// <summary>
        /// The m use large icons.
        /// </summary>
        protected bool mUseLargeIcons;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonDynamicSplitButtonControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="iMaxItem">
        /// The maximum number of items.
        /// </param>
        public RibbonDynamicSplitButtonControl(string id, int iMaxItem)
            : base(id)
        {
            // The list capacity is only a hint; the real count of menu items comes from the loop
            // in CreateButtonList. A negative maximum would throw here.
            this.DynamicButtons = new List<IRibbonButtonControl>(iMaxItem);
            // The maximum must be stored before CreateButtonList runs, because that loop reads it.
            // With zero the menu is emitted with no items.
            this.mMaxItem = iMaxItem;
            this.CreateButtonList();
        }

        #endregion

        #region Public Events

        /// <summary>
        /// The on index changed action.
        /// </summary>
        public event IndexChangedActionEventHandler OnIndexChangedAction;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the button.
        /// </summary>
        public IRibbonButtonControl Button
        {
            get
            {
                return this.mButton;
            }

            set
            {
                // A value that is not a RibbonButtonControl becomes null here, and the next line
                // then throws.
                this.mButton = value as RibbonButtonControl;
                // The main button's visibility is not written into its own markup; the split
                // button as a whole carries it.
                this.mButton.mIncludeVisible = false;
                // The button is laid out at the split button's size, so its own size attribute is
                // not emitted.
                this.mButton.IgnoreSize = true;
            }
        }

        /// <summary>
        /// Gets or sets the screentip.
        /// </summary>
        public override string Screentip
        {
            get
            {
                string returner = null;
                if (this.mButton != null)
                {
                    returner = this.mButton.Screentip;
                }

                return returner;
            }

            set
            {
                if (this.mButton != null)
                {
                    this.mButton.Screentip = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the super tip.
        /// </summary>
        public override string Supertip
        {
            get
            {
                string returner = null;
                if (this.mButton != null)
                {
                    returner = this.mButton.Supertip;
                }

                return returner;
            }

            set
            {
                if (this.mButton != null)
                {
                    this.mButton.Supertip = value;
                }
            }
        }
        /// <summary>
        /// Gets the xml code for this button.
        /// </summary>
        /// <returns>
        /// The xml code for this button.
        /// </returns>
        public override string GetXML()
        {
            StringBuilder returner = new StringBuilder();
            Dictionary<string, string> attributes = this.GetProperties();
            returner.Append("<splitButton");
            this.ConcatenateProperties(returner, attributes);
            returner.Append(">");

            if (this.mButton != null)
            {
                returner.Append(this.mButton.GetXML());
            }

            // Without a Button the menu keeps the split button's own attributes.
            if (this.mButton != null)
            {
                attributes = this.mButton.GetProperties();
            }
            // The menu borrows these attributes but needs its own unique id, for example
            // "X" becomes "X.menu". This must match the id prefix used for the item buttons.
            attributes[this.CreateIdKey()] += ".menu";
            // The menu is not clickable and has no description of its own, so these callbacks are
            // dropped from the borrowed attributes.
            attributes.Remove("onAction");
            attributes.Remove("getDescription");
            returner.Append("<menu");
            this.ConcatenateProperties(returner, attributes);
            returner.Append(">");
            // Items are written in collection order, so the position of a button here is the index
            // reported by the action event.
            foreach (KeyValuePair<string, RibbonControl> pair in this.mControls)
            {
                returner.Append(pair.Value.GetXML());
            }

            returner.Append("</menu>");
            returner.Append("</splitButton>");

            return returner.ToString();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the dynamic buttons.
        /// </summary>
        public List<IRibbonButtonControl> DynamicButtons { get; private set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The add control.
        /// </summary>
        /// <param name="itemControl">
        /// The item control.
        /// </param>
        /// <param name="iFireStateChangeEvent">
        /// The i fire state change event.
        /// </param>
        public void AddControl(ICustomUiElement itemControl, bool iFireStateChangeEvent)
        {
            base.AddControl(itemControl as RibbonControl, iFireStateChangeEvent);
        }

        /// <summary>
        /// The fire action event.
        /// </summary>
        /// <param name="iSelectedId">
        /// The selected id.
        /// </param>
        /// <param name="iSelectedIndex">
        /// The selected index.
        /// </param>
        public void FireActionEvent(string iSelectedId, int iSelectedIndex)
        {
            this.OnIndexChangedAction?.Invoke(this, iSelectedId, iSelectedIndex);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The create button list.
        /// </summary>
        private void CreateButtonList()
        {
            for (int i = 0; i < this.mMaxItem; i++)
            {
                // Ids follow the pattern "<id>.menu.item<i>", for example "S.menu.item0" through
                // "S.menu.item4" when the maximum is 5. Each one stays unique within the parent's
                // id.
                IRibbonButtonControl button = FrameworkGlobals.CofOfficeApplication.RibbonFactory.CreateButton(this.Id + ".menu.item" + i);
                // Every slot starts hidden. Callers fill a slot and make it visible, so the menu
                // shows only the items in use.
                button.Visible = false;
                // Every slot reports its clicks back through this control, which turns the click
                // into an index event.
                button.OnButtonAction += this.OnMenuButtonAction;
                // The button goes into mControls, which is the collection GetXML renders.
                // DynamicButtons below keeps a typed reference to the same button.
                this.AddControl(button, true);
                this.DynamicButtons.Add(button);
            }
        }

        /// <summary>
        /// The on menu button action.
        /// </summary>
        /// <param name="iControl">
        /// The i control.
        /// </param>
        private void OnMenuButtonAction(ICustomUiElement iControl)
        {
            // Clicks from controls that are not in this menu are ignored.
            if (this.mControls.ContainsKey(iControl.Id))
            {
                // The index is the button's position in mControls. This matches the slot number
                // only while the item buttons are the only controls in the collection.
                this.FireActionEvent(iControl.Id, this.mControls.IndexOfKey(iControl.Id));
            }
        }

        #endregion
    }
}
