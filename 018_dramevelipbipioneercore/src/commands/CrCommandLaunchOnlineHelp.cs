/*
 * Opens online help on a topic that is chosen once, in the constructor, from the command name
 * passed in. The command implements IHelpParamsProvider, and ExecuteCommand hands itself to
 * OnlineHelp.ShowHelp, which can read the stored topic id through HelpParams. Two of the names
 * share one topic id. The command ignores its context and stays visible and enabled.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Help;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using DrameVel.Cof.Core.Help;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandLaunchOnlineHelp : CoCommandBase, IHelpParamsProvider
    {
        private const string ANALYSIS_HELP_TOPIC_ID = "ebf198667aa54740b9049d9da804a901";
        private const string ANALYSIS_DESIGN_HELP_TOPIC_ID = "f270cb8a6c9b1014bf2c9a7eb0e91070";
        private const string PPT_ANALYSIS_HELP_TOPIC_ID = "f3d85689370246ab81bd906cc8ad4372";
        private const string SAC_ANALYSIS_HELP_TOPIC_ID = "b8845aebf9a94360b39cf969a8a00c0d";
        private const string SAC_ANALYSIS_DESIGN_HELP_TOPIC_ID = "f270cb8a6c9b1014bf2c9a7eb0e91070";

        /// <summary>
        /// This field keeps its initial value when the command text matches no case, and when the
        /// copy constructor is used.
        /// </summary>
        private string _topicId = string.Empty;

        /// <summary>
        /// The explicit interface implementation is reachable only through an IHelpParamsProvider
        /// reference. Each read builds new help params from the current topic id.
        /// </summary>
        IHelpParams IHelpParamsProvider.HelpParams
        {
            get { return AoHelpParams.FromTopicId(this._topicId); }
        }

        public CrCommandLaunchOnlineHelp(CoCommandProcessor iCommandProcessor, string commandText)
            : base(iCommandProcessor)
        {
            string label = CoLanguageOptions.GetLocalizedText("cmd.LaunchOnlineHelp", "Help");

            // Each recognized name first stores its topic id, then calls the named Init with that
            // same name. An unrecognized name matches no case, so this constructor then neither
            // sets a topic nor runs the named Init.
            switch (commandText)
            {
                case "dramevel.ip.bi.pioneer.core.command.AnalysisHelpLaunch":
                    _topicId = ANALYSIS_HELP_TOPIC_ID;
                    Init("dramevel.ip.bi.pioneer.core.command.AnalysisHelpLaunch", -1, label);
                    break;

                case "dramevel.ip.bi.pioneer.core.command.AnalysisDesignHelpLaunch":
                    _topicId = ANALYSIS_DESIGN_HELP_TOPIC_ID;
                    Init("dramevel.ip.bi.pioneer.core.command.AnalysisDesignHelpLaunch", -1, label);
                    break;

                case "dramevel.ip.bi.pioneer.core.command.SacAnalysisHelpLaunch":
                    _topicId = SAC_ANALYSIS_HELP_TOPIC_ID;
                    Init("dramevel.ip.bi.pioneer.core.command.SacAnalysisHelpLaunch", -1, label);
                    break;

                case "dramevel.ip.bi.pioneer.core.command.SacAnalysisDesignHelpLaunch":
                    _topicId = SAC_ANALYSIS_DESIGN_HELP_TOPIC_ID;  //Reuse ID of BPT design_A4U Online Help => N holds for "Analysis Design", also in SAC
                    Init("dramevel.ip.bi.pioneer.core.command.SacAnalysisDesignHelpLaunch", -1, label);
                    break;

                case "dramevel.ip.bi.pioneer.core.command.PptAnalysisHelpLaunch":
                    _topicId = PPT_ANALYSIS_HELP_TOPIC_ID;
                    Init("dramevel.ip.bi.pioneer.core.command.PptAnalysisHelpLaunch", -1, label);
                    break;
            }
        }

        public CrCommandLaunchOnlineHelp(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /// <summary>
        /// The parameterless Init does nothing for this command. Its setup happens only through the
        /// named Init called from the constructor.
        /// </summary>
        protected override void Init()
        {
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.IsUndoable = false;
            this.Visible = true;
            this.Enabled = true;
            this.PreventRedisplay = true;
        }

        protected override bool ExecuteCommand()
        {
            // ShowHelp receives this command itself as the params provider. Execution reports
            // success whatever ShowHelp does, unless it throws.
            OnlineHelp.ShowHelp(this);
            return true;
        }


        /// <summary>
        /// The context is ignored, and the command stays visible and enabled in every state.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Visible = true;
            Enabled = true;
        }
    }
}
