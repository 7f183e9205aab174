/*
 * Describes a user-defined ribbon tab that holds only Group children and reports no activation
 * states. It creates its ribbon tab through the RibbonFactory at the configured insert position.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    public class CustomTab : Tab, ISupportInsertPositionProperty
    {
        /// <summary>
        /// Chains to the main constructor without filling properties.
        /// </summary>
        public CustomTab()
            : this(false)
        {
        }

        public override IReadOnlyCollection<DrameVel.Cof.Interfaces.Plugin.ICofActivationState> CofActivationStates
        {
            // Returns a new empty read-only list on every read, which matches HasActivationStates
            // returning false.
            get { return new List<DrameVel.Cof.Interfaces.Plugin.ICofActivationState>().AsReadOnly(); }
        }

        public override bool HasActivationStates
        {
            get { return false; }
        }

        public override void AddChild(ICofElement element)
        {
            // Any non-Group element, null included, throws before it reaches the base child list.
            if (!(element is Group))
            {
                throw new InvalidOperationException("Only a Group element can be inserted as a Tab child");
            }
            else
            {
                base.AddChild(element);
            }
        }

        public CustomTab(bool fillProperties)
        {
            this.Type = ControlType.Tab;
            this.Name = DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Tab", "Tab");
            if (fillProperties)
            {
                this.FillProperties();
            }

            // These flags are set whether or not the properties were filled.
            this.IsCustomControl = true;
            this.IsConfigurableControl = true;
            this.IsVisible = true;
        }

        public override ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            ICustomUiElement customUiElement = null;
            if (targetArtefact.Equals(CofArtefact.RibbonArtefact))
            {
                // A factory of another type leaves the result null; the owner is switched to
                // pluginId only around CreateTab and restored in finally.
                if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
                {
                    string possibleOwner = factory.CurrentOwner;
                    try
                    {
                        factory.CurrentOwner = pluginId;
                        IRibbonTabControl ribbonTab = FrameworkGlobals.CofOfficeApplication.RibbonFactory.CreateTab(this.Id, this.InsertPosition);
                        ribbonTab.Label = this.Label;
                        // Besides the initial Label, the tab's GetLabelCallback is routed to the
                        // callback's GetLabel.
                        ribbonTab.GetLabelCallback += callback.GetLabel;
                        ribbonTab.Visible = true;
                        customUiElement = ribbonTab;
                    }
                    finally
                    {
                        factory.CurrentOwner = possibleOwner;
                    }
                }
            }
            else
            {
                // Context menu and backstage are not supported for this type; every non-ribbon
                // artefact throws.
                throw new InvalidOperationException("CreateUiElement must be called on CustomTab for the Ribbon artefact only");
            }

            return customUiElement;
        }

        [XmlIgnore]
        public InsertPosition InsertPosition
        {
            get
            {
                // Null when the property holds no InsertPosition, and that null is passed straight
                // to CreateTab.
                return this.GetProperty<InsertPositionProperty>().Value as InsertPosition;
            }

            set
            {
                this.SetPropertyValue<InsertPositionProperty>(value);
            }
        }
    }
}
