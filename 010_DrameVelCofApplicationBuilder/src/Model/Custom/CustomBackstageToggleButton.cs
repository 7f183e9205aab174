using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Framework;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// A CustomBackstageToggleButton inherited from a CustomToggleButton.
    /// </summary>
    public class CustomBackstageToggleButton : CustomToggleButton, ISupportDescriptionProperty
    {
        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        /// <value>
        /// The button description which can be used to customize the full tooltip.
        /// </value>
        [System.Xml.Serialization.XmlIgnore]
        public string Description
        {
            get => GetProperty<DescriptionProperty>().Value as string;
            set => SetPropertyValue<DescriptionProperty>(value);
        }

        /// <inheritdoc />
        public CustomBackstageToggleButton(bool fillProperties) : base(fillProperties)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBackstageToggleButton" /> class.
        /// </summary>
        public CustomBackstageToggleButton()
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
        /// <exception cref="System.Exception">It is not possible to create a CustomBackstageToggleButton for this artefact.</exception>
        public override ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            ICustomUiElement uiElement = null;

            // A factory that is not the concrete BackstageFactory yields null with no artefact
            // check.
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory backstageFactory)
            {
                // Saved so the finally block can restore it after success or an exception.
                string currentOwner = backstageFactory.CurrentOwner;
                try
                {
                    if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
                    {
                        backstageFactory.CurrentOwner = pluginId;

                        IBackstageToggleButton backstageToggleButtonCreated = FrameworkGlobals.CofOfficeApplication.BackstageFactory.CreateToggleButton(Id);
                        // Common toggle settings are applied first; Description is backstage-only
                        // and set afterwards.
                        PopulateCustomUiElement(backstageToggleButtonCreated, callback);

                        backstageToggleButtonCreated.Description = Description;
                       
                        uiElement = backstageToggleButtonCreated;
                    }
                    else
                    {
                        throw new System.Exception("It is not possible to create a CustomBackstageToggleButton for this artefact.");
                    }
                }
                finally
                {
                    // The owner is restored on every path, so later creations are not attributed
                    // to this plugin.
                    backstageFactory.CurrentOwner = currentOwner;
                }
            }

            return uiElement;
        }
    }
}
