/*
 * Support command that writes the BICS state XML of the first view's data provider to a file named
 * after the provider key, then opens that file.
 */
using System;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands.Support
{
    [Serializable]
    public class SupportCommandShowBicsXml : SupportCommandGeneratingAndOpeningFileWithContent
    {
        private const string _tempFolderSuffix = "BicsXml";

        public SupportCommandShowBicsXml(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected override void Init()
        {
            Init(@"dramevel.ip.bi.pioneer.core.commands.showwbxml", -1, @"Show BICS Xml");
        }

        protected override string GetTempFolderSuffix() { return _tempFolderSuffix; }
        
        protected override (string entityKey, string fileExtension, string fileContent)? GetFileContentAndInfo()
        {
            // A missing view or data provider yields null, which the base ExecuteCommand treats as
            // nothing to show.
            if (CommandContext?.FirstView == null)
            {
                return null;
            }

            var dataProvider = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);
            if (dataProvider == null)
            {
                return null;
            }

            var query = dataProvider.CrQueryView;
            // With a query view the current state is serialized; without one, the provider's
            // initial navigation state XML is shown instead.
            var fileContent = query == null ? dataProvider.QvNavStateXmlInitial : ((IStateSerializer)query.QueryView).getStateXml(4096L);
            return (dataProvider.Key.StringValue, "xml", fileContent);
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Enabled only when a data provider exists for the first view; Visible is not touched
            // here and keeps the value set in Init.
            Enabled = CrTypes.Instance?.TryGetDataProvider(commandContext?.FirstView?.ModelObject) != null;
        }
    }
}
