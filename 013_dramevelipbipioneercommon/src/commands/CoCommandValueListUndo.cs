using System;
using System.Collections.Generic;
using BiCommon.commands;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
    [System.Serializable]
    public abstract class CoCommandValueListBase : CoCommandBase, ISupportCoCommandValueList
    {
        /// <summary>
        /// the list of the commands values
        /// </summary>
        [NonSerialized]
        List<CoCommandValue> _values = new List<CoCommandValue>();

        public List<CoCommandValue> Values
        {
            get
            {
                // Recreates the list when it is null, as happens after deserialization because the
                // field is NonSerialized.
                if (_values == null)
                {
                    _values = new List<CoCommandValue>();
                }
                return _values;
            }
            protected set { _values = value; }
        }

        /// <summary>
        /// indicates whether the list of <see cref="Values"/> contains a value for an undetermined state
        /// </summary>
        protected bool WithUndeterminedValue { get; set; }

        /// <summary>
        /// the index position in the list of <see cref="Values"/>
        /// </summary>
        protected int Index { get; set; }

        /// <inheritdoc />
        public CoCommandValueListBaseParameters CreateCoCommandValueListBaseParameters()
        {
            return new CoCommandValueListBaseParameters(Index);
        }

        /// <summary>
        /// The CoCommandValueListBase constructor.
        /// </summary>
        /// <param name="commandProcessor">The command processor of the command.</param>
        protected CoCommandValueListBase(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected CoCommandValueListBase(CoCommandBase command) : base(command)
        {
        }

        protected override void CommandAllowed(CoCommandContext commandContext)
        {
            // The list is rebuilt before the base check, so that check sees current values.
            CreateValueList();
            base.CommandAllowed(commandContext);
        }

        public override void UpdateVisibleState()
        {
            /*
			 *  IsContextDependent must be false for this method to be called
			 */
            CreateValueList();
            base.UpdateVisibleState();
        }

        /// <summary>
        /// Creates the list of values.
        /// </summary>
        protected virtual void CreateValueList()
        {
            if (WithUndeterminedValue)
            {
                // Each call inserts another Indeterminate entry at index 0; subclasses that clear
                // the list first avoid duplicates.
                Values.Insert(0, CoCommandValue.Indeterminate);
            }
        }

        /// <inheritdoc />
        public override CoCommandBase Clone(CoCommandContext commandContext)
        {
            CoCommandValueListBase vValueListBase = (CoCommandValueListBase)base.Clone(commandContext);
            // The clone shares the same list instance, so later changes to the list show up in
            // both.
            vValueListBase._values = Values;
            return vValueListBase;
        }

        /// <inheritdoc />
        public override void SetParameters(CoCommandParameters parameters)
        {
            if (parameters is CoCommandValueListBaseParameters listBaseParameters)
            {
                Index = listBaseParameters.Index;
            }
        }
    }

    /// <summary>
    /// A command for handling the backward list.
    /// </summary>
    [System.Serializable]
    public class CoCommandValueListUndo : CoCommandValueListBase
    {
        protected override void Init()
		{
			string vCommandCaption = CoLanguageOptions.GetLocalizedText("cmd.BackList", "Undo");
			Init("dramevel.ip.bi.pioneer.common.command.ValueListUndo", -1, vCommandCaption);
		}
		
		protected override void Init(String name, int iconId, String text)
		{
            base.Init(name, iconId, text);

			Visible = true;
			IsUndoable = false;
			IsChanging = true;
			IsContextDependent = false;
			IsForcingExecution = true;
			ForceUpdateCommandState = true;
			this.Enabled = false;
		}

        /// <summary>
        /// The CoCommandValueListUndo constructor.
        /// </summary>
        /// <param name="commandProcessor">The command processor of the command.</param>
        public CoCommandValueListUndo(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
		}

        public CoCommandValueListUndo(CoCommandBase command) : base(command)
        {
        }

        protected override bool ExecuteCommand()
		{
            if (CommandProcessor.UndoCount <= 0)
		    {
		        return false;
		    }

		    // Index is zero-based from the most recent entry; for example, Index 2 undoes 3 steps.
		    // An out-of-range index does nothing, yet the command still reports success.
		    if (Index < CommandProcessor.UndoCount)
		    {
		        int vSteps = Index + 1;
		        var vUndoRedoInfo = new CoUndoRedoInfo(IsSyncComments, IsClearingMessageQueue);
		        CommandContext = CommandProcessor.DoUndoCommand(vSteps, false, vUndoRedoInfo);
                vUndoRedoInfo.UpdateCommandProperties(this);
            }
			return true;
		}

		public override void UpdateVisibleState()
		{
			/*
			 *  IsContextDependent must be false for this method to be called
			 */
			Enabled = (CommandProcessor.UndoCount > 0);
			// The list is rebuilt only while enabled; when disabled, the old entries remain.
			if(Enabled)
			{
				this.CreateValueList();
			}
		}

		/// <summary>
		/// Creates the list of values.
		/// </summary>
		protected override void CreateValueList()
		{
			// The list is cleared and rebuilt, so the base's Indeterminate entry is never added
			// here.
			this.Values.Clear();
			foreach (CoCommandValue vValue in CommandProcessor.UndoValues)
			{
				// Entries are copied, so edits to this list leave the processor's undo values
				// unchanged.
				this.Values.Add(new CoCommandValue(vValue.ID, vValue.Text, vValue.Tag, vValue.Enabled, vValue.IconID));
			}
			// Notifies views that the list changed, so dropdowns can refresh.
			this.OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
		}
    }
}
