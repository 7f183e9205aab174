using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    [Serializable]
    public class CrCommandSmartPaste : CoCommandBase
    {
        protected IDataSourceInfo _dsInfo;
        protected Dictionary<string, string> _chartParams;
        protected bool _doResetInitialState;
        protected bool _applyDefaultFormats;
        protected bool _displaySymbols;
        protected bool _optimumCellWidthHeight;
        protected bool _repeatMembers;
        protected bool _repeatTitles; // insert member keys / aliases into chart
        protected bool _displayScalingUnitsInHeader; // Display Scale Factor Label in Header instead of Legend.
        protected int _numberOfNewLines = -1;

        /// <summary>
        /// Initializes this instance.
        /// Final override to prevent Security Vulnerability
        /// </summary>
        protected override void Init()
        {
            Init(CoSharedConstants.COMMAND_SMART_PASTE, -1, CoLanguageOptions.GetLocalizedText("cmd.SmartPaste", "Smart Paste"));
        }

        /// <summary>
        /// Initializes this instance.
        /// Final override to prevent Security Vulnerability
        /// </summary>
        /// <param name="iName">The name.</param>
        /// <param name="iIconId">The icon id.</param>
        /// <param name="iText">The text.</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            Visible = true;
            Enabled = true;
            IsUndoable = true;
            IsChanging = true;
        }

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CrCommandSmartPaste"/> class.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor.</param>
        public CrCommandSmartPaste(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CrCommandSmartPaste"/> class.
        /// </summary>
        /// <param name="iCommand">The _command.</param>
        public CrCommandSmartPaste(CoCommandBase iCommand) : base(iCommand)
        {
        }
        #endregion

        #region commands overrides
        protected override bool ExecuteCommand()
        {
            // split into 2 blocks: line 1: get and store into class members
            // line 2: ready to use the query view for chart generation

            string pQueryXml = GetPQueryXml();
            // Nothing usable is on the clipboard, so the command reports failure and leaves all
            // paste options at their previous values.
            if (string.IsNullOrEmpty(pQueryXml))
                return false;

            var pQuery = CrInteropSerializing.ReadPQuery(pQueryXml);
            if (pQuery == null)
                return false;

            // Only BW query views and pQueries keep their navigation state; any other source type
            // is flagged so its initial state is reset on paste.
            CrInteropSerializing.DataSourceObjectTypes dst = pQuery.GetDataSourceObjectType(out bool convertQueryOnExecuteToBW);
            if (!(new[] { CrInteropSerializing.DataSourceObjectTypes.BWQUERYVIEW,
                CrInteropSerializing.DataSourceObjectTypes.PQUERY}).Contains(dst))
                _doResetInitialState = true;

            // Display options are copied from the pasted query so the inserted object looks as it
            // did where it was copied; the default of -1 stands until a paste succeeds.
            _numberOfNewLines = pQuery.NumberOfNewLines;
            _applyDefaultFormats = pQuery.ApplyDefaultFormats;
            _displaySymbols = pQuery.DisplaySymbols;
            _optimumCellWidthHeight = pQuery.OptimumCellWidthHeight;
            _repeatMembers = pQuery.RepeatMembers;
            _repeatTitles = pQuery.RepeatTitles; // insert key/text into column titles 
            _displayScalingUnitsInHeader = pQuery.DisplayScalingUnitsInHeader;
            // Without a data source info there is nothing to connect to, so the paste fails here
            // after the display options have already been overwritten.
            _dsInfo = CrBoeConnectionsHelper.CreateDataSourceInfo(pQuery);
            if (_dsInfo == null)
                return false;

            CoLogger.Write($"BOE: SmartPasted SystemInfo of DS {_dsInfo.GetName()}:"
                + $"{System.Environment.NewLine}{System.Environment.NewLine}{_dsInfo.SystemInfo.ToTable()}",
                CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

            _chartParams = pQuery.ChartParameters;
            return true;
        }

        /// <summary>
        /// Updates the enabled/visible/checked state of the command.
        /// Override this method for a command class with a special behavior.
        /// </summary>
        /// <param name="iCommandContext">The command context.</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool iEnabled = false;
            ProtectionCheck pCheck = ProtectionCheck.Instance;
            // Reads the clipboard on every state refresh, so the command is only enabled while a
            // pQuery is actually on it and the protection check allows changes.
            if (!string.IsNullOrEmpty(GetPQueryXml()) && pCheck.IsActionAllowed())
                iEnabled = true;
            Enabled = iEnabled;
        }
        #endregion

        protected string GetPQueryXml()
        {
            string pQueryXml = string.Empty;

            // Clipboard access can throw, for example when another process holds it open; failures
            // are logged as warnings and treated as empty.
            try
            {
                // The same custom format name is used for the presence check and the read; both
                // must change together.
                if (!Clipboard.ContainsData("CrystalEnterprise.pQuery"))
                    return string.Empty;
                IDataObject iData = Clipboard.GetDataObject();
                if (iData == null)
                    return string.Empty;
                // Non-string payloads under this format become null through the "as" cast and are
                // reported as empty.
                pQueryXml = iData.GetData("CrystalEnterprise.pQuery") as string;
                if (string.IsNullOrEmpty(pQueryXml))
                {
                    return string.Empty;
                }
            }
            catch (Exception epx)
            {
                CoLogger.Write(string.Format("Couldn't check / get data from Clipboard"), epx, CoLogger.Severity.Warning);
            }

            return pQueryXml;
        }
    }
}
