using System;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Framework;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// Define a menu in a group for the backstage view.
    /// </summary>
    /// <inheritdoc />
    public class CustomBackstageGroupMenu : CustomMenu, ISupportHelperTextProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBackstageGroupMenu" /> class.
        /// </summary>
        /// <param name="fillProperties">if set to <c>true</c> [fill properties].</param>
        public CustomBackstageGroupMenu(bool fillProperties) : base(fillProperties)
        {
            // Both constructors set the type, because the parameterless one does not chain to the
            // other.
            Type = ControlType.BackstageGroupMenu;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBackstageGroupMenu"/> class.
        /// </summary>
        public CustomBackstageGroupMenu()
        {
            Type = ControlType.BackstageGroupMenu;
        }

        /// <inheritdoc />
        [System.Xml.Serialization.XmlIgnore]
        public string HelperText
        {
            get => (GetProperty<HelperTextProperty>()).Value as string;
            set => SetPropertyValue<HelperTextProperty>(value);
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

            // A factory that is not the concrete BackstageFactory yields null without any artefact
            // check.
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory backstageFactory)
            {
                // Saved first so the finally block can restore it after success or an exception.
                string currentOwner = backstageFactory.CurrentOwner;
                try
                {
                    if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
                    {
                        backstageFactory.CurrentOwner = pluginId;
                        // create a group
                        // should be unique id
                        string groupId = this.Id + ".backstage.grp-cui";
                        IBackstageGroup backstageGroup = FrameworkGlobals.CofOfficeApplication.BackstageFactory.CreateGroup(groupId);
                        backstageGroup.Label = Label;
                        backstageGroup.GetLabelCallback += callback.GetLabel;
                        // Registering the group id lets the label callback resolve the group back
                        // to this control.
                        callback.RegisterCustomUiControl(groupId, this, null);

                        backstageGroup.HelperText = HelperText;
                        backstageGroup.Visible = true;

                        // create a Menu
                        IBackstageMenu backstageMenuCreated = FrameworkGlobals.CofOfficeApplication.BackstageFactory.CreateMenu(Id);
                        PopulateCustomUiElement(backstageMenuCreated, callback);
                        // The menu is attached to the group's primary item, and the group, not the
                        // menu, is the element returned.
                        backstageGroup.PrimaryItem.AddMenu(backstageMenuCreated);

                        uiElement = backstageGroup;
                    }
                    else
                    {
                        throw new Exception("It is not possible to create a CustomBackstageGroupMenu for this artefact.");
                    }
                }
                finally
                {
                    // The owner is restored on every path so later creations are not attributed to
                    // this plugin.
                    backstageFactory.CurrentOwner = currentOwner;
                }
            }

            return uiElement;
        }
    }
}
