/*
 * Defines the shared logic for value-list commands that apply one chosen value to the data cells
 * behind the selected structure members. GetDataCellsByMember turns the selected views into a map
 * from structure member to data cells, and both UpdateVisibleState and ExecuteCommand build on it.
 * UpdateVisibleState hides the command when no cells are found or any cell fails the
 * scaling-and-decimals check; otherwise it checks the list entry matching the value all cells
 * share. ExecuteCommand captures the first view's query view state, then hands each cell and the
 * selected value to ChangeDataCell, so Undo and Redo can replay that captured state. Subclasses
 * supply the value list, how a cell's value is read and how it is written.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using java.util;

using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;

using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;


using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using ArrayList = System.Collections.ArrayList;

namespace dramevel.ip.bi.pioneer.common.commands
{
    [Serializable()]
    public abstract class CrCommandValueListDataCellChangeBase : CoCommandValueListBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Not serialized, so after deserialization this is null and Undo and Redo return false
        /// until ExecuteCommand runs again.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        /// <summary>
        /// InitValueList runs after the base init and the flag setup, so a subclass builds its
        /// entries on a fully initialised command.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            Enabled = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
            InitValueList();
        }

        public CrCommandValueListDataCellChangeBase(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

        public CrCommandValueListDataCellChangeBase(CoCommandBase iCommand) : base(iCommand) { }

        protected override bool ExecuteCommand()
        {
            Dictionary<IQvStructureMember, List<IQvDataCell>> dict = GetDataCellsByMember(CommandContext);
            // Returning here leaves the captured undo state from any earlier run untouched.
            if (dict.Count == 0)
            {
                return false;
            }
            // State is captured from the first view only, and before any cell changes, so Undo
            // returns to the values seen before this command. If CreateFromModelObject yields null
            // the cells are still changed but the change cannot be undone.
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromModelObject(CommandContext.Views[0].ModelObject);

            if (mUndoQueryViewStateChange != null)
            {
                mUndoQueryViewStateChange.CaptureState();
            }

            // get the selected changed value (the device context is changed)
            // the value list only handles one change - the last selected one
            CoCommandValue newValue;
            newValue = Values[Index];

            // change all data cells
            foreach (IQvStructureMember key in dict.Keys)
            {
                foreach (IQvDataCell dataCell in dict[key])
                {
                    ChangeDataCell(dataCell, newValue);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            // ExecuteCommand sets this field; without it Undo and Redo return false.
            if (mUndoQueryViewStateChange == null)
            {
                return false;
            }
            return mUndoQueryViewStateChange.Undo();
        }

        public override bool Redo()
        {
            if (mUndoQueryViewStateChange == null)
            {
                return false;
            }
            return mUndoQueryViewStateChange.Redo();
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange { get { return mUndoQueryViewStateChange; } }

        /// <summary>
        /// Rebuilds the checked mark in the value list from the current selection and sets
        /// visibility. Visible and Enabled always move together here.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Dictionary<IQvStructureMember, List<IQvDataCell>> dict = GetDataCellsByMember(iCommandContext);

            if (dict.Count == 0)
            {
                Enabled = false;
                Visible = false;
                return;
            }

            // get values
            ArrayList dataCellValues = new ArrayList();

            foreach (IQvStructureMember key in dict.Keys)
            {
                foreach (IQvDataCell dataCell in dict[key])
                {
                    // A single unsupported or null cell hides and disables the command and clears
                    // every check mark, even when other cells qualify.
                    if (!SupportsScalingAndDecimals(dataCell))
                    {
                        UpdateValueList(null);
                        OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));

                        Enabled = false;
                        Visible = false;
                        return;
                    }

                    object dataCellValue = GetDataCellValue(dataCell);
                    // ArrayList.Contains compares with Equals, so equal values collapse: two cells
                    // both at 3 give one value, and that entry is checked; cells at 3 and 6 give
                    // two values and nothing is checked.
                    if (!dataCellValues.Contains(dataCellValue))
                    {
                        dataCellValues.Add(dataCellValue);
                    }
                }
            }

            if (dataCellValues.Count == 1)
            {
                UpdateValueList(dataCellValues[0]);
            }
            else // multiple or no selection
            {
                UpdateValueList(null);
            }

            Enabled = true;
            Visible = true;
            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
        }

        protected abstract void ChangeDataCell(IQvDataCell iDataCell, CoCommandValue iValue);
        protected abstract void InitValueList();
        protected abstract object GetDataCellValue(IQvDataCell iDataCell);

        /// <summary>
        /// IconID 100 marks the entry whose Tag equals iValue and -1 clears the rest, so passing
        /// null unchecks every entry.
        /// </summary>
        protected virtual void UpdateValueList(object iValue)
        {
            foreach (CoCommandValue value in Values)
            {
                value.IconID = -1;
                if ((iValue != null) && (iValue.Equals(value.Tag)))
                {
                    value.IconID = 100;
                }
            }
        }

        /// <summary>
        /// Never returns null; a null context, null views or no views give an empty map. Views
        /// whose model object is not a characteristic member of a structure are skipped.
        /// </summary>
        private Dictionary<IQvStructureMember, List<IQvDataCell>> GetDataCellsByMember(CoCommandContext iCommandContext)
        {
            Dictionary<IQvStructureMember, List<IQvDataCell>> dict = new Dictionary<IQvStructureMember, List<IQvDataCell>>();
            if (iCommandContext == null)
            {
                return dict;
            }
            if (iCommandContext.Views == null)
            {
                return dict;
            }
            if (iCommandContext.Views.Count == 0)
            {
                return dict;
            }

            foreach (ICoSelectable iView in iCommandContext.Views)
            {
                List<IQvDataCell> dataCells = new List<IQvDataCell>();
                ICoModel modelObj = iView.ModelObject;
                if (modelObj != null)
                {
                    CrQvCharacteristicMember charMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(modelObj);
                    if (charMember != null)
                    {
                        IQvStructureMember structMember = charMember.CharacteristicMember as IQvStructureMember;
                        if (structMember != null)
                        {
                            IQueryView queryView = structMember.getQueryView();
                            if (queryView != null)
                            {
                                IQvStructure structure = structMember.getCharacteristic() as IQvStructure;
                                if (structure != null)
                                {
                                    // With one structure the member addresses exactly one cell,
                                    // which is added even if getDataCell returns null;
                                    // SupportsScalingAndDecimals later rejects it.
                                    if (queryView.countStructures() == 1)
                                    {
                                        IQvDataCell dataCell = queryView.getDataCell(structMember);
                                        dataCells.Add(dataCell);
                                    }
                                    else if (queryView.countStructures() == 2)
                                    {
                                        // With two structures every cell whose member in this
                                        // structure has the same name is collected, i.e. the whole
                                        // row or column of that member. Any other structure count
                                        // leaves the list empty, but the member still gets an
                                        // entry.
                                        Iterator cellIter = queryView.getDataCells().iterator();
                                        while (cellIter.hasNext())
                                        {
                                            IQvDataCell cell = cellIter.next() as IQvDataCell;
                                            // Members are matched by name rather than by
                                            // reference.
                                            if (cell.getStructureMember(structure).getName().Equals(structMember.getName()))
                                            {
                                                dataCells.Add(cell);
                                            }
                                        }
                                    }

                                    // Views that resolve to the same structure member share one
                                    // entry.
                                    dict[structMember] = dataCells;
                                }
                            }
                        }
                    }
                }
            }

            return dict;
        }

        /// <summary>
        /// Null is treated as unsupported, which hides the command in UpdateVisibleState.
        /// </summary>
        private bool SupportsScalingAndDecimals(IQvDataCell iDataCell)
        {
            if (iDataCell == null)
            {
                return false;
            }
            return iDataCell.getDetailCalculation().keepsScalingAndDecimals();
        }
    }
}
