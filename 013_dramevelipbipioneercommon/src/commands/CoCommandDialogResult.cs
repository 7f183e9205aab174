using System;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// internal command to close a modal dialog with a dialog result (OK/Cancel). Needed for backward compatibility with the old startup panel
    /// and the OBF eco system. 
    /// </summary>
    [System.Serializable]
    public class CoCommandDialogResult : CoCommandBase
    {
        /// <summary>
        /// the log file content
        /// </summary>
        [NonSerialized] private string _logFileContent;

        /// <summary>
        /// the dialog result
        /// </summary>
        public DialogResult DialogResult { get; set; }

        protected override void Init()
		{
			const string vCommandCaption = "CoCommandDialogResult";
			Init("dramevel.ip.bi.pioneer.common.command.DialogResult", -1, vCommandCaption);
		}

		protected override void Init(String name, int iconId, String text)
		{
            base.Init(name, iconId, text);

            IsUndoable = false;
			IsChanging = false;
			this.Visible = false;
			IsContextDependent = false;
			IsClearingMessageQueue = false;
		}

        public CoCommandDialogResult(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
		}

		/// <summary>
		/// The command constructor.
		/// </summary>
		public CoCommandDialogResult(CoCommandBase command) : base(command)
        {
		}

        /// <inheritdoc />
        public override void SetParameters(CoCommandParameters parameters)
        {
            if (parameters is CoCommandDialogResultParameters commandParameters)
            {
                DialogResult = commandParameters.DialogResult;
            }
        }

        protected override bool ExecuteCommand()
        {
            // The text is built at execution, so GetLogFileContent returns null before the first
            // run.
            _logFileContent = "Close dialog with dialog result " + DialogResult;
            return true;
        }

        public override string GetLogFileContent()
        {
            return _logFileContent;
        }

        public override void UpdateVisibleState()
        {
            // Kept hidden, as Init also sets; only the second flag is passed as true.
            SetVisibility(false, true, false);
        }
    }
}
