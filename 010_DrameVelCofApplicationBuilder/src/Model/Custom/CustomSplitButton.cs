/*
 * Describes a configurable split button. Its macro, size, image, activation and visibility
 * settings live in the inherited property store, and CreateUiElement turns them into a live Office
 * control. For the ribbon it creates a plain button and wraps it in a split button. For context
 * menus it builds a button, a menu and a split button and wires them together. Each factory call
 * runs with the factory's CurrentOwner set to the plugin id, and the previous owner is restored
 * afterwards, while PopulateCustomUiElement copies label, image, size and callbacks onto the inner
 * button.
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
    public class CustomSplitButton : CustomControl, ISupportMacro, ISupportSizeProperty, ISupportImageProperties, ISupportActivation, ISupportVisibilityDependencies
    {
        /// <summary>
        /// Cache filled by the Image getter; once it is non-null, it is returned without reading
        /// the properties again.
        /// </summary>
        private System.Drawing.Image _image;

        public CustomSplitButton()
        {
            // The parameterless form leaves the properties unfilled; pass true to the other
            // constructor to populate them.
            this.Initialize(false);
        }

        public CustomSplitButton(bool fillProperties)
        {
            this.Initialize(fillProperties);
        }

        private void Initialize(bool fillProperties)
        {
            this.Type = ControlType.SplitButton;
            this.Name = DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SplitButton", "Split Button");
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
                // A missing value counts as true, so visibility follows enablement unless the
                // property explicitly holds false.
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
                // Returns null when the stored value is absent or is not a List<string>.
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
                // Covers both a missing SizeProperty and a value that is not a SizePropertyEnum,
                // and falls back to the enum's default member.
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

                // Embedded image data takes priority over the ImageProperty name.
                ImageDataProperty imageDataProperty = this[PropertyType.ImageData] as ImageDataProperty;
                ImageDataProperty imageData = imageDataProperty;

                if (imageDataProperty != null && !imageData.IsEmpty)
                {
                    this._image = imageData.GetImage();
                }

                // Falls back to the helper with the ImageProperty string; a null result is not
                // cached, so the lookup runs again on the next read.
                return this._image ?? (this._image = CustomControlImageHelper.GetCustomImage(this.GetProperty<ImageProperty>().Value as string));
            }

            set
            {
                return;
            }
        }

        public override DrameVel.Cof.Interfaces.CustomUI.Ribbon.ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            DrameVel.Cof.Interfaces.CustomUI.Ribbon.ICustomUiElement customUiElement = null;
            string splitButtonId = this.Id;
            // Both ids derive from this.Id: for example, Id "sb1" gives the inner button
            // "sb1.default" and, for context menus, the menu "sb1.menu".
            string buttonId = this.Id + ".default";
            if (targetArtefact.Equals(CofArtefact.RibbonArtefact))
            {
                // If the factory is not the concrete RibbonFactory, nothing is created and the
                // method returns null.
                if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
                {
                    string possibleOwner = factory.CurrentOwner;
                    try
                    {
                        // Elements created while CurrentOwner holds pluginId are attributed to
                        // that plugin; the finally block puts back the previous owner even if
                        // creation throws.
                        factory.CurrentOwner = pluginId;
                        IRibbonButtonControl button = FrameworkGlobals.CofOfficeApplication.RibbonFactory.CreateButton(buttonId);
                        this.PopulateCustomUiElement(button, callback);
                        // The populated button is created first because the split button takes it
                        // as its default button.
                        IRibbonSplitButtonControl splitButton = FrameworkGlobals.CofOfficeApplication.RibbonFactory.CreateSplitButton(splitButtonId, button);
                        splitButton.Size = this.Size;
                        customUiElement = splitButton;
                    }
                    finally
                    {
                        factory.CurrentOwner = possibleOwner;
                    }
                }
            }
            else if (targetArtefact.Equals(CofArtefact.ContextMenuArtefact))
            {
                if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory contextMenuFactory)
                {
                    string possibleOwner = contextMenuFactory.CurrentOwner;
                    try
                    {
                        contextMenuFactory.CurrentOwner = pluginId;

                        IContextMenuButton button = FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.CreateButton(buttonId);
                        // Set before PopulateCustomUiElement, because that method does not touch
                        // this flag.
                        button.VisibilityDependsOnEnablement = this.VisibilityDependsOnEnablement;
                        this.PopulateCustomUiElement(button, callback);

                        string menuId = this.Id + ".menu";
                        IContextMenuMenu menu = FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.CreateMenu(menuId);
                        menu.Enabled = true;
                        menu.Visible = true;
                        // Enablement is tied to the menu's children, while visibility is decoupled
                        // from them; only VisibilityDependsOnEnablement links visibility to the
                        // menu's own enablement.
                        menu.EnablementDependsOnChildren = true;
                        menu.VisibilityDependsOnChildren = false;
                        menu.VisibilityDependsOnChildrenEnablement = false;
                        menu.VisibilityDependsOnEnablement = this.VisibilityDependsOnEnablement;

                        IContextMenuSplitButton splitButton = FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.CreateSplitButton(splitButtonId);
                        splitButton.Enabled = true;
                        splitButton.Visible = true;
                        splitButton.VisibilityDependsOnEnablement = this.VisibilityDependsOnEnablement;
                        // The cast requires the factory's button to also implement
                        // IContextMenuValidSplitButtonChildButton; otherwise it throws
                        // InvalidCastException.
                        splitButton.Button = (IContextMenuValidSplitButtonChildButton)button;
                        splitButton.Menu = menu;

                        customUiElement = splitButton;
                    }
                    finally
                    {
                        contextMenuFactory.CurrentOwner = possibleOwner;
                    }
                }
            }
            else if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
            {
                // Backstage is rejected outright, and any other unknown artefact throws
                // NotImplementedException naming its Id.
                throw new System.Exception("The backstage cannot contain a Split Button");
            }
            else
            {
                throw new System.NotImplementedException(string.Format("Artefact Customization {0} is not yet implemented", targetArtefact.Id));
            }

            return customUiElement;
        }

        /// <summary>
        /// Applies the shared button setup to either factory's button type; the generic constraints
        /// guarantee every member it sets.
        /// </summary>
        private void PopulateCustomUiElement<T>(T button, ICofElementCallBack callback)
                where T : ICustomUiElement, ISupportVisibleProperty, ISupportEnableProperty, ISupportLabelProperty, ISupportOnButtonActionEvent, ISupportImageProperties
        {
            button.OnButtonAction += callback.OnButtonAction;
            // The macro is registered under the inner button's id (for example "sb1.default")
            // rather than the split button's id, since the action event is hooked on that button.
            callback.RegisterCustomActionMacro(button.Id, this.Macro);
            button.Enabled = true;
            button.Visible = true;
            // Reading Image here triggers the lazy load and caching of the getter.
            button.Image = this.Image;
            if (button is ISupportGetImageCallback supportGetImageCallback)
            {
                supportGetImageCallback.GetImageCallback += callback.GetImage;
            }

            button.Label = this.Label;
            if (button is ISupportGetLabelCallback supportGetLabelCallback)
            {
                supportGetLabelCallback.GetLabelCallback += callback.GetLabel;
            }

            // Size is copied only when the concrete button type supports it.
            if (button is ISupportSizeProperty supportSizeProperty)
            {
                supportSizeProperty.Size = this.Size;
            }
        }
    }
}
