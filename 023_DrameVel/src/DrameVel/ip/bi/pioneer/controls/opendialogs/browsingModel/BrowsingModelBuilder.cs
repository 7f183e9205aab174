/*
 * Builds one browsing model from settings that a provider fills in through internal setters before
 * BuildModel is called. Those settings are system info, object types, view, platform type,
 * application and save flag. BuildModelInner picks the concrete model by the runtime type of
 * SystemInfo, and then by platform and object types. BuildModel then copies the save flag and,
 * where the model has none, the platform onto it. The BrowsingObjectView getter can override the
 * stored view, so every model gets the view after those overrides rather than the raw value.
 */
using System.Diagnostics;
using System.Linq;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using BiControls.OpenDialogs.BrowsingModel;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    [DebuggerDisplay("SystemInfo: {SystemInfo?.Alias}, ObjectView: {BrowsingObjectView}, Types: {BrowsingObjectTypes}, Platform: {PlatformType}, BicsApplication: {BicsApplication != null}")]
    internal class BrowsingModelBuilder
    {
        #region fields

        private string _browsingObjectView;

        #endregion

        #region properties

        public ISystemInfo SystemInfo { get; internal set; }

        public BrowsingObjectTypes BrowsingObjectTypes { get; internal set; }

        /// <summary>
        /// Checks run in a fixed order, so save wins over planning model. For example, IsSave with
        /// planning-model types still gives "RoleSave".
        /// </summary>
        public string BrowsingObjectView {
            get
            {
                // Without a system the view is always "system", whatever was stored or whether
                // IsSave is set.
                if (SystemInfo == null) return "system";

                // hard-coded exception for save: always view RoleSave, ignore the view from template BM or Last used BM 
                if (IsSave) return "RoleSave";

                // hard-coded exception for planning models: always view Environments, ignore the view from template BM or Last used BM
                if (BrowsingObjectTypes.IsPlanningModel()) return "Environments";

                // Planning: no view
                if (BrowsingObjectTypes.IsPlanning()) return null;

                // Reached only with a system set, not saving and not planning, and it may be null
                // if no view was ever set.
                return _browsingObjectView; 
            }
            internal set { _browsingObjectView = value; }
        }

        public PlatformTypes? PlatformType { get; internal set; }

        public IApplicationBase BicsApplication { get; internal set; }

        public bool IsSave { get; internal set; }

        #endregion

        #region constructors

        /// <summary>
        /// Each constructor sets one input; the rest keep their defaults until the provider sets
        /// them.
        /// </summary>
        internal BrowsingModelBuilder(ISystemInfo systemInfo)
        {
            SystemInfo = systemInfo;
        }

        internal BrowsingModelBuilder(BrowsingObjectTypes browsingObjectTypes)
        {
            BrowsingObjectTypes = browsingObjectTypes;
        }

        #endregion

        #region public methods

        public IBrowsingModel BuildModel()
        {
            IBrowsingModel model = BuildModelInner();

            // Models that do not derive from BrowsingModelBase get neither the save flag nor the
            // platform.
            if (model is BrowsingModelBase baseModel)
            {
                baseModel.IsSave = IsSave;

                // Platform is copied only when the model reports None, so a model that sets its
                // own platform keeps it. For example, PlatformType SAC with model Platform None
                // gives SAC, while null or None changes nothing.
                if (PlatformType != null && PlatformType != PlatformTypes.None && model.Platform == PlatformTypes.None) 
                    baseModel.Platform = PlatformType.Value;
            }

            CoLogger.Write($"BM: Created model: {model}");
            return model;
        }

        #endregion

        #region private methods

        private IBrowsingModel BuildModelInner()
        {
            ISystemInfo systemInfo = SystemInfo;

            // Type patterns are tested top to bottom, so a system info matching IBwWsSystemInfo
            // never reaches the IBwSystemInfo branch.
            switch (systemInfo)
            {
                case null:
                    // With no system, only object types and platform decide the model.
                    return new ConnectionsBrowsingModel(BrowsingObjectTypes, PlatformType);

                case IBwWsSystemInfo bwWsSystemInfo:
                    return new S4HcBrowsingModel(bwWsSystemInfo);

                case IBwSystemInfo bwSystemInfo:
                    // The BW platform replaces the requested types with DefaultDocument. Planning
                    // and planning-filter types are kept, BEx conversion keeps its types in a
                    // Tlogo model, and any other types fall back to Default.
                    if (PlatformType == PlatformTypes.BW) 
                        return new TlogoBrowsingModel(bwSystemInfo, BrowsingObjectTypes.DefaultDocument, BrowsingObjectView);
                    if (BrowsingObjectTypes.IsPlanning() || BrowsingObjectTypes.IsPlanningFilter()) 
                        return new BicsObjectsBrowsingModel(SystemInfo, BrowsingObjectTypes, BrowsingObjectView);
                    if (BrowsingObjectTypes.IsBexConversion()) 
                        return new TlogoBrowsingModel(bwSystemInfo, BrowsingObjectTypes, BrowsingObjectView);
                    return new BicsObjectsBrowsingModel(SystemInfo, BrowsingObjectTypes.Default, BrowsingObjectView);

                case CoBoeSystemInfo boeSystemInfo:
                    return new BoeBrowsingModel(BrowsingObjectTypes, BrowsingObjectView, BrowsingModelHelper.GetPlatformService(boeSystemInfo));

                case IDwcSystemInfo dwcSystemInfo:
                    return new DwcBrowsingModel(dwcSystemInfo);

                case ISacSystemInfo sacSystemInfo:
                    // A SAC platform request gets the platform model; otherwise the plain SAC
                    // model is built with its own fixed types and view.
                    if (PlatformType == PlatformTypes.SAC)
                        return new SacPlatformBrowsingModel(SystemInfo);
                    return new SacBrowsingModel(sacSystemInfo);

                default:
                    // Only this branch forwards both PlatformType and BicsApplication to the
                    // model.
                    return new BicsObjectsBrowsingModel(SystemInfo, BrowsingObjectTypes, BrowsingObjectView, PlatformType, BicsApplication);
            }
        }

        #endregion
    }
}
