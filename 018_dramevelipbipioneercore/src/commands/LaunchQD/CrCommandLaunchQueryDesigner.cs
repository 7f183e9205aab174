/*
 * Offers the query designers that fit the current data source as a value list, and launches either
 * the chosen one or a default. Init registers four launchers through AddLauncher, which also
 * indexes every launcher that has a non-negative configuration index by its system type and that
 * index. UpdateVisibleState rebuilds the value list on each call. It keeps only launchers for the
 * data source's system type that report themselves enabled, then picks the default through
 * RetrieveDefaultLauncher. ExecuteCommand later uses the chosen value, or that default when no
 * value is selected.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.utils.LaunchQD;

namespace dramevel.ip.bi.pioneer.core.commands.LaunchQD
{
    /// <summary>
    /// This command is used launch one of the different query designers depending on which is installed.
    /// It is the implementation of the toolbar function "Call Query Designer". It supports BEx, Eclipse QD and dynamic qd for bw4hana and HANA models
    /// </summary>
    [Serializable]
    public class CrCommandLaunchQueryDesigner : CoCommandValueListBase
    {
        /// <summary>
        /// For each system type, maps a launcher's ConfigurationIndexForDefaultLauncher to that
        /// launcher; a second launcher with the same type and index makes Dictionary.Add throw in
        /// AddLauncher.
        /// </summary>
        private Dictionary<SystemType, Dictionary<int, IQueryDesignerLauncher>> _defaultLauncherConfigurationDictionary;

        private List<IQueryDesignerLauncher> _launchers;
        /// <summary>
        /// Set only by RetrieveDefaultLauncher and cleared at the start of each UpdateVisibleState,
        /// so it reflects the last context evaluated.
        /// </summary>
        private IQueryDesignerLauncher _defaultLauncher;

        /// <summary>
        /// Virtual so a subclass can register under a different command name while reusing the
        /// launcher setup.
        /// </summary>
        protected virtual string CommandName => "dramevel.ip.bi.pioneer.excel.command.launchQueryDesigner";

        /// <summary>
        /// Stays -1 until Init reads the configured value, which is then looked up as a key in the
        /// BW entry of _defaultLauncherConfigurationDictionary.
        /// </summary>
        private int _defaultBWQueryDesigner = -1;

        public CrCommandLaunchQueryDesigner(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /************************************************************************
        /*	Methods
        /***********************************************************************/

        protected override void Init()
        {
            string name = CommandName;
            Init(name, 303, CoLanguageOptions.GetLocalizedText(@"cmd.LaunchQueryDesigner", @"Call Query Designer"));

            _defaultBWQueryDesigner = new DataSourceConfiguration().DefaultBWQueryDesigner.Value;

            // The order in which launchers are added is the order in which they appear in the
            // value list, and it decides which one becomes the fallback default.
            AddLauncher(new EclipseQueryDesignerLauncher());
            AddLauncher(new BExQueryDesignerLauncher());
            AddLauncher(new WorkspaceQueryDesignerLauncher());
            AddLauncher(new HanaQueryDesignerLauncher());
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = false;

            Visible = true;
            VisibleInContextMenu = false;

            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Checks the provider, its online state and its data source info again, because the
        /// context may have changed since UpdateVisibleState built the list.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            // test offline
            ICrDataProvider dataProvider = CrTypes.Instance.TryGetDataProvider(this.CommandContext.FirstView.ModelObject);
            if (dataProvider == null)
            {
                return false;
            }

            if (dataProvider.IsOffline())
            {
                return false;
            }

            if (dataProvider.DataSourceInfo == null)
            {
                return false;
            }

            IQueryDesignerLauncher launcher;
            // Index -1 means no entry was picked from the list, so the default launcher is used; a
            // null launcher makes the command return false.
            if (Index == -1)
            {
                launcher = _defaultLauncher;
            }
            else
            {
                launcher = Values[Index].Tag as IQueryDesignerLauncher;
            }
            return launcher != null && launcher.Launch(dataProvider);
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            _defaultLauncher = null;
            // Cleared first, so a hidden command also publishes an empty value list through the
            // changed event below.
            Values.Clear();

            bool commandStaysVisible = ((DrameVel.Cof.Interfaces.ICofApplication)CrCofGlobals.CofExcelApplication).ApplicationBuilderService.IsRibbonControlVisible(@"Ribbon.AOPlugin.Analysis.Tools.LaunchQueryDesigner");
            if (!commandStaysVisible)
            {
                Visible = false;
                Enabled = false;
                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));

                return;
            }

            commandStaysVisible = false;
            ICrDataProvider data = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
            if (data != null && !data.IsOffline() && data.DataSourceInfo != null)
            {
                SystemType system = data.DataSourceInfo.SystemInfo.SystemType;

                foreach (IQueryDesignerLauncher launcher in _launchers)
                {
                    if (launcher != null && launcher.RelevantSystemType == system && launcher.IsEnabled(data))
                    {
                        Values.Add(new CoCommandValue(launcher.Text, launcher, true));
                    }
                }

                // A single fitting launcher does not keep the command visible here, and in that
                // case no default is chosen.
                if (Values.Count > 1)
                {
                    commandStaysVisible = true;

                    RetrieveDefaultLauncher(system);
                }
            }

            Visible = commandStaysVisible;
            Enabled = commandStaysVisible;

            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
        }

        private void AddLauncher(IQueryDesignerLauncher iLauncher)
        {
            if (_launchers == null)
            {
                _launchers = new List<IQueryDesignerLauncher>();
            }

            if (_defaultLauncherConfigurationDictionary == null)
            {
                _defaultLauncherConfigurationDictionary = new Dictionary<SystemType, Dictionary<int, IQueryDesignerLauncher>>();
            }

            _launchers.Add(iLauncher);
            if (iLauncher.ConfigurationIndexForDefaultLauncher >= 0)
            {
                if (!_defaultLauncherConfigurationDictionary.ContainsKey(iLauncher.RelevantSystemType))
                {
                    _defaultLauncherConfigurationDictionary.Add(iLauncher.RelevantSystemType, new Dictionary<int, IQueryDesignerLauncher>());
                }

                _defaultLauncherConfigurationDictionary[iLauncher.RelevantSystemType].Add(iLauncher.ConfigurationIndexForDefaultLauncher, iLauncher);
            }
        }

        /// <summary>
        /// Precedence is the sole entry if there is only one, then the configured BW launcher if it
        /// is listed and enabled, then the first entry. Example: with Eclipse and BEx both listed
        /// for a BW system and a configured index equal to the one BEx registered, BEx becomes the
        /// default even though Eclipse is listed first.
        /// </summary>
        private void RetrieveDefaultLauncher(SystemType iSystemType)
        {
            _defaultLauncher = null;
            if(Values.Count == 1) 
            {
                _defaultLauncher = Values[0].Tag as IQueryDesignerLauncher;
            }
                       
            if (iSystemType == SystemType.BW_SYSTEM && _defaultLauncherConfigurationDictionary.ContainsKey(iSystemType) && _defaultLauncherConfigurationDictionary[iSystemType].ContainsKey(_defaultBWQueryDesigner))
            {
                IQueryDesignerLauncher launcher = _defaultLauncherConfigurationDictionary[iSystemType][_defaultBWQueryDesigner];
                foreach (CoCommandValue val in Values)
                {
                    if (val.Enabled && val.Tag == launcher)
                    {
                        _defaultLauncher = launcher;
                        break;
                    }
                }
            }

            if (_defaultLauncher == null && Values.Count > 0)
            {
                _defaultLauncher = Values[0].Tag as IQueryDesignerLauncher;
            }
        }
    }
}
