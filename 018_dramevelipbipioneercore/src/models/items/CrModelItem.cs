using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models.items
{
    /// <summary>
    /// CrModelItem contains all properties that are necessary to display an item in the formula list.
    /// </summary>
    [Serializable]
    public abstract class CrModelItem : CrModelBase, ICrModelItem
    {
        public const String PROPERTY_DESCRIPTION = "Description";
        private CoPropertyString mDescription;
        protected bool mIgnoreEvents = false;
        private bool mIsDisplayed;

        private bool mIsGridContainer;
        /// <summary>
        /// Constructs a ModelItem instance.
        /// </summary>
        /// <param name="iParent">The parent model.</param>
        /// <param name="iKey">Unique reference key.</param>
        ///
        public CrModelItem(ICrModel iParent, String iKey) : base(iParent, iKey)
        {
            // The key property is relabelled for display; its value stays the key.
            Key.Text = CoLanguageOptions.GetLocalizedText("lbl.FormulaAlias", "Formel Alias");
            mIsDisplayed = true;
            mDescription = new CoPropertyString();
            mDescription.Name = PROPERTY_DESCRIPTION;
            mDescription.Text = CoLanguageOptions.GetLocalizedText("lbl.Name", "Name");
            // The description starts out as the key, so the display text equals the key until
            // renamed.
            mDescription.Value = iKey;
            mDescription.Owner = this;
            // Description changes are reported as model changes through the shared handler.
            mDescription.PropertyChangedEvent += new CommonEventHandler(EhPropertyChangedEvent);
        }

        /// <summary>
        /// Gets the formula model property for the name of the item.
        /// </summary>
        public CoPropertyString Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        public bool IsDisplayed
        {
            get { return mIsDisplayed; }
            set { mIsDisplayed = value; }
        }
        /// <summary>
        /// Deletes the object by releasing all references in the model and calling the releases event.
        /// Afterwards it calls a further cleanup in the base class.
        /// </summary>
        public override void Delete()
        {
            if (!Deleted)
            {
                Release();
                // Unregisters the item under its key before the base marks it deleted.
                ModelApplication.ItemManager.RemoveItem(Key.StringValue);
                base.Delete();
            }
        }

        /// <summary>
        /// Fills the properties of this object with the properties of the templateobject.
        /// This method is only for recreating items in case of application restart.
        /// No business logic should be attached to set, since only variable part of model is stored.
        /// </summary>
        /// <param name="iTemplate">Teh template.</param>
        public void FillFromTemplate(CrModelItem iTemplate)
        {
            // Copies only the description, the variable part kept across restarts.
            Description.StringValue = iTemplate.Description.StringValue;
        }

        public bool IsGridContainer
        {
            get { return mIsGridContainer; }
            set { mIsGridContainer = value; }
        }

        public virtual void ProcessFirstRefresh()
        {
        }

        public virtual void PrepareForRestart()
        {
        }

        public override string GetDisplayText()
        {
            return Description.StringValue;
        }
    }
}
