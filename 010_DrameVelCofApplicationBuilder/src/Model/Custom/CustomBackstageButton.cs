using System;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Localisation;
using ControlType = DrameVel.Cof.ApplicationBuilder.Model.Enum.ControlType;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// A CustomBackstageButton inherited from a CustomButton.
    /// </summary>
    public class CustomBackstageButton : CustomButton, ISupportIsDefinitiveProperty, ISupportDescriptionProperty
    {
        /// <summary>
        /// Gets or sets the definitive property.
        /// </summary>
        /// <value>
        /// The definitive property.
        /// </value>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDefinitive
        {
            get
            {
                // A property that was never set has a null value, so it reads as false rather than
                // throwing on the cast.
                object o = GetProperty<IsDefinitiveProperty>().Value;
                return o != null && (bool)o;
            }
            set => SetPropertyValue<IsDefinitiveProperty>(value);
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        [System.Xml.Serialization.XmlIgnore]
        public string Description
        {
            get => GetProperty<DescriptionProperty>().Value as string;
            set => SetPropertyValue<DescriptionProperty>(value);
        }

        /// <inheritdoc />
        public CustomBackstageButton(bool fillProperties) : base(fillProperties)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBackstageButton" /> class.
        /// </summary>
        public CustomBackstageButton()
        {
        }

        /// <summary>
        /// Create the UI element related to the CofControl.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="targetArtefact">the target artefact.</param>
        /// <param name="pluginId">Current Plugin Id</param>
        /// <returns>
        /// The ICustomUiElement defined by the CofControl
        /// </returns>
        /// <exception cref="System.Exception">It is not possible to create a CustomBackstageButton for this artefact.</exception>
        public override ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            ICustomUiElement uiElement = null;

            // When the backstage factory is not the concrete BackstageFactory, nothing is created
            // and null is returned without checking the artefact.
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory backstageFactory)
            {
                // The previous owner is captured before any change so the finally block can
                // restore it, even when the artefact check throws.
                string currentOwner = backstageFactory.CurrentOwner;
                try
                {
                    if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
                    {
                        // The owner is switched only after the artefact check passes, so elements
                        // created next are attributed to this plugin.
                        backstageFactory.CurrentOwner = pluginId;

                        IBackstageButton backstageButtonCreated = FrameworkGlobals.CofOfficeApplication.BackstageFactory.CreateButton(Id);
                        // Common button settings are applied first; Description and IsDefinitive
                        // are backstage-only and are set afterwards.
                        PopulateCustomUiElement(backstageButtonCreated, callback);

                        backstageButtonCreated.Description = Description;
                        backstageButtonCreated.IsDefinitive = IsDefinitive;

                        uiElement = backstageButtonCreated;
                    }
                    else
                    {
                        throw new Exception("It is not possible to create a CustomBackstageButton for this artefact.");
                    }
                }
                finally
                {
                    // Restoring the owner keeps later creations by other controls from being
                    // attributed to this plugin.
                    backstageFactory.CurrentOwner = currentOwner;
                }
            }

            return uiElement;
        }
    }
}
