using System;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// A plain separator between ribbon controls. It is supported only in the ribbon; every other
    /// artefact throws.
    /// </summary>
    public class CustomSeparator : CustomControl
    {
        private void InitializeSeparator(bool fillProperties)
        {
            Type = ControlType.Separator;
            Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Separator", "Separator");
            if (fillProperties)
            {
                FillProperties();
            }
        }

        public CustomSeparator(bool fillProperties)
        {
            InitializeSeparator(fillProperties);
        }
        public CustomSeparator()
        {
            InitializeSeparator(false);
        }

        #region CreateRibbonUiElement

        /// <summary>
        /// Creates a user interface element for the concrete macro into the given artefact in ribbon, ribbonQat, backstage, statusBar or contextmenu.
        /// </summary>
        /// <param name="callback">callback object for methods needed to control the created user interface elements behaviour</param>
        /// <param name="targetArtefact"> target cof artefact, the custom button shall be added to</param>
        /// <param name="pluginId">Id of the plugin which created the user interface</param>
        /// <returns>created user interface element</returns>
        public override ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
        {
            ICustomUiElement result = null;

            if (targetArtefact.Equals(CofArtefact.RibbonArtefact))
            {
                RibbonFactory ribbonFactory = FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory;
                if (ribbonFactory != null)
                {
                    // The owner is restored in finally, so a failing CreateSeparator does not
                    // leave the shared factory owned by this plugin.
                    string backupOwner = ribbonFactory.CurrentOwner;
                    try
                    {
                        ribbonFactory.CurrentOwner = pluginId;

                        IRibbonSeparatorControl separator =
                            FrameworkGlobals.CofOfficeApplication.RibbonFactory.CreateSeparator(Id);
                        // Separators have no enablement or label; visibility is the only state
                        // set.
                        separator.Visible = true;
                        result = separator;
                    }
                    finally
                    {
                        ribbonFactory.CurrentOwner = backupOwner;
                    }
                }
            }

            else if (targetArtefact.Equals(CofArtefact.ContextMenuArtefact))
            {
                // Context menus use CustomMenuSeparator instead; this type is rejected there.
                throw new NotImplementedException("A context menu cannot contain a Separator");
            }


            else if (targetArtefact.Equals(CofArtefact.BackstageArtefact))
            {
                throw new Exception("The backstage cannot contain a Separator");
            }

            else
            {
                throw new NotImplementedException($"Artefact Customization {targetArtefact.Id} is not yet implemented");
            }

            return result;
        }
        #endregion
    }
}
