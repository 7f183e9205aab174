/*preserve-biConsumerServices-references*/
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Replaces a characteristic's selection state with a filter parsed from an input string, and
    /// supports undo and redo. ExecuteCommand records the current input string and the
    /// characteristic name for undo. It then builds a fresh component list from InputString and
    /// validates it twice: first as a string, then against the characteristic's selection
    /// capabilities. Only when both checks pass does it copy the components into the live selection
    /// state. Undo and Redo swap whole input strings through mUndoBuffer and mRedoBuffer instead of
    /// replaying components.
    /// </summary>
    [Serializable]
    public class CrCommandSetSelectionString : CoCommandBase
    {
        public CrCommandSetSelectionString(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            var label = "Set selection string";
            Init("dramevel.ip.bi.pioneer.core.command.setSelectionString", -1, label);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = false;
            IsChanging = true;
            // Unlike the read-only commands, this one is undoable and also sets the comment-sync
            // and plan-value transfer flags of the base command.
            IsUndoable = true;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Example: after running on a characteristic named Region, the undo text reads "Set filter
        /// for 'Region'".
        /// </summary>
        public override string UndoRedoDisplayText => "cmd.SetSelStateUndoRedo".GetLocalizedText("Set filter for '{0}'", mTextUndoRedo);

        public string InputString
        {
            get
            {
                return mInputString;
            }
            set
            {
                mInputString = value;
            }
        }

        public ICharacteristic Characteristic
        {
            get
            {
                return mCharacteristic;
            }
            set
            {
                mCharacteristic = value;
                // The name is cached when the characteristic is assigned; a null assignment keeps
                // the previous name.
                if (mCharacteristic != null)
                {
                    mCharacteristicName = mCharacteristic.getName();
                }
            }
        }

        /// <summary>
        /// mCharacteristicName is serialized while mCharacteristic is not, so this name can still
        /// be read after a round trip through serialization.
        /// </summary>
        public string CharacteristicName
        {
            get
            {
                return mCharacteristicName;
            }
        }
        
        protected override bool ExecuteCommand()
        {
            var iResult = false;
            IComponentList componentList = null;
            IComponentList selectionState = null;
            // A characteristic without selection-state support makes the command return false
            // without changing anything.
            if (mCharacteristic != null && mCharacteristic.supportsSelectionState())
            {
                componentList = mCharacteristic.createSelectionComponentList();
                selectionState = mCharacteristic.getSelectionState();
                // The previous input string is captured before any change, so Undo can restore it.
                mUndoBuffer = selectionState.getInputString();
                mTextUndoRedo = mCharacteristic.getName();

                // Structures are skipped and the result stays false, but the undo buffer and the
                // undo text have already been updated.
                if (!mCharacteristic.isStructure())
                {
                    // The string is checked before it is applied, and the component list must
                    // accept string input at all.
                    if (componentList.supportsStringInput() && componentList.validateInputString(mInputString))
                    {
                        componentList.setInputString(mInputString);

                        // The parsed components must also satisfy the characteristic's
                        // selection-state capabilities before they are applied.
                        if (componentList.validate(mCharacteristic.getSelectionStateCapabilities(), true, true))
                        {
                            // The live component collection is emptied and refilled in place, so
                            // the selection state object itself is kept and only its contents
                            // change.
                            selectionState.getComponents().clear();
                            selectionState.getComponents().addAll(componentList.getComponents());
                            iResult = true;
                        }
                    }
                }
            }
            // False means the selection was not replaced, because of a null or unsupported
            // characteristic, a structure, or a failed validation.
            return iResult;
        }
        
        public override bool Undo()
        {
            bool iResult = false;
            if (mCharacteristic != null && mCharacteristic.supportsSelectionState())
            {
                // The current string goes into the redo buffer before the saved one is restored,
                // so Redo can reverse this step.
                mRedoBuffer = mCharacteristic.getSelectionState().getInputString();
                mCharacteristic.getSelectionState().setInputString(mUndoBuffer);
                iResult = true;
            }
            return iResult;
        }

        public override bool Redo()
        {
            bool iResult = false;
            if (mCharacteristic != null && mCharacteristic.supportsSelectionState())
            {
                // The mirror of Undo: the current string is saved for the next Undo, then the redo
                // string is applied.
                mUndoBuffer = mCharacteristic.getSelectionState().getInputString();
                mCharacteristic.getSelectionState().setInputString(mRedoBuffer);
                iResult = true;
            }
            return iResult;
        }

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            CrCommandSetSelectionString setSelectionStateCmd = (CrCommandSetSelectionString)base.Clone(iCommandContext);
            // The characteristic is assigned directly rather than through the property setter.
            setSelectionStateCmd.mInputString = mInputString;
            setSelectionStateCmd.mCharacteristic = mCharacteristic;
            return setSelectionStateCmd;
        }

        [NonSerialized]
        private ICharacteristic mCharacteristic;
        [NonSerialized]
        private string mTextUndoRedo = "";
        private string mInputString = "";
        private string mCharacteristicName = "";
        [NonSerialized]
        private string mUndoBuffer = "";
        [NonSerialized]
        private string mRedoBuffer = "";
    }
}
