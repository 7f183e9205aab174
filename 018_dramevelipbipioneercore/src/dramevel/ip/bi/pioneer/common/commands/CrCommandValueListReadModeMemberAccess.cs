/*
 * Lets the user switch the member access mode for the characteristics selected in the current
 * views, offering a list of modes that fits the connected system. UpdateVisibleState refreshes the
 * display: FillValueList picks the BW, HANA or combined prompt list, and UpdateValueList enables
 * only the entries whose tags name a mode that every selected characteristic supports, marking the
 * mode they currently share. ExecuteCommand snapshots the query view state of the first view
 * before it changes anything, then applies the chosen mode by tag name to each characteristic and
 * its assigned hierarchy. Undo and Redo restore from that snapshot. Modes are matched by name, not
 * by object identity.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using java.lang;
using java.util;

namespace dramevel.ip.bi.pioneer.common.commands
{
    [Serializable]
    public class CrCommandValueListReadModeMemberAccess : CoCommandValueListBase, ICrUndoByQueryViewStateXML
    {
        #region members

        /// <summary>
        /// Eight fixed mode entries are built once in InitValueList; each Tag holds the member
        /// access mode name that SetMemberAccessMode and UpdateValueList compare against getName().
        /// </summary>
        [NonSerialized]
        private CoCommandValue _bwMasterData;
        [NonSerialized]
        private CoCommandValue _bwDimensionTable;
        [NonSerialized]
        private CoCommandValue _bwBookedValues;
        [NonSerialized]
        private CoCommandValue _bwPlanningValues;

        [NonSerialized]
        private CoCommandValue _hanaMasterData;
        [NonSerialized]
        private CoCommandValue _hanaFactTable;
        [NonSerialized]
        private CoCommandValue _hanaPostedValues;
        [NonSerialized]
        private CoCommandValue _hanaDimensionGrouping;

        /// <summary>
        /// FillValueList assigns these candidate lists to Values. Whenever no data provider is
        /// found, _valuesPrompts is rebuilt from the BW entries followed by the HANA entries,
        /// because UpdateValueList removes disabled entries from it in place.
        /// </summary>
        [NonSerialized]
        private List<CoCommandValue> _valuesBw = new List<CoCommandValue>();
        [NonSerialized]
        private List<CoCommandValue> _valuesHana = new List<CoCommandValue>();
        [NonSerialized]
        private List<CoCommandValue> _valuesPrompts = new List<CoCommandValue>();

        /// <summary>
        /// ExecuteCommand fills this with each characteristic's mode name before the switch, keyed
        /// by characteristic text. Two characteristics with the same text share one key, so the
        /// later one wins.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, string> _accessModesBeforeSwitch = new Dictionary<string, string>();
        /// <summary>
        /// ExecuteCommand takes this snapshot at its start; Undo and Redo depend on it, so they
        /// belong only after an execution has created it.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange _undoQueryViewStateChange;

        public Dictionary<string, string> AccessModesBeforeSwitch
        {
            get { return _accessModesBeforeSwitch; }
            private set { _accessModesBeforeSwitch = value; }
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return _undoQueryViewStateChange; }
            private set { _undoQueryViewStateChange = value; }
        }

        #endregion


        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("cmd.ReadModeMemberAccess", "Access Mode");
            Init("dramevel.ip.bi.pioneer.core.command.readModeMemberAccess", -1, text);
        }

        /// <summary>
        /// Marks the command as undoable, changing and context dependent, and builds the fixed mode
        /// entries once through InitValueList.
        /// </summary>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            this.Visible = true;
            this.Enabled = true;
            this.IsUndoable = true;
            this.IsChanging = true;
            this.IsContextDependent = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
            this.ForceUpdateCommandState = true;
            this.WithUndeterminedValue = true;
            this.InitValueList();
        }

        public CrCommandValueListReadModeMemberAccess(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        public CrCommandValueListReadModeMemberAccess(CoCommandBase command) : base(command)
        {
        }

        protected override bool ExecuteCommand()
        {
            string characteristicTexts = string.Empty;

            // Without at least one view there is nothing to snapshot or switch, so the command
            // reports failure and no undo state is created.
            if (this.CommandContext == null || this.CommandContext.Views == null)
            {
                return false;
            }

            if (this.CommandContext.Views.Count == 0)
            {
                return false;
            }

            //create (copy) current state (query view xml) for undo/redo
            this.UndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromModelObject(this.CommandContext.Views[0].ModelObject);
            // The capture happens before any mode changes so that Undo returns to the earlier
            // state; the null-conditional call skips the capture when no state object was created.
            this.UndoQueryViewStateChange?.CaptureState();

            //get selected value from GUI
            var accessMode = this.Values[this.Index];

            // The selected entry comes from Values at the current Index, so Values is expected to
            // be the list filled by the last UpdateVisibleState. A fresh dictionary replaces the
            // previous run's record before switching.
            var characteristics = this.GetCharacteristics(this.CommandContext);
            AccessModesBeforeSwitch = new Dictionary<string, string>();

            //switch MemberAccessMode for all characteristics and hierarchies (if assigned)
            if (characteristics != null)
            {
                foreach (var characteristic in characteristics)
                {
                    var memberAccessMode = CrCharacteristic.GetMemberAccessMode(characteristic);
                    AccessModesBeforeSwitch[characteristic.getText()] = memberAccessMode.getName();

                    // The hierarchy is switched only when the characteristic itself accepted the
                    // mode. A characteristic with no mode matching the chosen tag keeps its own
                    // mode and its hierarchy's mode, but it is still named in the undo text.
                    if (this.SetMemberAccessMode(characteristic, accessMode) && characteristic.isHierarchyAssigned())
                    {
                        //also for displayed hierarchy
                        this.SetMemberAccessMode(characteristic.getHierarchy(), accessMode);
                    }
                    characteristicTexts = characteristicTexts + characteristic.getText() + ", ";
                }
            }
            // Example: characteristics Region and Product give "Region, Product, ", and the trim
            // leaves "Region, Product". The method returns true even when no characteristic took
            // the mode.
            characteristicTexts = characteristicTexts.TrimEnd(',', ' ');

            string text = "Access Mode " + accessMode.Text + " for " + characteristicTexts;
            // The English sentence built above is the fallback for the localized undo/redo text,
            // which takes the mode text and the characteristic list as arguments.
            this.TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.ReadModeMemberAccessUndo", text, accessMode.Text, characteristicTexts);

            return true;
        }

        /// <summary>
        /// Returns true only when a mode whose name equals the value's Tag was found and applied.
        /// Null inputs, a null mode list or no match return false and change nothing; the first
        /// matching mode wins.
        /// </summary>
        private bool SetMemberAccessMode(IInfoObjectMemberAccessor memberAccessor, CoCommandValue value)
        {
            if (memberAccessor == null)
            {
                return false;
            }
            if (value == null)
            {
                return false;
            }

            //get all read mode member access modes
            var memberAccessModes = this.GetMemberAccessModes(memberAccessor);
            if (memberAccessModes == null)
            {
                return false;
            }

            //switch member access modes
            for (var modeIterator = memberAccessModes.iterator(); modeIterator.hasNext();)
            {
                var memberAccessMode = modeIterator.next() as IMemberAccessMode;
                if (memberAccessMode != null && value.Tag.Equals(memberAccessMode.getName()))
                {
                    CrCharacteristic.SetMemberAccessMode(memberAccessor, memberAccessMode);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Both directions restore from the snapshot captured in ExecuteCommand rather than
        /// reapplying modes per characteristic.
        /// </summary>
        public override bool Undo()
        {
            return this.UndoQueryViewStateChange.Undo();
        }

        public override bool Redo()
        {
            return this.UndoQueryViewStateChange.Redo();
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            var visible = false;
            var enabled = false;

            // Visible and Enabled are written in the finally block, so every early return still
            // publishes a state. The command is hidden when the configuration forbids changing the
            // mode, and visible but disabled when there is no context or no eligible
            // characteristic.
            try
            {
                var dataSourceConfig = new DataSourceConfiguration();
                // This setting gates the command entirely; when it is off, visible and enabled
                // both stay false.
                if (!dataSourceConfig.AllowChangingAccessMode.Value)
                {
                    return;
                }

                visible = true;

                if (commandContext == null)
                {
                    return;
                }
                var characteristics = this.GetCharacteristics(commandContext);
                if (characteristics == null)
                {
                    return;
                }
                if (characteristics.Count == 0)
                {
                    return;
                }

                //prevent adding undetermined value to Values list
                if (this.Values.Contains(CoCommandValue.Indeterminate))
                {
                    // Indeterminate is removed first so that FillValueList and UpdateValueList
                    // work only on the real mode entries.
                    this.Values.Remove(CoCommandValue.Indeterminate);
                }

                // Order matters: FillValueList decides which list Values is, then UpdateValueList
                // sets Enabled and IconID on that list and may shrink the prompt list.
                this.FillValueList(commandContext);
                this.UpdateValueList(commandContext);

                //recalculate characteristics, according to current state
                var currentCharacteristics = this.GetCharacteristics(commandContext);

                //check current mode and suppress indeterminate value display
                if (this.GetMemberAccessMode(currentCharacteristics) == null)
                {
                    // GetMemberAccessMode returns null when the characteristics disagree on their
                    // current mode or none are left, which is the case handled by CreateValueList
                    // here.
                    this.CreateValueList();
                }

                // Enabled depends on whether any entry remains, which matters mainly for the
                // prompt list after its disabled entries were removed.
                if (this.Values.Count > 0)
                {
                    enabled = true;
                }
            }
            finally
            {
                this.Visible = visible;
                this.Enabled = enabled;
                this.OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
            }
        }

        #region value list methods

        /// <summary>
        /// Each entry is added to its system list and to the prompt list. The planning entry uses
        /// tag P and is the only one created with false as its fourth argument.
        /// </summary>
        protected virtual void InitValueList()
        {
            this._bwMasterData = new CoCommandValue("BW_1", CoLanguageOptions.GetLocalizedText("lbl.RMMember_MASTER_DATA", "Values in Master Data"), "MASTER_DATA", true, -1);
            this._valuesBw.Add(this._bwMasterData);
            this._valuesPrompts.Add(this._bwMasterData);
            this._bwDimensionTable = new CoCommandValue("BW_2", CoLanguageOptions.GetLocalizedText("lbl.RMMember_DIMENSION_TABLE", "Only Values posted to dimension of Basic Info Cube(s)"), "DIMENSION_TABLE", true, -1);
            this._valuesBw.Add(this._bwDimensionTable);
            this._valuesPrompts.Add(this._bwDimensionTable);
            this._bwBookedValues = new CoCommandValue("BW_4", CoLanguageOptions.GetLocalizedText("lbl.RMMember_BOOKED_VALUES", "Only values with booked data in current navigation state"), "BOOKED_VALUES", true, -1);
            this._valuesBw.Add(this._bwBookedValues);
            this._valuesPrompts.Add(this._bwBookedValues);
            this._bwPlanningValues = new CoCommandValue("BW_5", CoLanguageOptions.GetLocalizedText("lbl.RMMember_PLANNING_VALUES", "Characteristic Relationship"), "P", false, -1);
            this._valuesBw.Add(this._bwPlanningValues);
            this._valuesPrompts.Add(this._bwPlanningValues);

            this._hanaMasterData = new CoCommandValue("HANA_1", CoLanguageOptions.GetLocalizedText("lbl.RMMember_MODE_MASTER_DATA", "Values in Master Data"), "MODE_MASTER_DATA", true, -1);
            this._valuesHana.Add(this._hanaMasterData);
            this._valuesPrompts.Add(this._hanaMasterData);
            this._hanaFactTable = new CoCommandValue("HANA_2", CoLanguageOptions.GetLocalizedText("lbl.RMMember_MODE_FACT_TABLE", "Values in Fact Table"), "MODE_FACT_TABLE", true, -1);
            this._valuesHana.Add(this._hanaFactTable);
            this._valuesPrompts.Add(this._hanaFactTable);
            this._hanaPostedValues = new CoCommandValue("HANA_3", CoLanguageOptions.GetLocalizedText("lbl.RMMember_MODE_POSTED_VALUES", "Only Values with Booked Data in Current Navigation State"), "MODE_POSTED_VALUES", true, -1);
            this._valuesHana.Add(this._hanaPostedValues);
            this._valuesPrompts.Add(this._hanaPostedValues);
            this._hanaDimensionGrouping = new CoCommandValue("HANA_4", CoLanguageOptions.GetLocalizedText("lbl.RMMember_MODE_DIM_GRP", "Only Values for Existing Attribute Combinations in Master Data"), "MODE_DIMENSION_GROUPING", true, -1);
            this._valuesHana.Add(this._hanaDimensionGrouping);
            this._valuesPrompts.Add(this._hanaDimensionGrouping);
        }

        protected virtual void UpdateValueList(CoCommandContext commandContext)
        {
            var characteristics = this.GetCharacteristics(commandContext);
            var supportedMemberAccessModes = this.GetMemberAccessModes(characteristics);
            var currentCharacteristicMemberAccessMode = this.GetMemberAccessMode(characteristics);
            var defaultMemberAccessMode = this.GetDefaultMemberAccessMode(characteristics);

            // Puts the planning entry back into the BW list when all characteristics share the
            // default mode P and the list lacks it; the Contains check keeps it from being added
            // twice.
            if (defaultMemberAccessMode != null && defaultMemberAccessMode.getName().Equals("P") && !this._valuesBw.Contains(this._bwPlanningValues))
            {
                _valuesBw.Add(this._bwPlanningValues);
            }

            //disable all member access modes that are not required
            foreach (var value in this.Values)
            {
                //reset value properties
                value.Enabled = false;
                // Every entry starts disabled and without an icon, so state from an earlier
                // refresh never carries over.
                value.IconID = -1;

                // An entry is enabled if its tag equals the name of any mode in the intersection
                // from GetMemberAccessModes; with no characteristics that intersection is empty,
                // so every entry stays disabled.
                foreach (IMemberAccessMode memberAccessMode in supportedMemberAccessModes)
                {
                    if (value.Tag != null && value.Tag.Equals(memberAccessMode.getName()))
                    {
                        value.Enabled = true;
                        break;
                    }
                }

                //check whether this value is the current mode determined for characteristics
                if (currentCharacteristicMemberAccessMode != null && value.Tag != null && value.Tag.Equals(currentCharacteristicMemberAccessMode.getName()))
                {
                    // Icon 100 marks the entry for the mode all characteristics currently share;
                    // when their modes differ, no entry gets it.
                    value.IconID = 100;
                }
            }

            //remove the prompt values that are disabled
            if (this.Values == _valuesPrompts)
            {
                // The list comparison is by reference, so disabled entries are dropped only from
                // the prompt list. After each removal the index steps back so the entry that slid
                // into that slot is checked. Example: with [A on, B off, C on], B is removed at
                // i=1, i returns to 0, and the next pass checks C at i=1.
                for (var i = 0; i < this.Values.Count; ++i)
                {
                    if (!this.Values[i].Enabled)
                    {
                        this.Values.Remove(this.Values[i]);
                        --i;
                    }
                }
            }
        }

        private void FillValueList(CoCommandContext commandContext)
        {
            if (commandContext == null)
            {
                return;
            }

            // Only the first view decides the system type.
            var view = commandContext.FirstView;
            if (view == null)
            {
                return;
            }

            var dataProvider = CrTypes.Instance.TryGetDataProvider(view.ModelObject);
            // With no data provider, the prompt list is rebuilt as all BW entries followed by all
            // HANA entries and becomes Values.
            if (dataProvider == null)
            {
                _valuesPrompts.Clear();
                _valuesPrompts.AddRange(_valuesBw);
                _valuesPrompts.AddRange(_valuesHana);
                this.Values = _valuesPrompts;
                return;
            }

            // Missing data source or system information leaves Values as it was, and so does a
            // system type that matches neither branch below.
            if (dataProvider.DataSourceInfo == null)
            {
                return;
            }

            var systemInfo = dataProvider.DataSourceInfo.SystemInfo;
            if (systemInfo == null)
            {
                return;
            }

            // A BW system selects the BW list, while a HANA ODBC or HTTP system selects the HANA
            // list.
            if (systemInfo is IBwSystemInfo)
            {
                this.Values = _valuesBw;
            }
            else if (systemInfo is IDeprecatedHanaOdbcSystemInfo || systemInfo is IHttpSystemInfo)
            {
                //http systems, for now HANA XS only
                this.Values = _valuesHana;
            }
        }

        /// <summary>
        /// Collects the distinct characteristics behind all views, either from a model object that
        /// is itself a characteristic or through a selector context provider. Views that yield none
        /// are skipped, as are characteristics that do not support member access modes or whose
        /// assigned hierarchy does not. The result is never null; without context or views it is
        /// empty.
        /// </summary>
        private List<ICharacteristic> GetCharacteristics(CoCommandContext commandContext)
        {
            var characteristics = new List<ICharacteristic>();
            if (commandContext == null || commandContext.Views == null)
            {
                return characteristics;
            }

            for (var i = 0; i < commandContext.Views.Count; ++i)
            {
                var view = commandContext.Views[i];
                var crCharacteristic = view.ModelObject as ICrCharacteristic;
                if (crCharacteristic == null)
                {
                    var keyfigureSelectorContextProvider = CrTypes.Instance.TryGetSelectorContextProvider(view.ModelObject, CommandProcessor);
                    if (keyfigureSelectorContextProvider != null && keyfigureSelectorContextProvider.Characteristic != null)
                    {
                        crCharacteristic = keyfigureSelectorContextProvider.Characteristic;
                    }
                    else
                    {
                        continue;
                    }
                }
                if (crCharacteristic.Characteristic == null || !crCharacteristic.Characteristic.supportsMemberAccessModes())
                {
                    continue;
                }
                if (crCharacteristic.Characteristic.isHierarchyAssigned() && !crCharacteristic.Characteristic.getHierarchy().supportsMemberAccessModes())
                {
                    continue;
                }

                if (!characteristics.Contains(crCharacteristic.Characteristic))
                {
                    characteristics.Add(crCharacteristic.Characteristic);
                }
            }
            return characteristics;
        }

        /// <summary>
        /// Returns the current mode shared by all characteristics, compared by name, or null for a
        /// null or empty list or when any mode differs. Example: MASTER_DATA, MASTER_DATA,
        /// BOOKED_VALUES gives null, while MASTER_DATA twice gives the first characteristic's mode
        /// object.
        /// </summary>
        private IMemberAccessMode GetMemberAccessMode(IReadOnlyList<ICharacteristic> characteristics)
        {
            if (characteristics == null)
            {
                return null;
            }

            IMemberAccessMode defaultAccessMode = null;
            //take the first one as default
            if (characteristics.Count > 0)
            {
                defaultAccessMode = CrCharacteristic.GetMemberAccessMode(characteristics[0]);
            }

            //check other member access modes
            if (characteristics.Count > 1)
            {
                for (var i = 1; i < characteristics.Count; ++i)
                {
                    var accessMode = CrCharacteristic.GetMemberAccessMode(characteristics[i]);
                    if (!accessMode.getName().Equals(defaultAccessMode.getName()))
                    {
                        defaultAccessMode = null;
                        break;
                    }
                }
            }

            return defaultAccessMode;
        }

        /// <summary>
        /// Runs the same agreement check as GetMemberAccessMode, but on default modes; when the
        /// first characteristic has no default, the loop is skipped and null is returned.
        /// </summary>
        private IMemberAccessMode GetDefaultMemberAccessMode(IList<ICharacteristic> characteristics)
        {
            if (characteristics == null)
            {
                return null;
            }

            IMemberAccessMode defaultAccessMode = null;
            if (characteristics.Count > 0)
            {
                defaultAccessMode = CrCharacteristic.GetDefaultMemberAccessMode(characteristics[0]);
            }

            if (characteristics.Count > 1 && defaultAccessMode != null)
            {
                for (var i = 1; i < characteristics.Count; ++i)
                {
                    var accessMode = CrCharacteristic.GetDefaultMemberAccessMode(characteristics[i]);
                    if (!accessMode.getName().Equals(defaultAccessMode.getName()))
                    {
                        defaultAccessMode = null;
                        break;
                    }
                }
            }

            return defaultAccessMode;
        }

        /// <summary>
        /// Builds the modes supported by every characteristic. It copies the first characteristic's
        /// modes in order, then removes each one whose name is missing from another
        /// characteristic's list. Example: first [MASTER_DATA, DIMENSION_TABLE, BOOKED_VALUES] and
        /// second [MASTER_DATA, BOOKED_VALUES] leave [MASTER_DATA, BOOKED_VALUES].
        /// </summary>
        private List<IMemberAccessMode> GetMemberAccessModes(IReadOnlyList<ICharacteristic> characteristics)
        {
            var supportedMemberAccessModes = new List<IMemberAccessMode>();

            if (characteristics == null)
            {
                return supportedMemberAccessModes;
            }
            if (characteristics.Count < 1)
            {
                return supportedMemberAccessModes;
            }

            //take first chara as default one
            var characteristic = characteristics[0];

            //add all member access modes from the first chara
            var memberAccessModes = this.GetMemberAccessModes(characteristic);
            if (memberAccessModes == null)
            {
                return supportedMemberAccessModes;
            }
            for (var iterator = memberAccessModes.iterator(); iterator.hasNext();)
            {
                var memberAccessMode = iterator.next() as IMemberAccessMode;
                supportedMemberAccessModes.Add(memberAccessMode);
            }

            //if there are more than one characteristics, remove all member access modes that are not contained in all charas
            if (characteristics.Count <= 1)
            {
                return supportedMemberAccessModes;
            }

            // A characteristic whose mode list is null removes nothing. After a removal, the index
            // steps back and the inner loop stops, so the mode that moved into slot i is checked
            // next.
            for (var i = 0; i < supportedMemberAccessModes.Count; ++i)
            {
                var defaultMemberAccessMode = supportedMemberAccessModes[i];

                for (var j = 1; j < characteristics.Count; ++j)
                {
                    var currCharacteristic = characteristics[j];
                    var found = false;
                    var currMemberAccessModes = this.GetMemberAccessModes(currCharacteristic);
                    if (currMemberAccessModes != null)
                    {
                        for (var iterator = currMemberAccessModes.iterator(); iterator.hasNext();)
                        {
                            if ((iterator.next() as IMemberAccessMode).getName().Equals(defaultMemberAccessMode.getName()))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            supportedMemberAccessModes.RemoveAt(i);
                            --i;
                            break;
                        }
                    }
                }
            }
            return supportedMemberAccessModes;
        }

        /// <summary>
        /// Returns the new-line access modes only for a planning-capable accessor on which that
        /// mode set is both supported and enabled; every other accessor returns its regular member
        /// access modes, and null input gives null.
        /// </summary>
        private IUnmodifiableList GetMemberAccessModes(IInfoObjectMemberAccessor infoObjectMemberAccessor)
        {
            if (infoObjectMemberAccessor == null)
            {
                return null;
            }

            var iQvCharacteristicMemberPlanning = infoObjectMemberAccessor as IQvCharacteristicMemberPlanning;
            if (iQvCharacteristicMemberPlanning == null)
            {
                return infoObjectMemberAccessor.getMemberAccessModes();
            }

            if (!iQvCharacteristicMemberPlanning.isNewLineAccessModeSupported())
            {
                return infoObjectMemberAccessor.getMemberAccessModes();
            }

            if (!iQvCharacteristicMemberPlanning.isNewLineAccessModeEnabled())
            {
                return  infoObjectMemberAccessor.getMemberAccessModes();
            }

            return iQvCharacteristicMemberPlanning.getNewLineAccessModes();
        }

        #endregion
    }
}
