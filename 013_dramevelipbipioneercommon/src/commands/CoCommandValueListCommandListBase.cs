using System;
using System.Collections.Generic;
using BiCommon.commands;

namespace dramevel.ip.bi.pioneer.common.commands
{
    [System.Serializable]
    public abstract class CoCommandValueListCommandListBase : CoCommandBase, ISupportCoCommandValueList
    {
        /// <summary>
        /// indicates the index position in the list of <see cref="Values"/>
        /// </summary>
        protected int IndexValue { get; set; }

        /// <summary>
        /// indicates the index position in the list of <see cref="Commands"/>
        /// </summary>
        protected int IndexCommand { get; set; }

        /// <summary>
        /// the list of the commands values
        /// </summary>
        [NonSerialized]
        private List<CoCommandValue> _values = new List<CoCommandValue>();

        /// <summary>
        /// the list of the command commands
        /// </summary>
        [NonSerialized]
        private List<CoCommandValue> _commands = new List<CoCommandValue>();

        /// <summary>
        /// the list of the commands values
        /// </summary>
        public List<CoCommandValue> Values
        {
            // Like CoCommandValueListBase, this list is recreated on read when it is null after
            // deserialization.
            get { return _values ?? (_values = new List<CoCommandValue>()); }
            set { _values = value; }
        }

        /// <summary>
        /// the list of the commands
        /// </summary>
        public List<CoCommandValue> Commands
        {
            get { return _commands ?? (_commands = new List<CoCommandValue>()); }
            set { _commands = value; }
        }

        /// <inheritdoc />
        public bool CommandsFirst { get; protected set; }

        protected CoCommandValueListCommandListBase(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected CoCommandValueListCommandListBase(CoCommandBase command) : base(command)
        {
        }

        protected override void CommandAllowed(CoCommandContext commandContext)
        {
            // Values are built before commands, so the base check sees both lists filled.
            CreateValueList();
            CreateCommandList();
            base.CommandAllowed(commandContext);
        }

        public override void UpdateVisibleState()
        {
            /*
			 *  IsContextDependent must be false for this method to be called
			 */
            CreateValueList();
            CreateCommandList();
            base.UpdateVisibleState();
        }

        /// <summary>
        /// Creates the list of values.
        /// </summary>
        protected virtual void CreateValueList()
        {
           // implemented in subclasses
        }


        /// <summary>
        /// Creates the list of commands.
        /// </summary>
        protected virtual void CreateCommandList()
        {
            // implemented in subclasses                
        }

        /// <inheritdoc />
        public override CoCommandBase Clone(CoCommandContext commandContext)
        {
            CoCommandValueListCommandListBase vValueListCommandListBase = (CoCommandValueListCommandListBase)base.Clone(commandContext);
            // Both lists are shared with the clone, not copied.
            vValueListCommandListBase.Values = Values;
            vValueListCommandListBase.Commands = Commands;
            return vValueListCommandListBase;
        }
    }
}
