using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;

namespace dramevel.ip.bi.pioneer.core.utils
{
    /// <summary>
    /// Lazily created singleton with no state of its own; every answer is read afresh from
    /// CrSession.
    /// </summary>
    public class PlanningCheck
    {
        private static PlanningCheck _instance;

        private PlanningCheck()
        {
        }

        public static PlanningCheck Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PlanningCheck();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Enabled only when the planning mode is not SAC planning.
        /// </summary>
        public bool GetEnablementRespectingSac()
        {
            return !IsSacPlanning();
        }

        /// <summary>
        ///     Versions are in edit mode if they can be changed. For BPC only one version can be in edit mode per time. For SAC
        ///     many versions can be in edit mode in parallel.
        ///     Be aware that this function returns a filtered list.
        /// </summary>
        /// <returns>Returns a filtered list of versions in edit mode. Depends on system type.</returns>
        public List<CrModelVersion> GetSacVersionsInEditMode()
        {
            // Returns an empty list, never null, outside SAC planning or when there is no versions
            // manager.
            var versionsInEditMode = new List<CrModelVersion>();
            if (!IsSacPlanning())
            {
                return versionsInEditMode;
            }

            var sacVersionsManager = CrSession.Instance.ActiveApplication?.SacVersionsManager;
            if (sacVersionsManager == null)
            {
                return versionsInEditMode;
            }

            // CachedVersions is flattened across all its entries, so edit mode is reported for
            // every cached version, not only those of the open data providers.
            versionsInEditMode = sacVersionsManager.CachedVersions
                .SelectMany(dp => dp.Value, (dp, version) => version)
                .Where(x => x.IsInPublicEditMode)
                .ToList();

            return versionsInEditMode;
        }

        public bool IsSacPlanning()
        {
            // Goes through GetPlanningMode, which falls back to the preferred platform before a
            // connection exists.
            return GetPlanningMode() == PlanningMode.SacPlanningInAo;
        }

        /// <summary>
        ///     get planning type from connection or if not connected yet from preference openClientPreferredPlatform
        /// </summary>
        public PlanningMode GetPlanningMode()
        {
            // A connected system's type takes precedence over the preferred platform setting.
            var systemInfo = CrSession.Instance.ActiveApplication?.PlanningSystemDesignTime?.SystemInfo;
            if (systemInfo != null)
            {
                return GetPlanningModeFromPlanningSystem(systemInfo);
            }

            // preferred platform is defined before log on. The connection type is not clear so earlier than after log on.
            // so we can get planning mode even if ds (and so rcp connection) does not exist yet.
            if (CrSession.Instance.PreferredPlatform != PlatformTypes.SAC)
            {
                return PlanningMode.NoPlanningRelevance;
            }

            // Without a connection only a SAC preference gives SacPlanningInAo; BwPlanning is
            // never returned here.
            return PlanningMode.SacPlanningInAo;
        }

        private PlanningMode GetPlanningModeFromPlanningSystem(ISystemInfo systemInfo)
        {
            // Any system info that does not implement ISacSystemInfo is treated as BW planning.
            var connectionIsSac = systemInfo is ISacSystemInfo;
            if (!connectionIsSac)
            {
                return PlanningMode.BwPlanning; // e.g. BW mode, BPC mode
            }

            return PlanningMode.SacPlanningInAo; // SAC system is defined, so SAC mode, no ClassicMode
        }

        public VersionChangeModes GetVersionChangeModes(IEnumerable<ICrDataProvider> dataProviders, bool publicOnly = true)
        {
            var tmp = new List<Tuple<string, bool>>();
            // The not-saveable info is discarded; callers here only need the mode flags.
            return GetVersionChangeModes(dataProviders, out tmp, publicOnly);
        }

        public VersionChangeModes GetVersionChangeModes(IEnumerable<ICrDataProvider> dataProviders, out List<Tuple<string, bool>> infoNotSaveableVersions, bool publicOnly = true)
        {
            // Assigned before any early return so callers always get a non-null list, empty when
            // no versions are found.
            infoNotSaveableVersions = new List<Tuple<string, bool>>();
            var dpList = dataProviders.ToList();

            // combining unpublished versions that are already in Edit Mode to allow saving
            // GetSacVersionsInChangeMode(publicOnly) iterates over all data providers
            var versionsWithChanges = GetSacVersionsInChangeMode(dpList, publicOnly).ToList();
            var versionsInEditModeFiltered = GetSacVersionsInEditMode();
            // versions in edit mode could be on any open data provider in application - the union avoids having the same version twice
            var versions = versionsWithChanges.Union(versionsInEditModeFiltered).ToList();

            // No changed and no edited versions means NoChanges, with the out list left empty.
            if (!versions.Any())
            {
                return VersionChangeModes.NoChanges;
            }

            // Flags accumulate, e.g. a saveable private version plus a public one that cannot save
            // gives ChangesOrEdits | ChangesOrEditsSavableSome, without SavableAll.
            var versionsChangeMode = VersionChangeModes.NoChanges;
            // if any version is editable or in edit mode
            versionsChangeMode |= VersionChangeModes.ChangesOrEdits;

            // Only public versions that cannot save their public edit are listed; private versions
            // always count as saveable.
            infoNotSaveableVersions = versions.Where(v => v.IsPublic && !v.CanSavePublicEdit).Select(v => new Tuple<string, bool>(v.Description, v.IsPublic)).ToList();

            if (versions.Any(v => (v.CanSavePublicEdit || !v.IsPublic)))
            {
                // Some versions can be saved
                versionsChangeMode |= VersionChangeModes.ChangesOrEditsSavableSome;
                // SavableAll is only ever set together with SavableSome, since All over a
                // non-empty list implies Any.
                if (versions.All(v => v.CanSavePublicEdit || !v.IsPublic))
                {
                    // All versions can be saved
                    versionsChangeMode |= VersionChangeModes.ChangesOrEditsSavableAll;
                }
            }

            return versionsChangeMode;
        }

        public bool IsAnySacVersionInEditMode()
        {
            if (!IsSacPlanning())
            {
                return false;
            }

            return GetSacVersionsInEditMode().Any();
        }

        /// <summary>
        /// returns a list of versions that exist in a opened dataProvider and has changes
        /// </summary>
        /// <returns>
        /// Returns a list of versions in change mode.
        /// </returns>
        private List<CrModelVersion> GetSacVersionsInChangeMode(IEnumerable<ICrDataProvider> dataProviders, bool publicOnly)
        {
            // Versions found on several data providers are kept more than once here; the Union in
            // GetVersionChangeModes removes them.
            var versionsInChangeMode = new List<CrModelVersion>();
            foreach (var nextDp in dataProviders)
            {
                var dataProviderVersions = GetSacVersionsInChangeMode(nextDp, publicOnly);
                versionsInChangeMode.AddRange(dataProviderVersions);
            }

            return versionsInChangeMode;
        }

        private HashSet<CrModelVersion> GetSacVersionsInChangeMode(ICrDataProvider dataProvider, bool publicOnly)
        {
            // A null data provider or one without a query view contributes no versions.
            var queryView = dataProvider?.CrQueryView;
            if (queryView == null)
            {
                return new HashSet<CrModelVersion>();
            }

            var versionNames = GetChangedVersionNames(queryView);
            return GetVersionsFromNames(dataProvider, versionNames, publicOnly);
        }

        private HashSet<CrModelVersion> GetVersionsFromNames(ICrDataProvider dataProvider, HashSet<string> namesOfVersions, bool publicOnly)
        {
            var svm = CrSession.Instance.ActiveApplication?.SacVersionsManager;
            var versions = new HashSet<CrModelVersion>();
            if (svm == null)
            {
                return versions;
            }

            foreach (string versionName in namesOfVersions)
            {
                // Names are resolved per data provider; unknown names are skipped, and private
                // versions are dropped when publicOnly is true.
                var nextVersion = svm.GetVersionByVersionId(dataProvider, versionName);
                if (nextVersion != null)
                {
                    if (nextVersion.IsPublic || !publicOnly)
                    {
                        versions.Add(nextVersion);
                    }
                }
            }

            return versions;
        }

        public HashSet<string> GetChangedVersionNames(CrQueryView queryView)
        {
            var versionNames = new HashSet<string>();
            var pivotQueryView = queryView?.QueryView;
            if (pivotQueryView == null)
            {
                return versionNames;
            }

            // Direct cast: a data provider that is not an ICrModel throws here, while a null one
            // skips the refresh check.
            var dp = (ICrModel)queryView.DataProvider;
            var application = dp?.ModelApplication;
            if (application?.IsRefreshPaused == true) // true during edit mode ... 
            {
                return versionNames; // ... because during edit mode no communication to not open POVs
            }

            // if version characteristic is on Page Axis or Free Axis with single selection, search at Result Set
            var versionChar = java.util.IteratorAdapter.OfType<dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic>(pivotQueryView.getCharacteristicsExt()).FirstOrDefault(v => SemanticValueType.VERSION.Equals(v.getSemanticalType()));
            // Only the first characteristic with VERSION semantics is used; without one no names
            // are returned.
            if (versionChar == null)
            {
                return versionNames; // version char can be an attribute of an other char at the exceptional case of multi d
            }

            // A free-axis version characteristic with several selected members is rejected before
            // GetVersionNames is reached.
            if (versionChar.getAxis().getAxisName() == Axis.FREE && !versionChar.getEffectiveSelection().isSingleMemberSelection(false))
            {
                return versionNames; // exceptional case but have to check against Exception: Unsupported Axis for version in Excel
            }

            var resultSetManager = pivotQueryView.getResultSet();
            var dataCellArr = resultSetManager.getChangedDataCells();
            if (dataCellArr == null)
            {
                return versionNames;
            }
            var changedDataCellsEnumerable = java.util.IteratorAdapter.OfType<dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell>(dataCellArr);
            // GetVersionNames runs only when at least one cell changed, so even a single free-axis
            // selection yields no name without changes.
            if (dataCellArr.size() > 0)
            {
                versionNames = GetVersionNames(versionChar, changedDataCellsEnumerable);
            }

            return versionNames;
        }

        private HashSet<string> GetVersionNames(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic versionChar, IEnumerable<dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell> changedDataCellsEnumerable)
        {
            var versionNames = new HashSet<string>();

            var versionCharAxis = versionChar.getAxis();
            // On the free axis all changed cells share the single selected member, so its name is
            // taken from the selection instead of the cells.
            if (versionCharAxis.getAxisName() == Axis.FREE)
            {
                if (!versionChar.getSelectionState().isSingleMemberSelection(false))
                {
                    return versionNames;
                }

                if (versionChar.getSelectionState().getSingleMember() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember versionMember)
                {
                    versionNames.Add(versionMember.getName());
                }

                return versionNames;
            }

            // Each changed cell adds the version member of its column or row tuple; the set keeps
            // one entry per name.
            foreach (var dataCell in changedDataCellsEnumerable)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple axisTuple;
                if (versionCharAxis.getAxisName() == Axis.COLUMNS)
                {
                    axisTuple = dataCell.getAxisTuple(Axis.COLUMNS);
                }
                else if (versionCharAxis.getAxisName() == Axis.ROWS)
                {
                    axisTuple = dataCell.getAxisTuple(Axis.ROWS);
                }
                else
                {
                    // Any axis other than free, columns or rows is rejected with an exception.
                    throw new ApplicationException("Exception during attempt to bring SAC version to edit mode");
                }
                var versionMember = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)axisTuple.getElement(versionChar).getCharacteristicMember();
                versionNames.Add(versionMember.getName());
            }

            return versionNames;
        }

        /// <summary>
        /// Input is disabled when the cell, the version characteristic, the versions manager or the
        /// version itself cannot be found.
        /// </summary>
        public bool IsInputContentEnabled(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dataCell, ICrDataProvider dataProvider)
        {
            if (dataCell == null)
            {
                return false;
            }

            var qv = dataCell.getQueryView();

            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic versionChar = null;
            var iterVersion = qv.getCharacteristicsExt().iterator();
            while (iterVersion.hasNext())
            {
                // iterate through all characteristics and stop when SemanticValueType is equal to "VERSION"
                if (iterVersion.next() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic v && dramevel.ip.bi.@base.application.@base.SemanticValueType.VERSION.Equals(v.getSemanticalType()))
                {
                    versionChar = v;
                    break;
                }
            }

            if (versionChar == null)
            {
                return false;
            }

            dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember versionMember;

            // With a single selected member the version is known without reading the cell's axis
            // tuples.
            if (versionChar.getSelectionState().isSingleMemberSelection(false))
            {
                versionMember = versionChar.getSelectionState().getSingleMember();
            }
            else
            {
                var charAxis = versionChar.getAxis();
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple axisTuple = null;
                // if version characteristic is on Free Axis with multi select (no single member), we cannot handle it properly 
                if (charAxis.getAxisName() == Axis.FREE)
                {
                    return false;
                }

                if (charAxis.getAxisName() == Axis.COLUMNS)
                {
                    axisTuple = dataCell.getAxisTuple(Axis.COLUMNS);
                }
                else if (charAxis.getAxisName() == Axis.ROWS)
                {
                    axisTuple = dataCell.getAxisTuple(Axis.ROWS);
                }

                versionMember = axisTuple.getElement(versionChar).getCharacteristicMember();
            }


            var vm = CrSession.Instance.ActiveApplication?.SacVersionsManager;
            if (vm == null)
            {
                return false;
            }

            // A failed lookup is logged as an error and disables input.
            var version = vm.GetVersionByVersionId(dataProvider, versionMember.getName());
            if (version == null)
            {
                CoLogger.Write("No version for versionMember.getName() " + versionMember.getName() + $" found!", CoLogger.Severity.Error);
                return false;
            }

            // private versions don't need special enablement check
            if (!version.IsPublic)
            {
                return true;
            }

            // in this first stage edit mode and can edit are both checked
            return (version.IsInPublicEditMode || version.CanStartPublicEdit);
        }
    }
}
