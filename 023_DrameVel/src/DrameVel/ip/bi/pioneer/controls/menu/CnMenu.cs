using System;
using System.Collections.Generic;
using System.Reflection;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.menu
{
    /// <summary>
    /// Represents a menu which can be build with menus and menu items
    /// </summary>
    public class CnMenu : ICloneable
    {
        /// <summary>
        /// Plain fields; Clone copies them through reflection, so any field added here is copied
        /// automatically.
        /// </summary>
        private string mName;
        private string mId;
        private List<CnMenuItem> mItems;
        private bool mSkipDisplay;
        private string mKeyTip = "";

        /// <summary>
        /// a new instance of the CnMenu class
        /// </summary>
        public CnMenu(string iId, string iName)
        {
            mId = iId;
            mName = iName;

            mItems = new List<CnMenuItem>();
        }

        /// <summary>
        /// Gets a value indetifying the menu item
        /// </summary>
        public string ID
        {
            get { return mId; }
        }

        /// <summary>
        /// Gets/Sets a value indetifying the KeyTip
        /// </summary>
        public string KeyTip
        {
            get { return mKeyTip; }
            set { mKeyTip = value; }
        }

        /// <summary>
        /// Gets a value indentifying the name of the menu.
        /// </summary>
        public string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// Gets the items of the menu.
        /// </summary>
        public List<CnMenuItem> Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        /// <summary>
        /// Gets/Sets a value that indicates whether the menu is display or not
        /// </summary>
        public bool SkipDisplay
        {
            get { return mSkipDisplay; }
            set { mSkipDisplay = value; }
        }

        /// <summary>
        /// Adds a new item to the menu.
        /// </summary>
        /// <param name="iItem"></param>
        public void AddItem(CnMenuItem iItem)
        {
            // Duplicate adds are ignored, using List.Contains with the item type's equality.
            if (!mItems.Contains(iItem))
            {
                mItems.Add(iItem);
            }
        }

        /// <summary>
        /// Removes an item from the menu.
        /// </summary>
        /// <param name="iItem"></param>
        public void RemoveItem(CnMenuItem iItem)
        {
            // Removing an item that is absent has no effect.
            if (mItems.Contains(iItem))
            {
                mItems.Remove(iItem);
            }
        }

        /// <summary>
        /// Initializes all commands contained in current menu item and in sub menu items.
        /// </summary>
        /// <param name="iCommandProcessor">Command processor to be used to get command with respect to command id. Command id needs to be unique within command context.</param>
        public void InitCommands(CoCommandProcessor iCommandProcessor)
        {
            // The default item of a split button is not part of Items, so it is initialized
            // separately before the item itself.
            foreach (CnMenuItem lMenuItem in mItems)
            {
                if (lMenuItem.DefaultItem != null)
                {
                    lMenuItem.DefaultItem.InitCommands(iCommandProcessor);
                }
                lMenuItem.InitCommands(iCommandProcessor);
            }
        }

        /// <summary>
        /// Return a clone of the menu.
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            CnMenu lNewMenu = new CnMenu(this.mId, mName);

            // Reflection copies every instance field: ICloneable fields are cloned (a null one
            // stays null), and all others are copied by reference.
            FieldInfo[] lFields = lNewMenu.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            int i = 0;
            foreach (FieldInfo lField in lFields)
            {             
                if (lField.FieldType.GetInterface("ICloneable", true) != null)
                {
                    ICloneable iCloneObj = (ICloneable)lField.GetValue(this);
                    if (iCloneObj != null)
                    {
                        lFields[i].SetValue(lNewMenu, iCloneObj.Clone());
                    }
                }
                else
                {
                    lFields[i].SetValue(lNewMenu, lField.GetValue(this));
                }
                i++;
            }

            // Replaces the list reference copied above so the two menus never share an item list;
            // each item is deep-cloned.
            lNewMenu.mItems = new List<CnMenuItem>();
            foreach (CnMenuItem lMenuItem in mItems)
            {
                lNewMenu.mItems.Add((CnMenuItem)lMenuItem.Clone());
            }

            return lNewMenu;
        }

        /// <summary>
        /// Method Dispose for implementation of interface IDisposable.
        /// </summary>
        public void Dispose()
        {
            // Only the items are disposed; the menu itself holds nothing else that needs disposal.
            foreach (CnMenuItem lMenuItem in mItems)
            {
                lMenuItem.Dispose();
            }
        }
    }
}
