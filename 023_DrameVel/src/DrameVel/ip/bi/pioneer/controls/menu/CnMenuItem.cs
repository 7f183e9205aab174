using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.controls.menu
{
    /// <summary>
    /// CnMenuItem represents an item of a menu.
    /// </summary>
    public class CnMenuItem : ICloneable
    {
        #region fields
        /// <summary>
        /// The ID of the menu item
        /// </summary>
        protected string pID;
        /// <summary>
        /// The text of the menu item
        /// </summary>
        protected string pText;
        /// <summary>
        /// The tooltip of the menu item
        /// </summary>
        protected string pTooltip;
        /// <summary>
        /// The supertip (like the tooltip, but with richtext extension support) of the menu item
        /// </summary>
        protected string pSupertip;
        /// <summary>
        /// Value indicating if the menu item is enabled or not
        /// </summary>
        protected bool pEnabled = false;
        /// <summary>
        /// Value indicating if the menu item has toggle state
        /// </summary>
        protected bool pToggleState;
        /// <summary>
        /// Value that indicates if the menu item is visible or not
        /// </summary>
        protected bool pVisible = true;
        /// <summary>
        /// Value that indicates the image of the item (will first be used when set to not null)
        /// </summary>
        protected Image pImage;
        /// <summary>
        /// Value that indicates wether the memu item shall be ignored some where.
        /// </summary>
        protected bool mSkipDisplay;
        /// <summary>
        /// Id of the image to be set as image (will be used if image is not set)
        /// </summary>
        protected int pImageId = -1;
        /// <summary>
        /// List of sub items
        /// </summary>
        protected List<CnMenuItem> pItems;
        /// <summary>
        /// Contains the menu item type
        /// </summary>
        protected CnMenuItemType pMenuItemType;
        /// <summary>
        /// Default enity for split button.
        /// </summary>
        private CnMenuItem mDefaultItem = null;
        /// <summary>
        /// Max numbers to be displayed.
        /// </summary>
        protected int mMaxItems = 10;
        /// <summary>
        /// Key tip to be displayed. Only works properly if there is only one menu level.
        /// </summary>
        private string mKeyTip = "";
        #endregion fields

        /// <summary>
        /// Initializes a new instance of the <see cref="CnMenuItem"/> class.
        /// </summary>
        public CnMenuItem()
        {
            // Always non-null after construction; Enabled, Visible and Clone all enumerate it
            // without a null check.
            pItems = new List<CnMenuItem>();                        
        }

        /// <summary>
        /// Initializes all commands contained in current menu item and in all sub menu items (if a command is available).
        /// </summary>
        /// <param name="iCommandProcessor">Command processor to be used to get command with respect to command id. Command id needs to be unique within command context.</param>
        public virtual void InitCommands(CoCommandProcessor iCommandProcessor)
        {
            // Recurses into sub items; a split button's default item is outside Items, so it is
            // initialized explicitly.
            foreach (CnMenuItem lMenuItem in pItems)
            {
                if (lMenuItem.DefaultItem != null)
                {
                    lMenuItem.DefaultItem.InitCommands(iCommandProcessor);
                }
                lMenuItem.InitCommands(iCommandProcessor);
            }
        }

        /// <summary>
        /// Gets/Sets the ID of the menu item.
        /// </summary>
        public virtual string ID
        {
            get { return pID; }
            set { pID = value; }
        }

        /// <summary>
        /// Gets/Sets the text of the menu item.
        /// </summary>
        public string Text
        {
            get { return pText; }
            set { pText = value; }
        }

        /// <summary>
        /// Gets/Sets the tooltip of the menu item.
        /// </summary>
        public string Tooltip
        {
            get { return pTooltip; }
            set { pTooltip = value; }
        }

        /// <summary>
        /// Gets/Sets the supertip of the menu item.
        /// </summary>
        public string Supertip
        {
            get { return pSupertip; }
            set { pSupertip = value; }
        }

        /// <summary>
        /// Gets/Sets a value that indicates whether the menu item is enabled or disaled. If there are sub items, it 
        /// will return whether at least one sub item is enabled.
        /// </summary>
        public bool Enabled
        {
            get
            {
                // Enabled if at least one internal item is enabled
                bool isEnabled = true;
                // With sub items, the item's own pEnabled is ignored and the result is true as
                // soon as any sub item is enabled, checked recursively; an empty item uses
                // pEnabled, which defaults to false.
                if (Items.Count > 0)
                {
                    // otherwise pEnabled is false for menu that contains a context menu plus menu commands e.g. share popup
                    isEnabled = false;
                    foreach (CnMenuItem item in Items)
                    {
                        if (item.Enabled)
                        {
                            isEnabled = true;
                            break;
                        }
                    }
                }
                else
                {
                    isEnabled = pEnabled;
                }
                return isEnabled;
            }
            // Has no effect on the getter while sub items exist.
            set { pEnabled = value; }
        }

        /// <summary>
        /// Gets/Sets a value that indicates whether the menu item has toggle state or not
        /// </summary>
        public bool ToggleState
        {
            get
            {
                return pToggleState;
            }
            set
            {
                pToggleState = value;
            }
        }

        /// <summary>
        /// Gets/Sets a value that indicates whether the menu item is visible or not. If there are sub items, it 
        /// will return whether at least one sub item is visible.
        /// </summary>
        public bool Visible
        {
            get
            {
                // Visible if at least one internal item is visible
                bool isVisible = true;
                // Same rule as Enabled: with sub items, the item is visible if any sub item is
                // visible; the setter matters only for leaf items.
                if (Items.Count > 0)
                {
                    isVisible = false;
                    foreach (CnMenuItem item in Items)
                    {
                        if (item.Visible)
                        {
                            isVisible = true;
                            break;
                        }
                    }
                }
                else
                {
                    isVisible = pVisible;
                }
                return isVisible;
            }
            set { pVisible = value; }
        }

        /// <summary>
        /// Gets/Sets a value that indicates whether the menu item should be ignored in the process of displaying a menu or not
        /// </summary>
        public bool SkipDisplay
        {
            get { return mSkipDisplay; }
            set { mSkipDisplay = value; }
        }

        /// <summary>
        /// Gets/Sets the default item in case of split button.
        /// </summary>
        public CnMenuItem DefaultItem
        {
            get { return mDefaultItem; }
            set { mDefaultItem = value; }
        }

        /// <summary>
        /// Gets/Sets the sub menu items.
        /// </summary>
        public List<CnMenuItem> Items
        {
            get { return pItems; }
            set { pItems = value; }
        }

        /// <summary>
        /// Gets/Sets the id of the image of the pMenuItem. This property can either be set manually or get via CoCommandProcessor.GetCommandImageId.
        /// </summary>
        public virtual int ImageId
        {
            get { return pImageId; }
            set { pImageId = value; }
        }

        /// <summary>
        /// Gets/Sets the image of the menu item. If the image is null ImageId is treaded to retrieve the right image. 
        /// If there was an Image set explicitly it has first priority.
        /// </summary>
        public virtual System.Drawing.Image Image
        {
            get
            {
                if (pImage != null)
                    return pImage;
                // With no explicit image and the default id of -1, the result depends on how
                // CoSharedImageList handles that id.
                return CoSharedImageList.GetImage(pImageId, CoSharedImageList.ImageSizesEnum.Image16x16);
            }
            set { pImage = value; }
        }

        /// <summary>
        /// Gets the image of the menu item if the image is null ImageId is treaded to retrieve the right image
        /// If there was an Image set explicitly it has first priority.
        /// </summary>
        public virtual Image LargeImage
        {
            get
            {
                if (pImage != null)
                    return pImage;
                // An explicit image wins for every size and is not rescaled to 32.
                return CoSharedImageList.GetImage(pImageId, CoSharedImageList.ImageSizesEnum.Image32x32);
            }
        }

        /// <summary>
        /// Gets the image of the menu item if the image is null ImageId is treaded to retrieve the right image
        /// If there was an Image set explicitly it has first priority.
        /// </summary>
        public virtual Image SmallImage
        {
            get
            {
                if (pImage != null)
                    return pImage;
                return CoSharedImageList.GetImage(pImageId, CoSharedImageList.ImageSizesEnum.Image16x16);
            }
        }


        /// <summary>
        /// Gets/Sets the type of the menu item.
        /// </summary>
        public CnMenuItemType MenuItemType
        {
            get { return pMenuItemType; }
            set { pMenuItemType = value; }
        }

        /// <summary>
        /// Number of elements to be displayed in recent items.
        /// </summary>
        public int MaxItems
        {
            get { return mMaxItems; }
            set { mMaxItems = value; }
        }

        /// <summary>
        /// Gets/Sets the KeyTip
        /// </summary>
        public string KeyTip
        {
            get { return mKeyTip; }
            set { mKeyTip = value; }
        }

        /// <summary>
        /// Adds a new item to the menu.
        /// </summary>
        /// <param name="iItem">item to be added</param>
        public void AddItem(CnMenuItem iItem)
        {
            if (!pItems.Contains(iItem))
            {
                pItems.Add(iItem);
            }
        }

        /// <summary>
        /// Removes an item from the menu.
        /// </summary>
        /// <param name="iItem">item to be removed</param>
        public void RemoveItem(CnMenuItem iItem)
        {
            if (pItems.Contains(iItem))
            {
                pItems.Remove(iItem);
            }
        }

        /// <summary>
        /// Returns a clone of the menu item.
        /// </summary>
        /// <returns></returns>
        public virtual Object Clone()
        {
            CnMenuItem lNewItem = new CnMenuItem();

            CopyFields(lNewItem);

            return lNewItem;
        }

        /// <summary>
        /// Copies the fields and sub items of this menu item to the given menu item.
        /// </summary>
        protected void CopyFields(CnMenuItem lNewItem)
        {
            // GetFields runs on the target's runtime type, so a subclass target also receives its
            // own private fields; this object must be of that same type or SetValue fails.
            FieldInfo[] lFields = lNewItem.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            int i = 0;
            foreach (FieldInfo lField in lFields)
            {
                if (lField.FieldType.GetInterface("ICloneable", true) != null)
                {
                    ICloneable iCloneObj = (ICloneable)lField.GetValue(this);
                    if (iCloneObj != null)
                    {
                        // A null ICloneable field is skipped, so the target keeps its constructor
                        // value; for example, mDefaultItem stays null.
                        lFields[i].SetValue(lNewItem, iCloneObj.Clone());
                    }
                }
                else
                {
                    lFields[i].SetValue(lNewItem, lField.GetValue(this));
                }
                i++;
            }

            // Private fields of this class are not returned for a subclass type, so copy them here.
            if (mDefaultItem != null)
            {
                lNewItem.mDefaultItem = (CnMenuItem)mDefaultItem.Clone();
            }
            lNewItem.mKeyTip = mKeyTip;

            // Sub items are deep-cloned into a fresh list, so the clone never shares the list with
            // the source.
            lNewItem.pItems = new List<CnMenuItem>();
            foreach (CnMenuItem lMenuItem in pItems)
            {
                lNewItem.pItems.Add((CnMenuItem)lMenuItem.Clone());
            }
        }

        /// <summary>
        /// Method Dispose for implementation of interface IDisposable.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
