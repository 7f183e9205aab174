/*
 * Describes one gallery entry, identified by an add-in id built from the given string, and renders
 * it as a self-closing item element. The element uses only the inherited properties, so the label,
 * image and tip properties are not written by this class.
 */
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System.Drawing;
using System.Text;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    public class ContextMenuGalleryItem : CustomUiElement, IContextMenuGalleryItem
    {
        #region Properties
        public string Label { get; set; }
        public ImageMsoProperty ImageMso { get; set; }
        public Image Image { get; set; }
        public string Screentip { get; set; }
        public string Supertip { get; set; }
        public bool ShowImage { get; set; }
        public bool ShowLabel { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// The string is wrapped as an Addin-type id, so the entry is a custom one and not a
        /// built-in Office id.
        /// </summary>
        public ContextMenuGalleryItem(string iId)
            : base(new RibbonId(iId, RibbonId.IdTypeEnum.Addin))
        {

        }
        #endregion

        #region Implementation of IContextMenuControl
        public override string GetXML()
        {
            var xmlBuilder = new StringBuilder();
            xmlBuilder.Append("<item");

            // Concatenate XML Attributes
            ConcatenateProperties(xmlBuilder, GetProperties());

            xmlBuilder.Append("/>");

            return xmlBuilder.ToString();
        }
        #endregion
    }
}
