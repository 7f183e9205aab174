/*
 * Declares a context-menu gallery that keeps gallery items and buttons in two separate lists and
 * has optional layout settings.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuGallery : ICustomUiElement, IContextMenuControl, ISupportDescriptionProperty
        , ISupportImageProperties, ISupportKeytipProperty, ISupportLabelProperty, ISupportShowImageProperty
        , ISupportShowLabelProperty, ISupportTipProperties
    {
        List<IContextMenuGalleryItem> Items { get; }
        List<IContextMenuButton> Buttons { get; }

        void AddItem(IContextMenuGalleryItem iItem);

        void AddButton(IContextMenuButton iButton);

        string SizeString { get; set; }

        /// <summary>
        /// Columns, Rows, ItemHeight, ItemWidth and InvalidateContentOnDrop are nullable, so null
        /// can stand for an unset value, which differs from 0 or false.
        /// </summary>
        int? Columns { get; set; }

        int? Rows { get; set; }

        int? ItemHeight { get; set; }

        int? ItemWidth { get; set; }

        bool? InvalidateContentOnDrop { get; set; }
    }
}
