/*
 * Describes a configurable toggle button whose macro, pressed-state macro, size, image, activation
 * and visibility settings live in the inherited property store. CreateUiElement creates a ribbon
 * or context-menu toggle button through the matching factory. The factory's CurrentOwner is set to
 * the plugin id for the duration of the call and restored afterwards. PopulateCustomUiElement then
 * sets visibility, label, size and image, and hooks the label, pressed, action and image
 * callbacks. It registers both macros under this control's Id.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.CustomUI.ContextMenu;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Xml.Serialization;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    public class CustomToggleButton : CustomControl, ISupportMacro, ISupportImageProperties, ISupportSizeProperty, ISupportMacroPressedState, ISupportActivation, ISupportVisibilityDependencies
    {
        /// <summary>
        /// Filled lazily by the Image getter and reused on later reads.
        /// </summary>
        private System.Drawing.Image _image;

        public CustomToggleButton()
        {
            // Leaves the properties unfilled; the bool constructor called with true runs
            // FillProperties.
            this.Initialize(false);
        }

        public CustomToggleButton(bool fillProperties)
        {
            this.Initialize(fillProperties);
        }

        private void Initialize(bool fillProperties)
        {
            this.Type = Enum.ControlType.ToggleButton;
            this.Name = DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ToggleButton", "Toggle Button");
            if (fillProperties)
            {
                this.FillProperties();
            }
        }

        [XmlIgnore]
        public bool VisibilityDependsOnEnablement
        {
            get
            {
                object value = this.GetProperty<VisibilityDependenciesProperty>().Value;
                // An absent value is treated as true; only an explicit false makes visibility
                // independent of enablement.
                return value == null || (bool)value;
            }
            set
            {
                this.SetPropertyValue<VisibilityDependenciesProperty>(value);
            }
        }

        [XmlIgnore]
        public List<string> Activation
        {
            get
            {
                // Null if the stored value is missing or is not a List<string>.
                return this.GetProperty<ActivationStateProperty>().Value as List<string>;
            }
            set
            {
                this.SetPropertyValue<ActivationStateProperty>(value);
            }
        }

        [XmlIgnore]
        public string Macro
        {
            get
            {
                return this.GetProperty<MacroProperty>().Value as string;
            }
            set
            {
                this.SetPropertyValue<MacroProperty>(value);
            }
        }

        public SizePropertyEnum Size
        {
            get
            {
                // The null-conditional covers a missing SizeProperty, and a non-enum value also
                // yields the default member.
                if (!(this.GetProperty<SizeProperty>()?.Value is SizePropertyEnum))
                {
                    return default(SizePropertyEnum);
                }

                return (SizePropertyEnum)this.GetProperty<SizeProperty>().Value;
            }
            set
            {
                this.SetPropertyValue<SizeProperty>(value);
            }
        }

        [XmlIgnore]
        public ImageMsoProperty ImageMso
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        [XmlIgnore]
        public Image Image
        {
            get
            {
                if (this._image != null)
                {
                    return this._image;
                }

                // Image data stored on the control wins over the ImageProperty name.
                ImageDataProperty imageDataProperty = this[PropertyType.ImageData] as ImageDataProperty;
                ImageDataProperty imageData = imageDataProperty;

                if (imageDataProperty != null && !imageData.IsEmpty)
                {
                    this._image = imageData.GetImage();
                }

                // Otherwise the helper resolves the ImageProperty string; a null result stays
                // uncached and is looked up again on the next read.
                return this._image ?? (this._image = CustomControlImageHelper.GetCustomImage(this.GetProperty<ImageProperty>().Value as string));
            }

            set
            {
                return;
            }
        }

        [XmlIgnore]
        public string MacroPressedState
        {
            get
            {
                // Macro behind the pressed state; it is registered only when the created button
                // supports GetPressedCallback.
                return this.GetProperty<MacroPressedStateProperty>().Value as string;
            }
            set
            {
                this.SetPropertyValue<MacroPressedStateProperty>(value);
            }
        }

        public override DrameVel.Cof.Interfaces.CustomUI.Ribbon.ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            DrameVel.Cof.Interfaces.CustomUI.Ribbon.ICustomUiElement customUiElement = null;
            if (targetArtefact.Equals(CofArtefact.RibbonArtefact))
            {
                // A ribbon factory of another concrete type leaves the result null.
                if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
                {
                    string possibleOwner = factory.CurrentOwner;
                    try
                    {
                        // Controls created during this window are owned by pluginId, and finally
                        // restores the previous owner even if creation throws.
                        factory.CurrentOwner = pluginId;
                        IRibbonToggleButtonControl toggleButton = FrameworkGlobals.CofOfficeApplication.RibbonFactory.CreateToggleButton(this.Id);
                        this.PopulateCustomUiElement(toggleButton, callback);
                        customUiElement = toggleButton;
                    }
                    finally
                    {
                        factory.CurrentOwner = possibleOwner;
                    }
                }
            }
            else if (targetArtefact.Equals(CofArtefact.ContextMenuArtefact))
            {
                if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
                {
                    string possibleOwner = factory.CurrentOwner;
                    try
                    {
                        factory.CurrentOwner = pluginId;
                        IContextMenuToggleButton toggleButton = FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.CreateToggleButton(this.Id);
                        // Set before population, because PopulateCustomUiElement does not set this
                        // flag.
                        toggleButton.VisibilityDependsOnEnablement = this.VisibilityDependsOnEnablement;
                        this.PopulateCustomUiElement(toggleButton, callback);
                        customUiElement = toggleButton;
                    }
                    finally
                    {
                        factory.CurrentOwner = possibleOwner;
                    }
                }
            }
            else if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
            {
                // Backstage needs CustomBackstageToggleButton; artefacts other than ribbon,
                // context menu and backstage throw NotImplementedException with the artefact Id.
                throw new System.Exception("It is not possible to create a custom button for backstage artefact. Use CustomBackstageToggleButton instead.");
            }
            else
            {
                throw new System.NotImplementedException(string.Format("Artefact Customization {0} is not yet implemented", targetArtefact.Id));
            }

            return customUiElement;
        }

        /// <summary>
        /// Shared by both targets. Unlike in the split button, callbacks and macros are keyed on
        /// this.Id, because the toggle button itself was created with that id.
        /// </summary>
        [SuppressMessage("Major Code Smell", "S1066:Collapsible \"if\" statements should be merged", Justification = "Need to check if a particular button support GetPressedCallback")]
        protected void PopulateCustomUiElement<T>(T toggleButton, ICofElementCallBack callback)
                      where T : ISupportVisibleProperty, ISupportEnableProperty, ISupportLabelProperty, ISupportOnPressedActionEvent, ISupportImageProperties
        {
            toggleButton.Visible = true;
            toggleButton.Enabled = true;
            toggleButton.Label = this.Label;
            if (toggleButton is ISupportGetLabelCallback supportGetLabelCallback)
            {
                supportGetLabelCallback.GetLabelCallback += callback.GetLabel;
            }

            if (toggleButton is ISupportGetPressedCallback supportGetPressedCallback)
            {
                supportGetPressedCallback.GetPressedCallback += callback.GetPressed;
                callback.RegisterCustomGetPressedMacro(this.Id, this.MacroPressedState);
            }

            toggleButton.OnPressedAction += callback.OnPressedAction;
            // The action macro is registered for every target, whatever optional capabilities the
            // button has.
            callback.RegisterCustomActionMacro(this.Id, this.Macro);
            if (toggleButton is ISupportSizeProperty supportSizeProperty)
            {
                supportSizeProperty.Size = this.Size;
            }

            // The Image getter returns null when no image resolves, and the button's Image is then
            // left unset.
            if (this.Image != null)
            {
                // Each button gets its own Bitmap copy, so disposing it does not affect the cached
                // _image that later calls reuse.
                toggleButton.Image = new Bitmap(this.Image);
            }

            if (toggleButton is ISupportGetImageCallback supportGetImageCallback)
            {
                supportGetImageCallback.GetImageCallback += callback.GetImage;
            }
        }
    }
}
