/*
 * Creates commands keyed by IdMsoEnum, exposes them as a read-only dictionary and renders them to
 * XML.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Commands
{
    public interface ICommandFactory
    {
        IReadOnlyDictionary<IdMsoEnum, ICommand> Commands { get; }

        ICommand CreateCommand(IdMsoEnum id);

        string GetXML();
    }
}
