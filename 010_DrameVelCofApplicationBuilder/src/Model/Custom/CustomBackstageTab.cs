using System;
using System.Xml.Serialization;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// Class CustomBackstageTab. It models a custom tab that will be visible in the Backstage.
    /// </summary>
    public class CustomBackstageTab : CofBackstageTab, ISupportInsertPositionProperty
    {
        /// <inheritdoc />
        public CustomBackstageTab() : this(false)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBackstageTab"/> class.
        /// </summary>
        /// <param name="fillProperties">if set to <c>true</c> [fill properties].</param>
        /// <inheritdoc />
        public CustomBackstageTab(bool fillProperties)
        {
            // Type and Name are set before FillProperties so filling sees them; the flags that
            // follow are assigned whether or not properties were filled.
            Type = ControlType.BackstageTab;
            Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Tab", "Tab");
            if (fillProperties == true)
            {
                FillProperties();
            }
            IsCustomControl = true;
            IsConfigurableControl = true;
            // A new tab starts visible, and CreateUiElement copies IsVisible to the tab.
            IsVisible = true;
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
        public override ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            ICustomUiElement uiElement = null;

            // A factory that is not the concrete BackstageFactory yields null with no artefact
            // check.
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory backstageFactory)
            {
                // Saved so the finally block restores it even when the wrong artefact throws.
                string currentOwner = backstageFactory.CurrentOwner;
                try
                {
                    if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
                    {
                        backstageFactory.CurrentOwner = pluginId;
                        // InsertPosition may be null when the property is unset or holds another
                        // type.
                        IBackstageTab backstageTab = FrameworkGlobals.CofOfficeApplication.BackstageFactory.CreateTab(Id, InsertPosition);
                        backstageTab.GetLabelCallback += callback.GetLabel;
                        backstageTab.Label= Label;
                        // The title reuses the label, so both show the same text.
                        backstageTab.Title = Label;
                        backstageTab.Visible = IsVisible;
                        // The tab is always created enabled; only visibility follows the model.
                        backstageTab.Enabled = true;
                        uiElement = backstageTab;
                    }
                    else
                    {
                        throw new InvalidOperationException("CreateUiElement must be called on CustomTab for the Backstage artefact only");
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

        /// <summary>
        /// Gets or sets the InsertPosition property.
        /// </summary>
        /// <value>
        /// The InsertPosition property.
        /// </value>
        [XmlIgnore]
        public InsertPosition InsertPosition
        {
            // Returns null when the property is unset or holds something other than an
            // InsertPosition.
            get => GetProperty<InsertPositionProperty>().Value as InsertPosition;
            set => SetPropertyValue<InsertPositionProperty>(value);
        }
    }
}
