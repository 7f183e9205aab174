using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Interfaces.Configuration;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Base for commands that flip a single boolean setting supplied by the subclass; the setting
    /// is not serialized and must be assigned again after deserialization.
    /// </summary>
    [Serializable]
    public abstract class CrCommandToggleBoolSetting : CoCommandToggleBase
    {
        /// <summary> Bool setting that will be toggled. </summary>
        [NonSerialized]
        public ITypedSetting<bool> mSetting;

        /// <summary> Saved setting value that will be used to undo or redo the command. </summary>
        protected bool mValue;

        /// <summary>
        /// Initializes a new instance of the CrCommandToggleBoolSetting class with the input processor.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor</param>
        public CrCommandToggleBoolSetting(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        /// <summary>
        /// Initializes a new instance of the CrCommandToggleBoolSetting class with the input command.
        /// </summary>
        /// <param name="iCommand">Command to be initialized</param>
        public CrCommandToggleBoolSetting(CoCommandBase iCommand)
            : base(iCommand)
        { }

        /// <summary>
        /// Initializes the command
        /// </summary>
        /// <param name="iName">Name of the command</param>
        /// <param name="iIconId">Icon id for command</param>
        /// <param name="iText">Text of command</param>
        override protected void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsUndoable = true;
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <returns>True, if the command is executed</returns>
        protected override bool ExecuteCommand()
        {
            if (mSetting == null)
            {
                return false;
            }

            // Remembers the value before the flip; the flip itself reads the setting again and
            // does not depend on this field.
            mValue = mSetting.Value;

            if (mSetting.Value)
            {
                mSetting.Value = false;
            }
            else
            {
                mSetting.Value = true;
            }

            return true;
        }

        /// <summary>
        /// Undo the changes made to the setting
        /// </summary>
        /// <returns>True, if successful</returns>
        public override bool Undo()
        {
            // Undo and redo simply flip the setting once more, so they restore the right value
            // only when they alternate strictly with the original execution.
            return ExecuteCommand();
        }

        /// <summary>
        /// Redo the changes made to the setting
        /// </summary>
        /// <returns>True, if successful</returns>
        public override bool Redo()
        {
            return ExecuteCommand();
        }

        /// <summary>
        /// Updates the enabled and visible state
        /// </summary>
        /// <param name="iCommandContext">Context in which command state stated is to be updated</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Without a setting the index and base state are left as they were.
            if (mSetting == null)
            {
                return;
            }

            if (mSetting.Value)
            {
                // Index 1 marks the setting as on and 0 as off.
                Index = 1;
            }
            else
            {
                Index = 0;
            }

            base.UpdateVisibleState(iCommandContext);
        }
    }
}
