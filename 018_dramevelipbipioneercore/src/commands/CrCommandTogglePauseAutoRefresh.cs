/*
 * Toggles whether a model's automatic refresh is paused, acting on the model behind the command
 * context's first view. The parameterless Init fetches a localized label and passes it to the
 * three-argument Init. That overload calls the base setup before setting the command flags, so
 * these flags override the base values. ExecuteCommand flips the model's IsRefreshPaused. On
 * resuming, it also sets the comment-sync and plan-value flags and asks the model to check new
 * values of new lines. UpdateVisibleState keeps the toggle state equal to the pause flag and
 * enables the command only when a model can be resolved.
 */
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [System.Serializable]
    public class CrCommandTogglePauseAutoRefresh : CoCommandBase
    {
        public CrCommandTogglePauseAutoRefresh(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        protected override void Init()
        {
            string name = CoLanguageOptions.GetLocalizedText("cmd.PauseAutorefresh", "Pause Refresh");
            Init("dramevel.ip.bi.pioneer.core.command.togglePauseAutoRefresh", 201, name);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = false;
            this.Visible = true;
            ForceUpdateCommandState = true;
            IsInvalidatingNewLinesContent = false;
        }

        public override string UndoRedoDisplayText
        {
            get { return base.UndoRedoDisplayText; }
        }

        protected override bool ExecuteCommand()
        {
            bool result = true;

            if (CommandContext != null && CommandContext.FirstView != null)
            {
                CrModelApplication model = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                model.IsRefreshPaused = !model.IsRefreshPaused;

                // This branch runs only on resume, when the flag has just become false. The two
                // flags set here belong to this command instance, and the model's new-line check
                // runs once with all four options off.
                if (!model.IsRefreshPaused)
                {
                    IsSyncComments = true;
                    IsTransferringPlanValues = true;
                    model.CheckNewValuesOfNewLines(false, false, false, false);
                }
            }
            return result;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            bool isPaused = false;

            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                CrModelApplication model = CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);

                if (model != null)
                {
                    enabled = true;
                    isPaused = model.IsRefreshPaused;
                }
            }

            // Both values start false, so when there is no context, no first view or no resolvable
            // model, the command is disabled and shown as not pressed.
            Enabled = enabled;
            ToggleState = isPaused;
        }

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            return base.Clone(iCommandContext);
        }
    }
}
