using System;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// Define a control that allows to have button in the left bottom section of the Backstage view.
    /// </summary>
    /// <inheritdoc />
    public class CustomBackstageMenuGroup : CustomControl, ISupportSizeProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBackstageMenuGroup" /> class.
        /// </summary>
        /// <param name="fillProperties"></param>
        public CustomBackstageMenuGroup(bool fillProperties)
        {
            // Both constructors share one initializer, and the parameterless one never fills
            // properties.
            InitializeMenuGroup(fillProperties);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBackstageMenuGroup"/> class.
        /// </summary>
        public CustomBackstageMenuGroup()
        {
            InitializeMenuGroup(false);
        }

        /// <inheritdoc />
        public SizePropertyEnum Size
        {
            // An unset or non-enum value falls back to Normal.
            get => GetProperty<SizeProperty>().Value as SizePropertyEnum? ?? SizePropertyEnum.normal;
            set => SetPropertyValue<SizeProperty>(value);
        }

        private void InitializeMenuGroup(bool fillProperties)
        {
            Type = ControlType.MenuGroup;
            Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.MenuGroup", "Menu Group");
            // Type and Name are set before FillProperties runs, so filling can rely on them.
            if (fillProperties == true)
            {
                FillProperties();
            }
        }

        /// <summary>
        ///  Create the UI element related to the CofControl.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="targetArtefact">the target artefact.</param>
        /// <param name="pluginId">Current Plugin Id</param>
        /// <returns>
        /// The ICustomUiElement defined by the CofControl
        ///  </returns>
        public override ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            ICustomUiElement uiElement = null;
            // Only the concrete BackstageFactory is accepted; any other factory gives null and the
            // artefact is not checked.
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory backstageFactory)
            {
                // Saved so the owner can be restored in finally, including when the artefact is
                // rejected.
                string currentOwner = backstageFactory.CurrentOwner;
                try
                {
                    if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
                    {
                        // The owner is set even though the menu group is built directly rather
                        // than through the factory, so ownership is handled as for the other
                        // backstage controls.
                        backstageFactory.CurrentOwner = pluginId;
                        // Size becomes the item size of the menu group; an unset size is Normal.
                        uiElement = new Core.CustomUI.Backstage.Controls.BackstageMenuGroup(new RibbonId(Id, RibbonId.IdTypeEnum.Addin)) {ItemSize = Size};
                    }
                    else
                    {
                        throw new Exception("CustomBackstageMenuGroup is only available for Backstage artefact.");
                    }
                }
                finally
                {
                    // The owner is restored on every path.
                    backstageFactory.CurrentOwner = currentOwner;
                }
            }
            
            return uiElement;
        }
    }
}
