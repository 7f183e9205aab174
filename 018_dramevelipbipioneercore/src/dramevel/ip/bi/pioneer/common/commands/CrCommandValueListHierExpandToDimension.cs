using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;



namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Command for expanding height hierarchy to a given level (dimension)
    /// </summary>
    [Serializable()]
    public class CrCommandValueListHierExpandToDimension : CoCommandValueListBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Undo object for the query view state transition before and after command execution
        /// </summary>
        [NonSerialized()]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        /// <summary>
        /// Initializes the command with its name, icon and text.
        /// </summary>
        protected override void Init()
        {
            string iCmdText = CoLanguageOptions.GetLocalizedText("cmd.ExpandToDimensionTitle", "Expand to Dimension");
            Init("dramevel.ip.bi.pioneer.core.command.expandToDimension", -1, iCmdText);
        }

        /// <summary>
        /// Initializes the command with its name, icon and text.
        /// </summary>
        /// <param name="iName">the name.</param>
        /// <param name="iIconId">the id of the icon.</param>
        /// <param name="iText">the text.</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
            // The list is built empty here and refilled on each UpdateVisibleState.
            CreateValueList();
        }

        /// <summary>
        /// maximum number of hierarchy levels listed in the context menu
        /// </summary>
        private int MAX_NR_IN_CONTEXT_MENU = 1000;

        /// <summary>
        /// tag value of the "..." entry shown when not all hierarchy levels are listed
        /// </summary>
        private int TAG_MORE = -2;

        public CrCommandValueListHierExpandToDimension(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CrCommandValueListHierExpandToDimension(CoCommandBase iCommand) : base(iCommand)
        {
        }

        /// <summary>
        /// Executes the command by setting the ExpandToDimension state of the characteristic
        /// </summary>
        /// <returns><code>True</code> if execution was successful, <code>False</code> otherwise.</returns>
        protected override bool ExecuteCommand()
        {
            bool result = false;
            // Index must be valid for Values; it is read before any context check, so an empty
            // list throws even without a context.
            CoCommandValue value = Values[Index];

            if (CommandContext != null && CommandContext.FirstView != null)
            {
                var modelObject = CommandContext.FirstView.ModelObject;
                // Only a characteristic itself qualifies, never one of its members, and it must
                // not sit on the free axis.
                if (modelObject != null && CrTypes.Instance.TryGetCrQvCharacteristicMember(modelObject) == null)
                {
                    var vwCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(modelObject);
                    // The tag of a level entry is its one-based level number; the "..." entry
                    // carries TAG_MORE, which would also be passed to the drill level.
                    int tag = (int)value.Tag;
                    if (vwCharacteristic != null && vwCharacteristic.CrQvAxis.Axis!= dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis.FREE)
                    {
                        if (vwCharacteristic.Characteristic.getAxis().isHierarchyActive())
                        {
                            // State is captured before the drill level changes so Undo can restore
                            // it; Undo and Redo assume a successful execution set this object.
                            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(vwCharacteristic.CrQvAxis.CrQueryView.RefKey);
                            mUndoQueryViewStateChange.CaptureState();

                            vwCharacteristic.Characteristic.getAxis().setHierarchyDrillLevel(tag);
                            result = true;

                            TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.ExpandToDimension", "Expand to Dimension {0}", value.Text);

                            //Synchronization
                            CrModelItemGrid item = CrTypes.Instance.TryGetModelItemGrid(CommandContext.FirstView.ModelObject);
                            // Dependents are synchronized only when the grid belongs to a
                            // container and this characteristic is the synchronization master.
                            if (item != null && item.IsPartOfGridContainer && vwCharacteristic.IsDimensionSynchronizationMaster)
                            {
                                foreach (var dependentVwCharacteristic in vwCharacteristic.DimensionSynchronizationDependents)
                                {
                                    var qvCharacteristic = dependentVwCharacteristic.Characteristic;
                                    if (qvCharacteristic.getAxis().isHierarchyActive())
                                    {
                                        qvCharacteristic.getAxis().setHierarchyDrillLevel(tag);
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Undo the command execution
        /// </summary>
        /// <returns><code>True</code> if Undo was successful, <code>False</code> otherwise.</returns>
        public override bool Undo()
        {
            return mUndoQueryViewStateChange.Undo();
        }

        /// <summary>
        /// Redo a previously undone the command execution
        /// </summary>
        /// <returns><code>True</code> if Redo was successful, <code>False</code> otherwise.</returns>
        public override bool Redo()
        {
            return mUndoQueryViewStateChange.Redo();
        }

        /// <summary>
        /// Gets <see cref="CrUndoQueryViewStateChange"/> for the query view state transition before and after command execution
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }

        /// <summary>
        /// Determines the state of the command according to the selection of the view and lists
        /// the hierarchy levels (up to MAX_NR_IN_CONTEXT_MENU + 1); a "..." entry is added
        /// if there are more levels than listed.
        /// </summary>
        /// <param name="iCommandContext">Defines the command context.</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            var visibleInContextMenu = false;
            var serverEnabled = false;
            var dotdotdotHierarchyLevel = "-1";

            Values.Clear();

            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                var modelObject = iCommandContext.FirstView.ModelObject;
                if (modelObject != null && CrTypes.Instance.TryGetCrQvCharacteristicMember(modelObject) == null)
                {
                    var vwCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(modelObject);
                    if (vwCharacteristic != null &&
                        vwCharacteristic.CrQvAxis.Axis != dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis.FREE)
                    {
                        int dotdotdotHierarchyLevelPos = -1;
                        var axis = vwCharacteristic.Characteristic.getAxis();
                        if (axis.isHierarchyActive())
                        {
                            serverEnabled = true;
                            visibleInContextMenu = true;

                            int hierarchyActiveLevel = axis.getHierarchyDrillLevel();

                            dotdotdotHierarchyLevelPos = axis.countCharacteristics();

                            // Up to MAX_NR_IN_CONTEXT_MENU + 1 levels are listed; with 1000 as the
                            // limit, an axis of 1500 characteristics lists levels 1 to 1001 and
                            // then "...".
                            for (int i = 1; i <= axis.countCharacteristics() && i <= MAX_NR_IN_CONTEXT_MENU + 1; i++)
                            {
                                serverEnabled = true;
                                int level = -1;

                                var text = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)axis.getCharacteristics().get(i-1)).getText();

                                if (String.IsNullOrEmpty(text))
                                {
                                    text = i.ToString();
                                }

                                // The currently drilled level is marked with 100 so it stands out
                                // in the menu.
                                if (i == hierarchyActiveLevel)
                                {
                                    level = 100;
                                }

                                dotdotdotHierarchyLevel = i.ToString();
                                Values.Add(new CoCommandValue(dotdotdotHierarchyLevel, text, i, serverEnabled, level));
                            }
                        }

                        // Adds "..." only when the last listed tag is below the characteristic
                        // count, i.e. the loop stopped at the limit; with no listed levels
                        // Values[Values.Count - 1] would throw.
                        if (dotdotdotHierarchyLevelPos > -1 &&
                            (int)Values[Values.Count - 1].Tag < dotdotdotHierarchyLevelPos)
                        { 
                            Values.Add(new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.DotDotDot", "..."), TAG_MORE));
                        }
                    }
                }
            }

            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            Enabled = serverEnabled;
            VisibleInContextMenu = visibleInContextMenu;
            Visible = visibleInContextMenu;
        }
    }
}
