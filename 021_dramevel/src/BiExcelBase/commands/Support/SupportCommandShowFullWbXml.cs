/*
 * Support command that serializes the workbook application to XML and returns it to its base class
 * as a file name, extension and content. The application is found through the model object of the
 * context's first view. When there is none, UpdateVisibleState disables the command and
 * GetFileContentAndInfo returns null.
 */
#nullable enable

using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.commands.Support;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.serializing;
using dramevel.ip.bi.pioneer.excel.utils;
using ValueTupleStringStringString = System.ValueTuple<string, string, string>;

namespace BiExcelBase.commands.Support
{
    [Serializable]
    public class SupportCommandShowFullWbXml : SupportCommandGeneratingAndOpeningFileWithContent
    {
        private const string _tempFolderSuffix = "WbXml";

        public SupportCommandShowFullWbXml(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.commands.ShowFullWbXml", -1, "Show full WB XML");
        }

        protected override string GetTempFolderSuffix()
        {
            return _tempFolderSuffix;
        }

        /// <summary>
        /// Returns null without an application. Otherwise the file name is the document name, or wb
        /// when that name is null, empty or whitespace; an unnamed workbook, for example, gives wb
        /// with the extension xml.
        /// </summary>
        protected override ValueTupleStringStringString? GetFileContentAndInfo()
        {
            var application = GetApplicationFromCommandContext(CommandContext);
            if (application == null)
                return null;

            var serializer = new EaExcelSerialization(application, false);
            var serializedXml = serializer.Serialize();

            return
                (string.IsNullOrWhiteSpace(application.DocumentName?.StringValue) ? "wb" : application.DocumentName?.StringValue,
                    "xml",
                    serializedXml);
        }

        private EaModelWbApplication? GetApplicationFromCommandContext(CoCommandContext commandContext)
        {
            // A missing context, first view or model object all give null rather than throwing.
            if (commandContext?.FirstView?.ModelObject == null)
                return null;

            return EaTypes.Instance?.TryGetCrModelApplication(
                commandContext.FirstView.ModelObject) as EaModelWbApplication;
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            Enabled = GetApplicationFromCommandContext(commandContext) != null;
        }
    }
}
