/*
 * Reorders the members of a structure within its result-set sorting. It edits the predefined
 * members order list in place, either swapping the source and target members or moving the source
 * just before or after the target. The structure is taken from the source member, so the target
 * must be in that same list. Undo and Redo are passed to the base command.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandReorderStructureMembers : CoCommandBase
    {
        /// <summary>
        /// Wrappers whose BicsObject must be an IQvCharacteristicMember, because ExecuteCommand
        /// casts it.
        /// </summary>
        private CrQvCharacteristicMember mSource;
        private CrQvCharacteristicMember mTarget;
        private bool mInsertBeforeTarget;
        private bool mSwapMembers;
        private string dataProviderKey;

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
        public CrQvCharacteristicMember Source
        {
            get { return this.mSource; }
            set { this.mSource = value; }
        }

        public CrQvCharacteristicMember Target
        {
            get { return this.mTarget; }
            set { this.mTarget = value; }
        }

        public string DataProviderKey
        {
            get { return this.dataProviderKey; }
            set { this.dataProviderKey = value; }
        }

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.reorderStructureMembers", 0, "123");
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = false;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public CrCommandReorderStructureMembers(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        public CrCommandReorderStructureMembers(CoCommandBase iCommand)
            : base(iCommand)
        { }

        protected override bool ExecuteCommand()
        {
            // Both members are required. DataProviderKey is not checked here.
            if (mSource == null || mTarget == null) return false;

            // The casts throw if a wrapped object is not an IQvCharacteristicMember.
            IQvCharacteristicMember src = (IQvCharacteristicMember)mSource.BicsObject;
            IQvCharacteristicMember tar = (IQvCharacteristicMember)mTarget.BicsObject;

            // Only members of a structure have a predefined order here; other characteristics end
            // the command with false.
            if (!(src.getCharacteristic() is IQvStructure)) return false;

            IQvStructure c = (IQvStructure)src.getCharacteristic();
            java.util.List l = c.getResultSetSorting().getPredefinedMembersOrder();

            // Both members must be present in the predefined order list.
            int sIdx = l.indexOf(src);
            int tIdx = l.indexOf(tar);
            // The target is looked up in the source's list, so a target from another structure
            // gives -1 and the command ends with false.
            if (sIdx < 0 || tIdx < 0) return false;

            if (mSwapMembers)
            {
                // Swap example: with order [M1,M2,M3], source M1 and target M3, the order becomes
                // [M3,M2,M1].
                c.getResultSetSorting().getPredefinedMembersOrder().set(sIdx, tar);
                c.getResultSetSorting().getPredefinedMembersOrder().set(tIdx, src);
            }
            else
            {
                // The target's index is taken after the removal. Example: [M1,M2,M3] with source
                // M1 and target M3 gives [M2,M3] with M3 at index 1. Inserting after puts M1 at
                // index 2, giving [M2,M3,M1]; inserting before gives [M2,M1,M3].
                l.remove(src);
                l.add(l.indexOf(tar) + (this.InsertBeforeTarget ? 0 : 1), src);
            }

            return true;
        }

        public override bool Undo()
        {
            // No undo state is kept by this command; undo relies on the base command.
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
