/*
 * Reorders the result-set attributes of a characteristic, working in place on the list returned by
 * getResultSetAttributes. With SwapMembers set, source and target change places. Otherwise the
 * source is removed and inserted again just before or just after the target, as InsertBeforeTarget
 * decides. Undo and Redo are passed to the base command.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandReorderDispalyedAttributes : CoCommandBase
    {
        /// <summary>
        /// Source, Target and Characteristic must all be set before execution, or ExecuteCommand
        /// returns false.
        /// </summary>
        private CrQvAttribute mSource;
        private CrQvAttribute mTarget;
        private CrQvCharacteristic mCharacteristic;
        private string mDataProviderKey;
        private bool mInsertBeforeTarget;
        private bool mSwapMembers;

        public bool SwapMembers
        {
            get { return mSwapMembers; }
            set { mSwapMembers = value; }
        }

        public bool InsertBeforeTarget
        {
            get { return this.mInsertBeforeTarget; }
            set { this.mInsertBeforeTarget = value; }
        }
        public CrQvAttribute Source
        {
            get { return this.mSource; }
            set { this.mSource = value; }
        }

        public CrQvAttribute Target
        {
            get { return this.mTarget; }
            set { this.mTarget = value; }
        }

        public string DataProviderKey
        {
            get { return this.mDataProviderKey; }
            set { this.mDataProviderKey = value; }
        }

        public CrQvCharacteristic Characteristic
        {
            get { return this.mCharacteristic; }
            set { this.mCharacteristic = value; }
        }

        protected override void Init()
        {
            // Registers the command id with icon id 0 and the given text.
            Init("dramevel.ip.bi.pioneer.core.command.reorderDisplayedAttributes", 0, "123");
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Unlike the insert-query command, this one is not tied to a command context.
            IsContextDependent = false;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public CrCommandReorderDispalyedAttributes(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        public CrCommandReorderDispalyedAttributes(CoCommandBase iCommand)
            : base(iCommand)
        { }

        protected override bool ExecuteCommand()
        {
            // Any missing input ends the command with false and leaves the list untouched.
            if (mSource == null || mTarget == null || mCharacteristic == null) return false;

            if (mCharacteristic.Characteristic == null) return false;

            // Changes are made directly on this list; no copy is written back.
            java.util.List l = ((IQvAttributeContainer)mCharacteristic.Characteristic).getResultSetAttributes();
            int sIdx = l.indexOf(mSource.Attribute);
            int tIdx = l.indexOf(mTarget.Attribute);
            // Both attributes must already be in the list.
            if (sIdx < 0 || tIdx < 0)
                return false;

            // Swap example: with [A,B,C,D], source A and target C, the list becomes [C,B,A,D].
            if (mSwapMembers)
            {
                l.set(sIdx, mTarget.Attribute);
                l.set(tIdx, mSource.Attribute);
            }
            else
            {
                // The target's index is looked up again after removal because removal shifts later
                // entries. Example: with [A,B,C,D], source A and target C, removal gives [B,C,D]
                // and C at index 1. Inserting after C puts A at 2, giving [B,C,A,D]; inserting
                // before C gives [B,A,C,D].
                l.remove(mSource.Attribute);
                l.add(l.indexOf(mTarget.Attribute) + (this.InsertBeforeTarget ? 0 : 1), mSource.Attribute);
            }
           
            return true;
        }

        public override bool Undo()
        {
            // No undo state is kept here, so undo relies entirely on the base command.
            return base.Undo();
        }

        public override bool Redo()
        {
            return base.Redo();
        }

        public override void UpdateVisibleState(bool iForce)
        {
            base.UpdateVisibleState(iForce);
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // For a context, the state is left to base.CommandAllowed.
            base.CommandAllowed(iCommandContext);
        }
    }
}
