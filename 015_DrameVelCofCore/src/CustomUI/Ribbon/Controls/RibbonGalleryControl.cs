namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    using System.Collections.Generic;
    using System.Text;
    using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

    public class RibbonGalleryControl : RibbonDropDownControl, IRibbonGalleryControl
    {
        #region Fields

        /// <summary>
        /// The m columns.
        /// </summary>
        private FixedIntProperty mColumns = new FixedIntProperty();

        /// <summary>
        /// The m description.
        /// </summary>
        protected string mDescription;

        /// <summary>
        /// The m item height.
        /// </summary>
        private int mItemHeight;

        /// <summary>
        /// The m item width.
        /// </summary>
        private int mItemWidth;

        /// <summary>
        /// The m rows.
        /// </summary>
        private FixedIntProperty mRows = new FixedIntProperty();

        /// <summary>
        /// The m size.
        /// </summary>
        protected SizePropertyEnum mSize;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonGalleryControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The control id.
        /// </param>
        public RibbonGalleryControl(string id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonGalleryControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        public RibbonGalleryControl(IdMsoEnum id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonGalleryControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="iType">
        /// The type.
        /// </param>
        public RibbonGalleryControl(string id, RibbonId.IdTypeEnum iType)
            : base(id, iType)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the columns.
        /// </summary>
        public virtual int Columns
        {
            get
            {
                return this.mColumns.Value;
            }

            set
            {
                this.mColumns.Value = value;
            }
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The get properties.
        /// </summary>
        /// <returns>
        /// The properties.
        /// </returns>
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> returner = base.GetProperties();

            if (this.mColumns.Initialized)
            {
                returner.Add("columns", $"{this.mColumns.Value}");
            }

            // These three callbacks are always emitted, so the handlers must exist for every
            // gallery. The item height callback name starts with a lowercase letter, unlike the
            // others.
            returner.Add("getDescription", "GetDescription");
            returner.Add("getItemHeight", "getItemHeight");
            returner.Add("getItemWidth", "GetItemWidth");

            // Rows and columns are emitted only when set explicitly; otherwise the ribbon picks
            // the layout.
            if (this.mRows.Initialized)
            {
                returner.Add("rows", $"{this.mRows.Value}");
            }

            // A gallery hosted inside another control can skip its own size by setting IgnoreSize.
            if (!this.IgnoreSize)
            {
                returner.Add("getSize", "GetSize");
            }

            return returner;
        }

        /// <summary>
        /// The get xml.
        /// </summary>
        /// <returns>
        /// The xml.
        /// </returns>
        public override string GetXML()
        {
            StringBuilder returner = new StringBuilder();
            returner.Append("<gallery");

            this.ConcatenateProperties(returner, this.GetProperties());
            returner.Append(">");

            // Only the buttons are rendered here, below the items. The items themselves come from
            // the get-item callbacks.
            foreach (KeyValuePair<string, RibbonButtonControl> pair in this.mButtons)
            {
                returner.Append(pair.Value.GetXML());
            }

            returner.Append("</gallery>");
            return returner.ToString();
        }

        /// <summary>
        /// The add item.
        /// </summary>
        /// <param name="iButtonControl">
        /// The item.
        /// </param>
        public void AddButton(IRibbonButtonControl iButtonControl)
        {
            // A value that is not a RibbonButtonControl is passed on as null.
            base.AddButton(iButtonControl as RibbonButtonControl);
        }

        /// <summary>
        /// Fires the get item height event.
        /// </summary>
        public void FireGetItemHeightEvent()
        {
            this.OnGetItemHeight?.Invoke(this);
        }

        /// <summary>
        /// Fires the get item width event.
        /// </summary>
        public void FireGetItemWidthEvent()
        {
            this.OnGetItemWidth?.Invoke(this);
        }

        /// <summary>
        /// Fires the get size event.
        /// </summary>
        public void FireGetSizeEvent()
        {
            this.OnGetSize?.Invoke(this);
        }

        /// <summary>
        /// The on get item height event handler.
        /// </summary>
        public event OnGetItemHeightEventHandler OnGetItemHeight;

        /// <summary>
        /// The on get item width event handler.
        /// </summary>
        public event OnGetItemWidthEventHandler OnGetItemWidth;

        /// <summary>
        /// The on get size event handler.
        /// </summary>
        public event OnGetSizeEventHandler OnGetSize;

        #endregion

        /// <summary>
        /// Gets or sets the rows.
        /// </summary>
        public virtual int Rows
        {
            get
            {
                return this.mRows.Value;
            }

            set
            {
                this.mRows.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets a description used for the entire gallery. For a ShowItemLabel="false" gallery, this description is used. The description is ignored if the gallery has the ShowItemLabel="true" or is in a menu on a split button. You can use this attribute only if you do not specify, geImage, getItemCount, getItemID, getItemImage, getItemLabel, getItemScreentip, or getItemSupertip for the gallery. Otherwise, you need to supply a callback for getDescription.
        /// </summary>
        public string Description
        {
            get => this.mDescription;
            set
            {
                // When the value is unchanged, the invalidation is skipped, which saves a ribbon
                // refresh.
                if (this.mDescription == value)
                {
                    return;
                }

                this.mDescription = value;
                this.FireInvalidationRequiredEvent();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether invalidate content on drop.
        /// </summary>
        public virtual bool? InvalidateContentOnDrop
        {
            get => this._invalidateContentOnDrop;
            set
            {
                // Assigning null always passes through. A value is compared only when one is
                // already held. Unlike the other setters, this one does not trigger an
                // invalidation.
                if (this._invalidateContentOnDrop.HasValue)
                {
                    if (this._invalidateContentOnDrop == value)
                    {
                        return;
                    }
                }

                this._invalidateContentOnDrop = value;
            }
        }

        /// <summary>
        /// Gets or sets the item height of the gallery.
        /// </summary>
        public virtual int ItemHeight
        {
            get => this.mItemHeight;
            set
            {
                // ItemHeight and ItemWidth reach the ribbon through callbacks, so a change must
                // invalidate the control for it to be asked again.
                if (this.mItemHeight == value)
                {
                    return;
                }

                this.mItemHeight = value;
                this.FireInvalidationRequiredEvent();
            }
        }

        /// <summary>
        /// Gets or sets the item width of the gallery.
        /// </summary>
        public virtual int ItemWidth
        {
            get => this.mItemWidth;
            set
            {
                if (this.mItemWidth == value)
                {
                    return;
                }

                this.mItemWidth = value;
                this.FireInvalidationRequiredEvent();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ignore the size. If true, ribbon supply will be used.
        /// </summary>
        public bool IgnoreSize { get; set; }

        /// <summary>
        /// Gets or sets the size of the gallery.
        /// </summary>
        public SizePropertyEnum Size
        {
            get => this.mSize;
            set
            {
                if (this.mSize == value)
                {
                    return;
                }

                this.mSize = value;
                this.FireInvalidationRequiredEvent();
            }
        }
    }
}
