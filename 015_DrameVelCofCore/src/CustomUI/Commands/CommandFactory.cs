using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

using DrameVel.Cof.Interfaces.CustomUI.Commands;
using System.Text;
using System.Reflection;

namespace DrameVel.Cof.Core.CustomUI.Commands
{
    /// <summary>
    /// The Factory that contains all commands for main ribbon
    /// </summary>
    public class CommandFactory : ICommandFactory
    {

        #region Members

        public Dictionary<IdMsoEnum, ICommand> _commands;

        public string CurrentOwner { get; internal set; }

        #endregion
        #region Properties

        /// <summary>
        /// Public accessor to command list
        /// </summary>
        public IReadOnlyDictionary<IdMsoEnum, ICommand> Commands
        {
            // Each read wraps the live dictionary without copying it, so later CreateCommand calls
            // show through an instance already handed out.
            get { return new ReadOnlyDictionary<IdMsoEnum, ICommand>(_commands); }
        }

        #endregion

        #region Constructors

        public CommandFactory()
        {
            _commands = new Dictionary<IdMsoEnum, ICommand>();
        }

        #endregion

        #region Create methods

        /// <summary>
        /// Creates the command.
        /// 
        /// A command created for an specific id will be the same object in repeated calls to this method, so
        /// it must not happen that different visual components are used to create commands for the same 
        /// id, if that happens only the last invocation will have any effect.
        /// </summary>
        /// <param name="id">The idMSO of the command</param>
        /// <returns>The <see cref="ICommand"/> for the id</returns>
        public ICommand CreateCommand(IdMsoEnum id)
        {
            // A repeated id returns the first command unchanged, so its Owner stays with whoever
            // created it first.
            if (_commands.ContainsKey(id))
            {
                return _commands[id];
            }

            Command command = new Command(id);
            // GetCallingAssembly names the assembly that called this method; without CurrentOwner
            // set, that caller becomes the owner.
            command.Owner = string.IsNullOrEmpty(CurrentOwner) ? Assembly.GetCallingAssembly().GetName().Name : CurrentOwner;
            _commands.Add(id, command);

            return command;
        }

        #endregion

        public string GetXML()
        {
            StringBuilder xml = new StringBuilder();

            // With no commands, an empty string is returned instead of an empty <commands/>
            // element.
            if (_commands == null || _commands.Count <= 0)
            {
                return string.Empty;
            }

            xml.Append("<commands>");
            // Commands are written in dictionary enumeration order, not in any insert order.
            foreach (var command in _commands)
            {
                xml.Append(command.Value.GetXML());
            }
            xml.Append("</commands>");

            return xml.ToString();
        }
    }
}
