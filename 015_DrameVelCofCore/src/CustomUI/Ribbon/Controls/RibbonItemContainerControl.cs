namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    using System.Collections.Generic;

    using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

    /// <summary>
    /// The ribbon item container control.
    /// </summary>
    public abstract class RibbonItemContainerControl : RibbonBaseContainerExControl, ISupportItemEvents
    {
        /// <summary>
        /// The m invalidate content on drop.
        /// </summary>
        protected bool? _invalidateContentOnDrop;

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonItemContainerControl"/> class.
        /// </summary>
        /// <param name="controId">
        /// The contro id.
        /// </param>
        public RibbonItemContainerControl(string controId)
            : base(controId)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonItemContainerControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        public RibbonItemContainerControl(IdMsoEnum id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonItemContainerControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="iType">
        /// The type.
        /// </param>
        public RibbonItemContainerControl(string id, RibbonId.IdTypeEnum iType)
            : base(id, iType)
        {
        }

        #endregion
        #region Public Methods and Operators

        /// <summary>
        /// Gets the item at the specified index. If item does not exist, null is returned.
        /// </summary>
        /// <param name="iIndex">
        /// The item index.
        /// </param>
        /// <returns>
        /// The item.
        /// </returns>
        public virtual IRibbonItemControl GetItem(int iIndex)
        {
            // Only indexes past the end return null. A negative index is not checked and goes to
            // the collection indexer.
            if (this.mControls.Count <= iIndex)
            {
                return null;
            }

            // The cast assumes that every child is an item control. Any other child throws here.
            return (IRibbonItemControl)this.mControls[iIndex];
        }
        /// <summary>
        /// The get properties.
        /// </summary>
        /// <returns>
        /// The properties.
        /// </returns>
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> returner = base.GetProperties();
            // The attribute is emitted only when a value is set. Null leaves the ribbon default in
            // place.
            if (this._invalidateContentOnDrop.HasValue)
            {
                returner.Add("invalidateContentOnDrop", this._invalidateContentOnDrop.Value ? "true" : "false");
            }

            // The item callbacks are always wired, so items are supplied dynamically and the host
            // must answer every one of them.
            returner.Add("getItemCount", "GetItemCount");
            returner.Add("getItemID", "GetItemID");
            returner.Add("getItemImage", "GetItemImage");
            returner.Add("getItemLabel", "GetItemLabel");
            returner.Add("getItemScreentip", "GetItemScreentip");
            returner.Add("getItemSupertip", "GetItemSupertip");
            return returner;
        }

        /// <summary>
        /// Fires the get item count event.
        /// </summary>
        public void FireGetItemCountEvent()
        {
            this.OnGetItemCount?.Invoke(this);
        }

        /// <summary>
        /// Fires the item id event.
        /// </summary>
        /// <param name="iIndex">
        /// The i index.
        /// </param>
        public void FireGetItemIdEvent(int iIndex)
        {
            this.OnGetItemId?.Invoke(this, iIndex);
        }

        /// <summary>
        /// Fires the item image event.
        /// </summary>
        /// <param name="iIndex">
        /// The i index.
        /// </param>
        public void FireGetItemImageEvent(int iIndex)
        {
            this.OnGetItemImage?.Invoke(this, iIndex);
        }

        /// <summary>
        /// Fires the get item label event.
        /// </summary>
        /// <param name="iIndex">
        /// The i index.
        /// </param>
        public void FireGetItemLabelEvent(int iIndex)
        {
            this.OnGetItemLabel?.Invoke(this, iIndex);
        }

        /// <summary>
        /// Fires the get item screen tip event.
        /// </summary>
        /// <param name="iIndex">
        /// The i index.
        /// </param>
        public void FireGetItemScreentipEvent(int iIndex)
        {
            this.OnGetItemScreentip?.Invoke(this, iIndex);
        }

        /// <summary>
        /// Fires the get item super tip event.
        /// </summary>
        /// <param name="iIndex">
        /// The i index.
        /// </param>
        public void FireGetItemSupertipEvent(int iIndex)
        {
            this.OnGetItemSupertip?.Invoke(this, iIndex);
        }

        #endregion
        #region Events
        /// <summary>
        /// The on get item count event handler.
        /// </summary>
        public event OnGetItemCountEventHandler OnGetItemCount;

        /// <summary>
        /// The on get item id event handler.
        /// </summary>
        public event OnGetItemIdEventHandler OnGetItemId;

        /// <summary>
        /// The on get item image event handler.
        /// </summary>
        public event OnGetItemImageEventHandler OnGetItemImage;

        /// <summary>
        /// The on get item label event handler.
        /// </summary>
        public event OnGetItemLabelEventHandler OnGetItemLabel;

        /// <summary>
        /// The on get item screen tip event handler.
        /// </summary>
        public event OnGetItemScreentipEventHandler OnGetItemScreentip;

        /// <summary>
        /// The on get item super tip event handler.
        /// </summary>
        public event OnGetItemSupertipEventHandler OnGetItemSupertip;
        #endregion

        /// <summary>
        /// Adds a new item at the bottom of this gallery.
        /// </summary>
        /// <param name="iItemControl">
        /// The item.
        /// </param>
        public virtual void AddItem(IRibbonItemControl iItemControl)
        {
            // A single item fires a state change straight away.
            this.AddControl((RibbonItemControl)iItemControl, true);
        }

        /// <summary>
        /// Adds new items at the bottom of this gallery.
        /// </summary>
        /// <param name="iItemControls">
        /// The items.
        /// </param>
        public virtual void AddItems(IEnumerable<IRibbonItemControl> iItemControls)
        {
            foreach (var item in iItemControls)
            {
                // In bulk, each add suppresses its own event, and a single invalidation follows
                // the loop. With an empty sequence, one invalidation still fires.
                this.AddControl((RibbonItemControl)item, false);
            }

            this.FireInvalidationRequiredEvent();
        }
    }
}
