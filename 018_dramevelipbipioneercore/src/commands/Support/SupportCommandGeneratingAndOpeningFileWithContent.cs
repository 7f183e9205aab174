/*
 * Base for support commands that write generated text to a file and open it. A subclass supplies
 * the content together with its file name key and extension, plus a folder suffix. ExecuteCommand
 * checks that all three parts are non-blank and writes the file into a support folder under the
 * temp directory named by that suffix. It then opens the file through the shell with
 * Process.Start.
 */
using System;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.FrameworkExt.Utils;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.core.commands.Support
{
    [Serializable]
    public abstract class SupportCommandGeneratingAndOpeningFileWithContent : CoCommandBase
    {
        protected SupportCommandGeneratingAndOpeningFileWithContent(ICoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        protected abstract override void Init();

        /// <summary>
        /// Marks the command as not changing workbook data and not undoable, and skips comment sync
        /// and plan value transfer.
        /// </summary>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            this.IsContextDependent = true;
            this.IsChanging = false;
            this.IsUndoable = false;
            this.IsSyncComments = false;
            this.IsTransferringPlanValues = false;
            this.Visible = true;
            this.Enabled = true;
        }

        protected abstract string GetTempFolderSuffix();
        protected abstract (string entityKey, string fileExtension, string fileContent)? GetFileContentAndInfo();

        protected override bool ExecuteCommand()
        {
            var fileContentAndInfo = GetFileContentAndInfo();
            // A null tuple makes every check see null, so this one test covers both a missing
            // result and blank parts.
            if (string.IsNullOrWhiteSpace(fileContentAndInfo?.fileContent) || string.IsNullOrWhiteSpace(fileContentAndInfo?.entityKey) || string.IsNullOrWhiteSpace(fileContentAndInfo?.fileExtension))
            {
                return false;
            }
            var file = FileUtils.CreateAoSupportDirectoryInTempFolder(GetTempFolderSuffix()).WriteContentToFile(fileContentAndInfo.Value.entityKey, fileContentAndInfo.Value.fileExtension, fileContentAndInfo.Value.fileContent);
            // A blank path from the write step ends the command with false before anything is
            // opened.
            if (string.IsNullOrWhiteSpace(file))
            {
                return false;
            }
            System.Diagnostics.Process.Start(file);
            return true;
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            Visible = true;
            Enabled = true;
        }
    }
}
