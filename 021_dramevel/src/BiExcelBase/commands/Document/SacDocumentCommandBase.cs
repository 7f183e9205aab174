/*
 * Saves documents to the SAC platform only, and works out which SAC system a save goes to.
 * GetSystemInfo tries three sources in turn. First it uses the system info already attached to the
 * current document. Next it looks for a live connection whose system id matches that document's
 * id. Last it takes the first SAC connection in the open-services context.
 */
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using System;
using ISacSystemInfo = dramevel.ip.bi.pioneer.common.connectivity.interfaces.ISacSystemInfo;

namespace BiExcelBase.commands.Document
{
    [Serializable]
    public abstract class SacDocumentCommandBase : CnCommandSaveDocument
    {
        protected SacDocumentCommandBase(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected override CrDocumentInfo CreateDocumentInfo(string guid, string name, string description, string extension, DateTime lastModifiedAt, string lastModifiedBy, DateTime createdAt, string createdBy, bool createUniqueFilename = true)
        {
            // Passes every argument through unchanged and adds a fixed true as the last
            // constructor argument; CrDocumentInfo decides what that flag means.
            return new CrDocumentInfo(guid, name, description, extension, lastModifiedAt, lastModifiedBy, createdAt, createdBy, createUniqueFilename, true);
        }

        protected override ISystemInfo GetSystemInfo()
        {
            var session=CnSession.Instance as CrSession;
            // LogonSkipped is set before any check, so it stays set even when the method returns
            // null below.
            session.BoeHandler.LogonSkipped = true;
            if (_appModel.DocumentInfo == null)
                return null;
            // System info that already implements ISacSystemInfo is returned as it is; any other
            // kind falls through, and only its SystemId is reused in the search.
            if ((_appModel.DocumentInfo.SystemInfo as ISacSystemInfo) != null)
                return _appModel.DocumentInfo.SystemInfo;

            var sysIdToSearch = _appModel.DocumentInfo?.SystemInfo?.SystemId;
            ISacSystemInfo systemInfo = null;
            if (!string.IsNullOrEmpty(sysIdToSearch))
            {
                // The id is compared case-insensitively, so "ABC" and "abc" match the same
                // connection; connections without a SacSystemInfo never match.
                systemInfo = CnSession.Instance.ConnectionManager.Connections.Values
                    .OfType<ISacConnection>()
                    .FirstOrDefault(s => sysIdToSearch.Equals(s.SacSystemInfo?.SystemId, StringComparison.OrdinalIgnoreCase))?.SacSystemInfo;
            }

            if (systemInfo == null)
            {
				// Fallback for when no id was known or no connection matched: the first
				// SacConnection in the open-services list is used, and null is returned if the
				// list or that connection is missing.
				var connections = session.GetOpenServicesConnectivityContext().ConnectionList;

                if (connections == null)
                    return null;

                var sacConnection = connections.OfType<SacConnection>().FirstOrDefault();
                if (sacConnection == null)
                    return null;

                systemInfo = sacConnection.SacSystemInfo;
            }

            return systemInfo;
        }

        protected override IBrowsingModel CreateModel()
        {
            return CnOpenSaveCommandsHelper.TlogoCreateModel(_platformSystem, true,  null,
                PlatformTypes.SAC);
        }

        /// <summary>
        /// Only SAC is accepted as a target platform.
        /// </summary>
        protected override bool IsValidPlatform(PlatformTypes platform)
        {
            return platform == PlatformTypes.SAC;
        }
    }
}
