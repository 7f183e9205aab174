using System;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.utils;

using dramevel.ip.bi.pioneer.core.models.variants;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Implements a command for removing an existing variant.
    /// </summary>
    [Serializable()]
    public class CrCommandVariantRemove : CoCommandBase
    {

        /// <summary>
        /// NonSerialized, so a command restored from its serialized form has no variant and its
        /// execution returns false without touching the server.
        /// </summary>
        [NonSerialized]
        private CrVariant mVariant;

        /// <summary>
        /// Also NonSerialized; the view object is only held for the caller and is not read by
        /// ExecuteCommand.
        /// </summary>
        [NonSerialized]
        private object mObject;
        
        /// <summary>
        /// Initializes the command with its name, icon and text.
        /// </summary>
        protected override void Init()
        {
            string cmdText = CoLanguageOptions.GetLocalizedText("cmd.VariantRemove", "Remove Variant");

            Init("dramevel.ip.bi.pioneer.common.command.Variant.Remove", -1, cmdText);
        }

        /// <summary>
        /// Initializes the command with its name, icon and text.
        /// </summary>
        /// <param name="iName">the name.</param>
        /// <param name="iIconId">the id of the icon.</param>
        /// <param name="iText">the text.</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            // Marked as changing because removal alters the stored variants, yet it stays
            // non-undoable since nothing is captured that could restore a removed variant.
            IsChanging = true;
            Visible = true;
            Enabled = true;
            IsUndoable = false;
        }

        public CrCommandVariantRemove(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CrCommandVariantRemove(CoCommandBase iCommand) : base(iCommand)
        {
        }

        /// <summary>
        /// <see cref="Variant"/> to be removed.
        /// </summary>
        public CrVariant Variant
        {
            get
            {
                return mVariant;
            }

            set
            {
                mVariant = value;
            }
        }

        /// <summary>
        /// Object of the view <see cref="Variant"/> is executed on.
        /// </summary>
        public object Object
        {
            get
            {
                return mObject;
            }
            set
            {
                mObject = value;
            }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            bool result = false;
            // Without an assigned variant nothing is removed and the command reports failure
            // rather than throwing.
            if (mVariant != null)
            {
                result = mVariant.Remove();
            }
            return result;
        }
    }
}
