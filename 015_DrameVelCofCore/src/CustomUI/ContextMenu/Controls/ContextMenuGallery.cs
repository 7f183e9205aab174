/*
 * Builds a context-menu gallery element that contains gallery items followed by buttons.
 * GetProperties combines the inherited attributes with fixed callback names for the gallery and
 * its items, and with literal values for the optional size settings. GetXML writes those
 * attributes on an opening gallery tag and nests each item's and each button's XML inside it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    public class ContextMenuGallery :
        ContextMenuControl, IContextMenuGallery
    {
        #region Properties
        public bool ShowImage { get; set; }
        public bool ShowLabel { get; set; }
        public string Screentip { get; set; }
        public string Supertip { get; set; }
        public List<IContextMenuGalleryItem> Items { get; private set; }
        public List<IContextMenuButton> Buttons { get; private set; }
        public string SizeString { get; set; }
        public Int32? Columns { get; set; }
        public Int32? Rows { get; set; }

        public Int32? ItemHeight { get; set; }

        public Int32? ItemWidth { get; set; }

        public bool? InvalidateContentOnDrop { get; set; }

        public string Description { get; set; }
        public ImageMsoProperty ImageMso { get; set; }

        public Image Image { get; set; }

        public string Label { get; set; }
        #endregion

        #region Contructors
        /// <summary>
        /// Both lists start empty and have private setters, so entries arrive only through AddItem,
        /// AddButton or the lists' own methods.
        /// </summary>
        public ContextMenuGallery(RibbonId iId)
            : base(iId, null)
        {
            Items = new List<IContextMenuGalleryItem>();
            Buttons = new List<IContextMenuButton>();
        }
        #endregion

        #region Public Methods and Functions
        /// <summary>
        /// Neither null nor duplicates are rejected here; null entries are simply skipped when the
        /// XML is written.
        /// </summary>
        public void AddItem(IContextMenuGalleryItem iItem)
        {
            Items.Add(iItem);
        }
        public void AddButton(IContextMenuButton iButton)
        {
            Buttons.Add(iButton);
        }
        #endregion

        #region Protected Methods and Functions
        public override Dictionary<String, string> GetProperties()
        {
            Dictionary<String, string> properties = base.GetProperties();
            // Columns and Rows are written as literal numbers (Columns = 3 gives columns="3") and
            // are omitted when null.
            if (Columns != null)
            {
                properties.Add("columns", Columns.Value.ToString());
            }
            if (Rows != null)
            {
                properties.Add("rows", Rows.Value.ToString());
            }
            properties.Add("getLabel", "ContextMenuGetLabel");
            properties.Add("getScreentip", "ContextMenuGetScreentip");
            properties.Add("getSupertip", "ContextMenuGetSupertip");
            properties.Add("getDescription", "ContextMenuGetDescription");
            properties.Add("getShowLabel", "ContextMenuGetShowLabel");
            properties.Add("getImage", "ContextMenuGetImage");
            properties.Add("getShowImage", "ContextMenuGetShowImage");

            properties.Add("getItemImage", "ContextMenuGetGalleryItemImage");
            properties.Add("getItemLabel", "ContextMenuGetGalleryItemLabel");
            properties.Add("getItemScreentip", "ContextMenuGetGalleryItemScreentip");
            properties.Add("getItemSupertip", "ContextMenuGetGalleryItemSupertip");

            // ItemHeight and ItemWidth only decide whether the height and width callbacks are
            // named; their numbers are never written as attributes.
            if (ItemHeight != null)
                properties.Add("getItemHeight", "ContextMenuGetGalleryItemHeight");

            if (ItemWidth != null)
                properties.Add("getItemWidth", "ContextMenuGetGalleryItemWidth");

            // bool.ToString yields True or False, so lowering gives true or false; a null value
            // leaves the attribute out.
            if (InvalidateContentOnDrop != null)
                properties.Add("invalidateContentOnDrop", InvalidateContentOnDrop.Value.ToString().ToLower());

            properties.Add("onAction", "ContextMenuGetGalleryOnAction");

            // A null or empty SizeString writes no sizeString attribute.
            if (!string.IsNullOrEmpty(SizeString))
            {
                properties.Add("sizeString", SizeString);
            }
            return properties;
        }
        #endregion

        #region ICustomUiElement Implementation
        public override string GetXML()
        {
            var xmlBuilder = new StringBuilder();
            xmlBuilder.Append("<gallery");

            // Concatenate XML Attributes
            ConcatenateProperties(xmlBuilder, GetProperties());

            xmlBuilder.Append(">");
            // Add controls for gallery
            foreach (ContextMenuGalleryItem item in Items)
            {
                if (item != null)
                    xmlBuilder.Append(item.GetXML());
            }

            // Buttons are written after all items, under the same cast rule for ContextMenuButton.
            foreach (ContextMenuButton item in Buttons)
            {
                if (item != null)
                    xmlBuilder.Append(item.GetXML());
            }

            xmlBuilder.Append("</gallery>");

            return xmlBuilder.ToString();
        }
        #endregion
    }
}
