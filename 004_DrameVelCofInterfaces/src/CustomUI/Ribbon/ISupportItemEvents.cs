/*
 * Declares item handling for list-style controls. Items are added one at a time or in bulk, read
 * back by index, and cleared. Each item's id, image, label and tips are requested through events,
 * raised by Fire methods that take the item's index.
 */
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportItemEvents
    {
        void AddItem(IRibbonItemControl iItemControl);

        void AddItems(IEnumerable<IRibbonItemControl> iItemControls);

        IRibbonItemControl GetItem(int iIndex);

        void ClearItems();

        event OnGetItemCountEventHandler OnGetItemCount;

        void FireGetItemCountEvent();

        event OnGetItemIdEventHandler OnGetItemId;

        void FireGetItemIdEvent(int iIndex);

        event OnGetItemImageEventHandler OnGetItemImage;

        void FireGetItemImageEvent(int iIndex);

        event OnGetItemLabelEventHandler OnGetItemLabel;

        void FireGetItemLabelEvent(int iIndex);

        event OnGetItemScreentipEventHandler OnGetItemScreentip;

        void FireGetItemScreentipEvent(int iIndex);

        event OnGetItemSupertipEventHandler OnGetItemSupertip;

        void FireGetItemSupertipEvent(int iIndex);
    }
}
