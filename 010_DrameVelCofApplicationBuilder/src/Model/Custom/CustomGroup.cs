using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Xml.Serialization;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// Class CustomGroup. It models a custom group which is located inside a CustomTab for the ribbon view.
    /// </summary>
    [SuppressMessage("Minor Code Smell", "S3881:\"IDisposable\" should be implemented correctly")]
    public class CustomGroup : Group, ISupportImageProperties
    {
        private System.Drawing.Image _image;

        /// <inheritdoc />
        public CustomGroup() : this(false)
        {
        }

        /// <inheritdoc />
        [XmlIgnore]
        public ImageMsoProperty ImageMso
        {
            // Groups never expose an MSO image, and the setter discards any value.
            get 
            {
                // Group/SubGroup can't have MSO
                return null;
            }

            set
            {
                /* Group doesn't have Mso */
            }
        }

        /// <inheritdoc />
        [XmlIgnore]
        public Image Image
        {
            get
            {
                // The image is cached after the first successful read, so later property changes
                // are not reflected while a cached image exists.
                if (_image != null)
                {
                    return _image;
                }

                // Embedded image data takes priority; the named image property is used only when
                // there is no data or it yields null.
                if (this[PropertyType.ImageData] is ImageDataProperty imageProp && !imageProp.IsEmpty)
                {
                    _image = imageProp.GetImage();
                }
                // A null result is not cached, so the lookup is tried again on each read.
                return _image ?? (_image = CustomControlImageHelper.GetCustomImage(GetProperty<ImageProperty>().Value as string));  
            }

            // Assignments are ignored; the image comes only from the image properties.
            set
            {
                /* A Custom Group doesn't have image. */
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomGroup" /> class.
        /// </summary>
        /// <param name="fillProperties">if set to <c>true</c> [property fill mode].</param>
        public CustomGroup(bool fillProperties)
        {
            Type = ControlType.Group;
            Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Group", "Group"); 
            // Type and Name are set before FillProperties so filling can rely on them.
            if (fillProperties == true)
            {
                FillProperties();
            }

            IsCustomControl = true;
            IsConfigurableControl = true;
        }

#pragma warning disable S1845 // Methods and fields should not differ only by capitalization
        /// <summary>
        /// Create the UI element related to the CofControl.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="targetArtefact">the target artefact.</param>
        /// <param name="pluginId">Current Plugin Id</param>
        /// <returns>
        /// The ICustomUiElement defined by the CofControl
        /// </returns>
        /// <exception cref="System.InvalidOperationException">CreateUiElement must be called on CustomGroup for the Ribbon artefact only</exception>
        public override ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            // The artefact is checked before the factory, so a wrong artefact throws even when no
            // RibbonFactory is present.
            if (targetArtefact != CofArtefact.RibbonArtefact)
            {
                throw new InvalidOperationException("CreateUiElement must be called on CustomGroup for the Ribbon artefact only");
            }

            // A factory that is not the concrete RibbonFactory yields null.
            RibbonFactory ribbonFactory = FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory;
            if (ribbonFactory != null)
            {
                // Saved so the finally block restores it; it also runs after the return on the
                // success path.
                string currentOwner = ribbonFactory.CurrentOwner;
                try
                {
                    ribbonFactory.CurrentOwner = pluginId;
                    IRibbonGroupControl ribbonGroupCreated = ribbonFactory.CreateGroup(Id);
                    ribbonGroupCreated.Label = Label;
                    // Callbacks are wired only when the created group supports them; otherwise the
                    // static label and image stay as set.
                    if (ribbonGroupCreated is ISupportGetLabelCallback groupLabel)
                    {
                        groupLabel.GetLabelCallback += callback.GetLabel;
                    }
                    ribbonGroupCreated.Image = Image;
                    if (ribbonGroupCreated is ISupportGetImageCallback groupImage)
                    {
                        groupImage.GetImageCallback += callback.GetImage;
                    }
                    ribbonGroupCreated.Visible = true;
                    return ribbonGroupCreated;
                }
                finally
                {
                    // Restoring the owner keeps later ribbon creations from being attributed to
                    // this plugin.
                    ribbonFactory.CurrentOwner = currentOwner;
                }
            }

            return null;
        }
#pragma warning restore S1845 // Methods and fields should not differ only by capitalization
    }
}
