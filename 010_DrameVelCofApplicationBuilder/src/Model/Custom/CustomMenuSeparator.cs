/*
 * Models a menu separator, which has no image, label, size or callbacks, and creates it in the
 * ribbon or in a context menu. CreateUiElement sets the chosen factory's CurrentOwner to the
 * plugin Id, asks the factory for a separator with this control's Id and restores the previous
 * owner in finally. The created element is returned without further setup. Backstage and any other
 * artefact throw.
 */
using System;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.Core.CustomUI.ContextMenu;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// Separator model with no settings of its own; it relies on the base CustomControl for Id,
    /// Type and Name.
    /// </summary>
    public class CustomMenuSeparator : CustomControl
    {
        private void InitializeMenuSeparator(bool fillProperties)
        {
            Type = ControlType.MenuSeparator;
            // Uses the localized label text, with "Menu Separator" as the fallback passed to
            // GetLocalizedText.
            Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.MenuSeparator", "Menu Separator");

            if (fillProperties)
            {
                FillProperties();
            }

            // Assigned after FillProperties, so the control ends up non-configurable whatever the
            // filled properties or base defaults set.
            IsConfigurableControl = false;
        }

        public CustomMenuSeparator(bool fillProperties)
        {
            InitializeMenuSeparator(fillProperties);
        }
        /// <summary>
        /// The parameterless form skips FillProperties but still marks the control
        /// non-configurable.
        /// </summary>
        public CustomMenuSeparator()
        {
            InitializeMenuSeparator(false);
        }

        #region CreateUiElement

        /// <summary>
        /// Creates a user interface element for the concrete macro into the given artefact in ribbon, ribbonQat, backstage, statusBar or contextmenu.
        /// </summary>
        /// <param name="callback">callback object for methods needed to control the created user interface elements behaviour</param>
        /// <param name="targetArtefact"> target cof artefact, the custom button shall be added to</param>
        /// <param name="pluginId">Id of the plugin which created the user interface</param>
        /// <returns>created user interface element</returns>
        public override ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            // Null is returned when the factory is not the concrete RibbonFactory or
            // ContextMenuFactory.
            ICustomUiElement result = null;

            if (targetArtefact.Equals(CofArtefact.RibbonArtefact))
            {
                RibbonFactory ribbonFactory = FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory;
                if (ribbonFactory != null)
                {
                    // The owner is changed only around the create call and restored in finally,
                    // even if creation throws.
                    string backupOwner = ribbonFactory.CurrentOwner;
                    try
                    {
                        ribbonFactory.CurrentOwner = pluginId;

                        result = FrameworkGlobals.CofOfficeApplication.RibbonFactory.CreateMenuSeparator(Id, string.Empty);
                    }
                    finally
                    {
                        ribbonFactory.CurrentOwner = backupOwner;
                    }
                }

            }

            else if (targetArtefact.Equals(CofArtefact.ContextMenuArtefact))
            {
                ContextMenuFactory contextMenuFactory =
                    FrameworkGlobals.CofOfficeApplication.ContextMenuFactory as ContextMenuFactory;

                if (contextMenuFactory != null)
                {
                    string backupOwner = contextMenuFactory.CurrentOwner;
                    try
                    {
                        contextMenuFactory.CurrentOwner = pluginId;

                        // The context menu separator is created from the Id alone, while the
                        // ribbon call takes a second argument.
                        result = FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.CreateMenuSeparator(Id);
                    }
                    finally
                    {
                        contextMenuFactory.CurrentOwner = backupOwner;
                    }
                }
            }

            else if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
            {
                // Separators are never placed in the backstage; this branch always throws.
                throw new Exception("The backstage cannot contain a Menu Separator");
            }

            else
            {
                // Any other artefact fails here, with its Id in the message.
                throw new NotImplementedException($"Artefact Customization {targetArtefact.Id} is not yet implemented");
            }

            return result;
        }
        #endregion
    }
}
