using System;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.utils;

using dramevel.ip.bi.pioneer.core.models.variants;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Implements the command for saving a variant.
    /// </summary>
    [Serializable()]
    public class CrCommandVariantSave : CoCommandBase
    {

        /// <summary>
        /// Description of the <see cref="SavedVariant"/>.
        /// </summary>
        private string mVariantDescription;
        
        /// <summary>
        /// Technical name of the <see cref="SavedVariant"/>.
        /// </summary>
        private string mVariantTechnicalName;

        /// <summary>
        /// <see cref="CrVariantType"/> of <see cref="SavedVariant"/>.
        /// </summary>
        private CrVariantType mVariantType;

        /// <summary>
        /// Variant to be saved.
        /// </summary>
        [NonSerialized]
        private CrVariant mVariant;

        /// <summary>
        /// Gets/Sets the description of <see cref="SavedVariant"/>.
        /// </summary>
        public string VariantDescription
        {
            get
            {
                return mVariantDescription;
            }

            set
            {
                mVariantDescription = value;
            }
        }

        /// <summary>
        /// Gets/Sets the technical name of <see cref="SavedVariant"/>.
        /// </summary>
        public string VariantTechnicalName
        {
            get
            {
                return mVariantTechnicalName;
            }

            set
            {
                mVariantTechnicalName = value;
            }
        }

        /// <summary>
        /// Gets/Sets the type of <see cref="SavedVariant"/>.
        /// </summary>
        public CrVariantType VariantType
        {
            get
            {
                return mVariantType;
            }

            set
            {
                mVariantType = value;
            }
        }

        /// <summary>
        /// <see cref="CrVariant"/> that was saved during command execution.
        /// </summary>
        public CrVariant SavedVariant
        {
            get
            {
                return mVariant;
            }
        }

        /// <summary>
        /// Initializes the command with its name, icon and text.
        /// </summary>
        protected override void Init()
        {
            string iCmdText = CoLanguageOptions.GetLocalizedText("cmd.VariantSave", "Save Variant");

            Init("dramevel.ip.bi.pioneer.common.command.Variant.Save", -1, iCmdText);
        }

        /// <summary>
        /// Initializes the command with its name, icon and text.
        /// </summary>
        /// <param name="iName">the name</param>
        /// <param name="iIconId">the id of the icon</param>
        /// <param name="iText">the text</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            Visible = true;
            Enabled = true;
            IsUndoable = false;
        }

        public CrCommandVariantSave(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CrCommandVariantSave(CoCommandBase iCommand) : base(iCommand)
        {
        }

        /// <summary>
        /// <see cref="CrCommandVariantSave"/> always is enabled.
        /// Furthermore it's not displayed in context menu.
        /// </summary>
        /// <param name="iCommandContext">Defines the command context</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Enabled is forced true on every context update regardless of selection; the command
            // is reached from elsewhere than the context menu.
            Enabled = true;
            VisibleInContextMenu = false;
        }

        /// <summary>
        /// Saves <see cref="SavedVariant"/> to the server.
        /// </summary>
        /// <returns><code>True</code> if saving was successful, <code>False</code> otherwise.</returns>
        protected override bool ExecuteCommand()
        {
            bool result = false;
            // An empty or null description always fails, for user and public variants alike,
            // before the variants manager is touched.
            if (string.IsNullOrEmpty(mVariantDescription))
            {
                return result;
            }
            // A public variant needs a technical name to be found or created under, so an empty
            // name is rejected here; a user variant may go without one.
            if (mVariantType == CrVariantType.Public && string.IsNullOrEmpty(mVariantTechnicalName))
            {
                return result;
            }
            CrVariantsManager manager = CrSession.Instance.ActiveApplication.VariantsManager;
            // Without a variants manager on the active application the command returns false and
            // SavedVariant keeps its previous value.
            if (manager != null)
            {
                CrVariant var = null; 
                switch(mVariantType)
                {
                    case CrVariantType.User:
                        //If user variant with current technical name was already loaded,
                        //we want to override it instead of creating a new one
                        bool doSaveAs = false;
                        // A technical name that matches an already loaded user variant saves over
                        // that variant; the new description is not applied to it in that case.
                        if (!string.IsNullOrEmpty(mVariantTechnicalName))
                        {
                            var = manager.GetVariantByTechnicalName(mVariantTechnicalName);
                            if (var != null)
                            {
                                doSaveAs = true;
                                result = manager.SaveVariant(var);
                            }
                        }
                        // Only when no loaded variant matched is a fresh user variant created, so
                        // one execution never both overwrites and creates.
                        if (!doSaveAs)
                        {
                            result = manager.CreateUserVariant(mVariantDescription, out var);
                        }
                        break;
                    case CrVariantType.Public:
                        // Same lookup-then-create rule as for user variants, but here the
                        // technical name is guaranteed non-empty by the check above.
                        var = manager.GetVariantByTechnicalName(mVariantTechnicalName);
                        if (var != null)
                        {
                            result = manager.SaveVariant(var);
                        }
                        else
                        {
                            result = manager.CreatePublicVariant(mVariantDescription, mVariantTechnicalName, out var);
                        }
                        break;
                    // Any other variant type returns before mVariant is assigned, leaving
                    // SavedVariant unchanged.
                    default:
                        return result;
                }
                // SavedVariant is set even when saving or creating failed, so callers must check
                // the returned result, not just a non-null variant.
                mVariant = var;
            }
            return result;
        }
    }
}
