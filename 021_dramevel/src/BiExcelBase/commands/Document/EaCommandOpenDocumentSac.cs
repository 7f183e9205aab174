using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;

namespace BiExcelBase.commands.Document
{
    /// <remarks>
    /// Basically the same as EaCommandOpenDocument, this command enables you to open documents by using the
    /// browsing.
    /// </remarks>
    [System.Serializable]
    public class EaCommandOpenDocumentSac : CnCommandOpenDocument
    {
        /// <summary>
        /// Init.
        /// </summary>
        protected override void Init()
        {
            // The second argument differs from the -1 that the other commands in this folder pass
            // to Init.
            Init("dramevel.ip.bi.pioneer.excel.commands.openExcelDocumentSac", 193,
                   CoLanguageOptions.GetLocalizedText("lbl.openwb.sac", "Open Workbook - SAP Analytics Cloud"));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandProcessor">Command processor</param>
        public EaCommandOpenDocumentSac(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        /// <summary>
        /// Executes the command and requests a name. Afterwards the document is imported and bound in excel.
        /// </summary>
        /// <returns>returns whether the execution was fine or not.</returns>
        protected override bool ExecuteCommand()
        {
            // Allowing the same document to be opened more than once must be set before the base
            // flow runs, because base.ExecuteCommand reads it.
            SupportMultipleOpeningOfSameDocument = true;
            return base.ExecuteCommand();
        }

        /// <summary>
        /// Creates the browsing model.
        /// </summary>
        /// <returns>returns the browsing model.</returns>
        protected override IBrowsingModel CreateModel()
        {
            // The model is created in open mode (save false), and SAC is the platform it starts
            // on when none is chosen.
            return CnOpenSaveCommandsHelper.TlogoCreateModel(platformSystem: _platformSystem, save: false, browsingModel: _browsingType,
                platform: PlatformTypes.SAC);
        }

        /// <summary>
        /// Marks the logon as skipped, then connects to the chosen platform system, if there is
        /// one.
        /// </summary>
        protected override ISystemInfo GetSystemInfo()
        {
            var session = (CrSession)CnSession.Instance;
            session.BoeHandler.LogonSkipped = true;

            // With no platform system chosen, the inherited SystemInfo is returned and no
            // connection is tried.
            if (_platformSystem == null)
            {
                return SystemInfo;
            }

            var connectionInfo = new CoConnectionInfo(_platformSystem);
            // A connect that returns false is treated as a cancelled logon and raised as an
            // exception, not returned as null.
            if (session.GetConnectionManager().Connect(connectionInfo) == false)
            {
                throw new CrLogonException(LogonErrorType.CANCELED_BY_USER);
            }

            // The connection info's SystemInfo replaces the field, so later calls in this command
            // use the result of the connect.
            _platformSystem = connectionInfo.SystemInfo;
            return _platformSystem;
        }

        /// <summary>
        /// Gets the entry to store for the recent document list in temporary excel storage.
        /// </summary>
        protected override CoRecentDocumentInfo GetRecentListEntry(string id, CrDocumentInfo docInfo)
        {
            // The entry is keyed by the _documentId field, not the id parameter, which is ignored
            // here.
            return new CoRecentDocumentInfo(_documentId, docInfo.Name, docInfo.Extension, docInfo.SystemInfo);
        }

        /// <summary>
        /// Verifies the given platform value supported by this command or not.
        /// </summary>
        /// <param name="platform">The current platform.</param>
        /// <returns>if platform matches, it returns true.</returns>
        protected override bool IsValidPlatform(PlatformTypes platform)
        {
            // ALL is accepted as well as SAC, so a command with no platform decided is still
            // valid.
            return platform == PlatformTypes.SAC || //SAC
                   platform == PlatformTypes.None; // undefined/To be decided (switch diff platform)
        }
    }
}
