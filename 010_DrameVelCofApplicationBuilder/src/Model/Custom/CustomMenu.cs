/*
 * Models a submenu control and creates the matching ribbon or context menu element for it.
 * Settings are read from and written to the property store of the base CustomControl, with
 * defaults for missing size and visibility values and a cached image taken from embedded data or a
 * named image. CreateUiElement switches the chosen factory's CurrentOwner to the plugin Id for the
 * duration of the call, creates the menu by Id and passes it to PopulateCustomUiElement for label,
 * image, size and callbacks. Unlike the button, the menu registers no action or macro, and in a
 * context menu it also gets settings that tie it to its children. Backstage and other artefacts
 * throw.
 */
using System;
using System.Xml.Serialization;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;
using Image = System.Drawing.Image;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// A submenu that can be placed in the ribbon or in a context menu.
    /// </summary>
    public class CustomMenu : CustomControl, ISupportSizeProperty, ISupportImageProperties, ISupportActivation, ISupportVisibilityDependencies
    {
        /// <summary>
        /// With fillProperties true the base FillProperties populates the property set after Type
        /// and Name are assigned; the parameterless constructor passes false.
        /// </summary>
        public CustomMenu(bool fillProperties)
        {
            InitializeMenu(fillProperties);
        }

        public CustomMenu()
        {
            InitializeMenu(false);
        }

        private void InitializeMenu(bool fillProperties)
        {
            Type = ControlType.Menu;
            // Uses the localized label text, with "Menu" as the fallback passed to
            // GetLocalizedText.
            Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Menu", "Menu");
            if (fillProperties)
            {
                FillProperties();
            }
        }

        #region ISupportVisibilityDependencies

        [XmlIgnore]
        public bool VisibilityDependsOnEnablement
        {
            get
            {
                VisibilityDependenciesProperty property = GetProperty<VisibilityDependenciesProperty>();
                object value = property.Value;
                // A null (unset) value reads as true; only an explicit false returns false.
                return ((value == null) || (bool)value);
            }

            set => SetPropertyValue<VisibilityDependenciesProperty>(value);
        }



        #endregion

        #region  ISupportActivation Members

        [XmlIgnore]
        public System.Collections.Generic.List<string> Activation
        {
            // Returns null when nothing is stored or the stored value is not a List<string>.
            get => GetProperty<ActivationStateProperty>().Value as System.Collections.Generic.List<string>;

            set => SetPropertyValue<ActivationStateProperty>(value);
        }

        #endregion

        #region ISupportSizeProperty Members

        public SizePropertyEnum Size
        {
            // A missing property, or a value that is not a SizePropertyEnum such as null, yields
            // normal.
            get => (GetProperty<SizeProperty>()?.Value as SizePropertyEnum?) ?? SizePropertyEnum.normal;
            set => SetPropertyValue<SizeProperty>(value);
        }

        #endregion

        #region ISupportImageProperties Members

        [XmlIgnore]
        public ImageMsoProperty ImageMso
        {
            get => null;
            set
                {
                }
        }

        /// <summary>
        /// Holds the first non-null image the getter resolves; it is never cleared here, so later
        /// edits to the image properties are not reflected by this instance.
        /// </summary>
        private Image _image = null;

        [XmlIgnore]
        public Image Image
        {
            get
            {
                if (_image != null) return _image;
                // Embedded ImageData wins over the ImageProperty name; the helper lookup runs only
                // when the data is absent or empty, and a null result is looked up again on the
                // next read.
                ImageDataProperty imageData = this[PropertyType.ImageData] as ImageDataProperty;
                if ((imageData != null) && (!imageData.IsEmpty))
                {
                    _image = imageData.GetImage();
                }
                return _image ?? (_image = CustomControlImageHelper.GetCustomImage(GetProperty<ImageProperty>().Value as string));
            }
            set
                {
                }
        }

        #endregion

        #region CreateUiElement

        /// <summary>
        /// Creates a user interface element for the concrete macro into the given artefact in ribbon, ribbonQat, backstage, statusBar or contextmenu.
        /// </summary>
        /// <param name="callback">callback object for methods needed to control the created user interface elements behaviour</param>
        /// <param name="targetArtefact"> target cof artefact, the custom button shall be added to</param>
        /// <param name="pluginId">Id of the plugin which created the user interface</param>
        /// <returns>created user interface element</returns>
        public override ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            // Remains null when the application's factory is not the concrete RibbonFactory or
            // ContextMenuFactory type, the types that expose CurrentOwner.
            ICustomUiElement result = null;

            if (targetArtefact.Equals(CofArtefact.RibbonArtefact))
            {
                RibbonFactory ribbonFactory = FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory;
                if (ribbonFactory != null)
                {
                    // CurrentOwner is set to the plugin Id and restored in finally, so the prior
                    // owner comes back even when CreateMenu or population throws.
                    string backupOwner = ribbonFactory.CurrentOwner;
                    try
                    {
                        ribbonFactory.CurrentOwner = pluginId;

                        IRibbonMenuControl menu =
                            FrameworkGlobals.CofOfficeApplication.RibbonFactory.CreateMenu(Id);
                        PopulateCustomUiElement(menu, callback);
                        result = menu;
                    }
                    finally
                    {
                        ribbonFactory.CurrentOwner = backupOwner;
                    }
                }

            }

            else if (targetArtefact.Equals(CofArtefact.ContextMenuArtefact))
            {
                Core.CustomUI.ContextMenu.ContextMenuFactory contextMenuFactory =
                    FrameworkGlobals.CofOfficeApplication.ContextMenuFactory as Core.CustomUI.ContextMenu.ContextMenuFactory;

                if (contextMenuFactory != null)
                {
                    string backupOwner = contextMenuFactory.CurrentOwner;
                    try
                    {
                        contextMenuFactory.CurrentOwner = pluginId;

                        DrameVel.Cof.Interfaces.CustomUI.ContextMenu.IContextMenuMenu menu =
                            FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.CreateMenu(Id);
                        // After population the element is cast directly to
                        // ISupportContainerToChildDependencies and ISupportVisibilityDependencies,
                        // and these casts throw InvalidCastException if the created menu lacks
                        // them. Its enablement then follows its children while its visibility does
                        // not, and VisibilityDependsOnEnablement is copied from this model.
                        PopulateCustomUiElement(menu, callback);
                        result = menu;
                        ((ISupportContainerToChildDependencies)menu).EnablementDependsOnChildren = true;
                        ((ISupportContainerToChildDependencies)menu).VisibilityDependsOnChildren = false;
                        ((ISupportContainerToChildDependencies)menu).VisibilityDependsOnChildrenEnablement = false;
                        ((ISupportVisibilityDependencies)menu).VisibilityDependsOnEnablement =
                            VisibilityDependsOnEnablement;
                    }
                    finally
                    {
                        contextMenuFactory.CurrentOwner = backupOwner;
                    }
                }
            }

            else if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
            {
                // Backstage menus are made by a different model class, so this branch always
                // throws.
                throw new Exception(
                    "It is not possible to create a custom button for backstage artefact. Use CustomBackstageGroupMenu instead.");
            }

            else
            {
                // Any other artefact fails here, with its Id in the message.
                throw new NotImplementedException($"Artefact Customization {targetArtefact.Id} is not yet implemented");
            }

            return result;
        }

        /// <summary>
        /// Same setup as the button version minus the action event and macro registration: the
        /// constraint covers enabled, visible, label and image, while the image callback, label
        /// callback and size apply only when the element implements them.
        /// </summary>
        protected void PopulateCustomUiElement<T>(T menu, ICofElementCallBack callback)
            where T :
            ISupportVisibleProperty,
            ISupportEnableProperty,
            ISupportLabelProperty,
            ISupportImageProperties
        {
            // The element always starts enabled and visible, and the static Image and Label are
            // set before the dynamic getter callbacks are added.
            menu.Enabled = true;
            menu.Visible = true;
            menu.Image = Image;

            if (menu is ISupportGetImageCallback menu1)
            {
                // Event subscriptions accumulate, so populating one element twice adds this
                // handler a second time.
                menu1.GetImageCallback += callback.GetImage;
            }

            menu.Label = Label;

            if (menu is ISupportGetLabelCallback menu2)
            {
                menu2.GetLabelCallback += callback.GetLabel;
            }

            if (menu is ISupportSizeProperty menu3)
            {
                menu3.Size = Size;
            }
        }
        #endregion
    }
}
