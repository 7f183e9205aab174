/*
 * Models a configurable button and turns it into a live ribbon or context menu button. Its
 * settings live in typed property objects held by the base CustomControl, and the members here
 * read and write them through GetProperty and SetPropertyValue, with defaults for missing values.
 * CreateUiElement picks the factory for the target artefact and makes the plugin that factory's
 * current owner for the duration of the call. It then creates the button by Id and hands it to
 * PopulateCustomUiElement, which copies label, image, size and visibility and wires the callback's
 * action, image and label handlers. Backstage and any other artefact are rejected with an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using Image = System.Drawing.Image;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// Button model whose interface members are views over the property store of CustomControl; the
    /// resolved image is the one piece kept in a field of its own.
    /// </summary>
    public class CustomButton
        : CustomControl, ISupportMacro, ISupportSizeProperty, ISupportImageProperties, ISupportActivation, ISupportVisibilityDependencies
    {
        #region ISupportVisibilityDependencies

        [XmlIgnore]
        public bool VisibilityDependsOnEnablement
        {
            get
            {
                // An unset (null) value reads as true; only an explicitly stored false returns
                // false.
                VisibilityDependenciesProperty property = GetProperty<VisibilityDependenciesProperty>();
                object value = property.Value;
                return ((value == null) || (bool)value);
            }

            set => SetPropertyValue<VisibilityDependenciesProperty>(value);
        }
        #endregion

        #region ISupportActivation Members

        [XmlIgnore]
        public List<string> Activation
        {
            // Yields null when nothing is stored or the stored value is not a List<string>,
            // because the as-cast does not throw.
            get => GetProperty<ActivationStateProperty>().Value as List<string>;

            set => SetPropertyValue<ActivationStateProperty>(value);
        }

        #endregion

        #region ISupportMacro Members

        [XmlIgnore]
        public string Macro
        {
            get => GetProperty<MacroProperty>().Value as string;
            set => SetPropertyValue<MacroProperty>(value);
        }

        #endregion

        #region ISupportSizeProperty Members

        public SizePropertyEnum Size
        {
            // Falls back to SizePropertyEnum.normal when the property is absent or its value is
            // not that enum, for example when the value is null.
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
        /// Cache for the first non-null image the getter resolves; nothing in this class clears it,
        /// so later edits to the image properties do not change what this instance returns.
        /// </summary>
        private Image _image = null;

        [XmlIgnore]
        public Image Image
        {
            get
            {
                if (_image != null) return _image;
                // Embedded ImageData takes priority; the named image from ImageProperty is looked
                // up through CustomControlImageHelper only when that data is missing or empty.
                ImageDataProperty imageData = this[PropertyType.ImageData] as ImageDataProperty;
                if ((imageData != null) && (!imageData.IsEmpty))
                {
                    _image = imageData.GetImage();
                }
                // If neither source yields an image, _image stays null and the whole lookup runs
                // again on the next read, since only a non-null cache short-circuits.
                return _image ?? (_image = CustomControlImageHelper.GetCustomImage(GetProperty<ImageProperty>().Value as string));
            }
            set
                {
                }
        }

        #endregion

        /// <summary>
        /// With fillProperties true the base FillProperties populates the property set after Type
        /// and Name are assigned; the parameterless constructor passes false.
        /// </summary>
        public CustomButton(bool fillProperties)
        {
            InitializeButton(fillProperties);
        }

        public CustomButton()
        {
            InitializeButton(false);
        }

        private void InitializeButton(bool fillProperties)
        {
            Type = ControlType.Button;
            // Uses the localized label text, with "Button" as the fallback passed to
            // GetLocalizedText.
            Name = DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Button", "Button");

            if (fillProperties)
            {
                FillProperties();
            }
        }

        #region CreateUiElement

        /// <summary>
        /// Creates a user interface element for the concrete macro into the given artefact in ribbon, ribbonQat, backstage, statusBar or contextmenu.
        /// </summary>
        /// <param name="callback">callback object for methods needed to control the created user interface elements behaviour</param>
        /// <param name="targetArtefact"> target cof artefact, the custom button shall be added to</param>
        /// <param name="pluginId">Id of the plugin which created the user interface</param>
        /// <returns>created user interface element</returns>
        public override ICustomUiElement CreateUiElement(
            ICofElementCallBack callback,
            CofArtefact targetArtefact,
            string pluginId)
        {
            // Stays null when the application's factory is not the concrete RibbonFactory or
            // ContextMenuFactory, so a caller can get null back without an exception.
            ICustomUiElement result = null;

            if (targetArtefact.Equals(CofArtefact.RibbonArtefact))
            {
                RibbonFactory ribbonFactory = FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory;
                if (ribbonFactory != null)
                {
                    // The previous owner is saved and restored in finally, so CurrentOwner holds
                    // the plugin Id only while this button is created and populated, even if
                    // either step throws.
                    string backupOwner = ribbonFactory.CurrentOwner;
                    try
                    {
                        ribbonFactory.CurrentOwner = pluginId;

                        IRibbonButtonControl button =
                            FrameworkGlobals.CofOfficeApplication.RibbonFactory.CreateButton(Id);
                        PopulateCustomUiElement(button, callback);
                        result = button;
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
                    FrameworkGlobals.CofOfficeApplication.ContextMenuFactory as
                        Core.CustomUI.ContextMenu.ContextMenuFactory;

                if (contextMenuFactory != null)
                {
                    string backupOwner = contextMenuFactory.CurrentOwner;
                    try
                    {
                        contextMenuFactory.CurrentOwner = pluginId;

                        // The direct cast needs the created context menu button to implement
                        // ISupportVisibilityDependencies and throws InvalidCastException
                        // otherwise; the flag is copied before population.
                        DrameVel.Cof.Interfaces.CustomUI.ContextMenu.IContextMenuButton button =
                            FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.CreateButton(Id);
                        ((ISupportVisibilityDependencies)button).VisibilityDependsOnEnablement =
                            VisibilityDependsOnEnablement;
                        PopulateCustomUiElement(button, callback);
                        result = button;
                    }
                    finally
                    {
                        contextMenuFactory.CurrentOwner = backupOwner;
                    }
                }
            }

            else if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
            {
                // Backstage buttons are made by a different model class, so this branch always
                // throws.
                throw new Exception(
                    "It is not possible to create a custom button for backstage artefact. Use CustomBackstageButton instead.");
            }

            else
            {
                // Any artefact other than ribbon, context menu and backstage ends here, with its
                // Id in the message.
                throw new NotImplementedException($"Artefact Customization {targetArtefact.Id} is not yet implemented");
            }

            return result;
        }

        /// <summary>
        /// Shared setup for ribbon and context menu buttons: the constraint guarantees the common
        /// setters, while the image callback, label callback and size are applied only when the
        /// element implements those optional interfaces.
        /// </summary>
        protected void PopulateCustomUiElement<T>(T button, ICofElementCallBack callback) where T : ISupportVisibleProperty,
            ISupportEnableProperty, ISupportLabelProperty, ISupportOnButtonActionEvent,
            ISupportImageProperties
        {
            // Each call adds another handler, so populating the same element twice would invoke
            // the callback twice per action.
            button.OnButtonAction += callback.OnButtonAction;
            // Pairs this control's Id with its Macro in the callback; Macro is null when no macro
            // is stored.
            callback.RegisterCustomActionMacro(Id, Macro);
            // The element always starts enabled and visible, and the static Image and Label are
            // set before the dynamic getter callbacks are attached.
            button.Enabled = true;
            button.Visible = true;
            button.Image = Image;

            if (button is ISupportGetImageCallback button1)
            {
                button1.GetImageCallback += callback.GetImage;
            }

            button.Label = Label;
            if (button is ISupportGetLabelCallback button2)
            {
                button2.GetLabelCallback += callback.GetLabel;
            }

            if (button is ISupportSizeProperty button3)
            {
                button3.Size = Size;
            }
        }
        #endregion
    }
}
