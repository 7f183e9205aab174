/*
 * Named plugin activation states, each with a caption and an optional list of ids it is
 * incompatible with, plus five predefined states. The three report-part states, header, axis and
 * data, each declare the other two incompatible; Connected and Report declare none.
 */
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public class CofActivationState : ICofActivationState
    {
        /// <summary>
        /// The incompatible lists below refer to states by these id strings, not by instance.
        /// </summary>
        private const string ConnectedStateIdentifier = "Sap.Cof.PluginState.Connected";
        private const string ActiveReportStateIdentifier = "Sap.Cof.PluginState.Report";
        private const string ReportHeaderStateIdentifier = "Sap.Cof.PluginState.ReportHeader";
        private const string ReportAxisStateIdentifier = "Sap.Cof.PluginState.ReportAxis";
        private const string ReportDataStateIdentifier = "Sap.Cof.PluginState.ReportData";

        /// <summary>
        /// These static initializers run when the type is first used and read
        /// LocalisationGlobals.CofTexts, which must already be non-null at that point. Each caption
        /// falls back to the English text given here.
        /// </summary>
        public static readonly ICofActivationState Connected = new CofActivationState(ConnectedStateIdentifier, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.EnableStateConnected", "Logged On"));
        public static readonly ICofActivationState Report = new CofActivationState(ActiveReportStateIdentifier, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.EnableStateReport", "Active Report"));
        public static readonly ICofActivationState ReportHeader = new CofActivationState(ReportHeaderStateIdentifier, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.EnableStateReportHeader", "Page Axis"), new [] { ReportAxisStateIdentifier, ReportDataStateIdentifier });
        public static readonly ICofActivationState ReportAxis = new CofActivationState(ReportAxisStateIdentifier, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.EnableStateReportAxis", "Row or Column Axis"), new[] { ReportHeaderStateIdentifier, ReportDataStateIdentifier });
        public static readonly ICofActivationState ReportData = new CofActivationState(ReportDataStateIdentifier, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.EnableStateReportData", "Data Grid"), new [] { ReportHeaderStateIdentifier, ReportAxisStateIdentifier });

        private readonly string _id;
        private readonly string _caption;
        private readonly string[] _incompatibleStates;

        /// <summary>
        /// Leaves IncompatibleStates null rather than empty, so readers must handle null.
        /// </summary>
        public CofActivationState(string id, string caption): this(id, caption, null)
        {
        }

        public CofActivationState(string id, string caption, string[] incompatibleStates)
        {
            _id = id;
            _caption = caption;
            _incompatibleStates = incompatibleStates;
        }

        public string Id
        {
            get { return _id; }
        }

        public string Caption
        {
            get { return _caption; }
        }

        /// <summary>
        /// Returns the stored array itself rather than a copy.
        /// </summary>
        public string[] IncompatibleStates
        {
            get { return _incompatibleStates; }
        }
    }
}
