using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// Define a button in a group for the backstage view.
    /// </summary>
    /// <inheritdoc />
    public class CustomBackstageGroupButton : CustomButton, ISupportIsDefinitiveProperty, ISupportHelperTextProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBackstageGroupButton"/> class.
        /// </summary>
        /// <param name="fillProperties">if set to <c>true</c> [fill properties].</param>
        public CustomBackstageGroupButton(bool fillProperties) : base(fillProperties)
        {
            // Both constructors set the type, because the parameterless one does not chain to the
            // other.
            Type = ControlType.BackstageGroupButton;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBackstageGroupButton"/> class.
        /// </summary>
        public CustomBackstageGroupButton()
        {
            Type = ControlType.BackstageGroupButton;
        }

        /// <inheritdoc />
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDefinitive
        {
            get
            {
                object o = GetProperty<IsDefinitiveProperty>().Value;
                // An unset property holds null and reads as false.
                return o != null && (bool)o;
            }
            set => SetPropertyValue<IsDefinitiveProperty>(value);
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

            // Without the concrete BackstageFactory the method returns null and the artefact is
            // never checked.
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory backstageFactory)
            {
                // Saved so the finally block can put the owner back whether creation succeeds or
                // throws.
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
                        // The group's label is resolved through the callback, and the group id is
                        // registered against this control so the callback can map it back here.
                        backstageGroup.GetLabelCallback += callback.GetLabel;
                        callback.RegisterCustomUiControl(groupId, this, null);
                        backstageGroup.HelperText = HelperText;
                        backstageGroup.Visible = true;

                        // create a button
                        IBackstageButton backstageButtonCreated = FrameworkGlobals.CofOfficeApplication.BackstageFactory.CreateButton(Id);
                        // The button reuses this control's Id, while the wrapping group uses the
                        // derived id, so the two stay distinct.
                        PopulateCustomUiElement(backstageButtonCreated, callback);
                        backstageButtonCreated.IsDefinitive = IsDefinitive;

                        backstageGroup.PrimaryItem.AddButton(backstageButtonCreated);

                        // The group is returned rather than the button; the button is reachable
                        // only through the group's primary item.
                        uiElement = backstageGroup;
                    }
                    else
                    {
                        throw new System.Exception("It is not possible to create a CustomBackstageGroupButton for this artefact.");
                    }
                }
                finally
                {
                    // The owner is restored on every path, including when the artefact is
                    // rejected.
                    backstageFactory.CurrentOwner = currentOwner;
                }
            }

            return uiElement;
        }
    }
}
