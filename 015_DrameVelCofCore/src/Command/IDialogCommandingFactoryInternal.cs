using DrameVel.Cof.Interfaces.Command;

namespace DrameVel.Cof.Core.Command
{
    /// <summary>
    /// Internal Interface der COF-Core
    /// </summary>
    public interface IDialogCommandingFactoryInternal : IDialogCommandingFactory    {

        /// <summary>
        /// DialogCommandingCreated
        /// </summary>
        event CommandGlobals.DialogCommandingFactoryHandler DialogCommandingCreated;

        /// <summary>
        /// DialogCommandingBeforeDispose
        /// </summary>
        event CommandGlobals.DialogCommandingFactoryHandler DialogCommandingBeforeDispose;

    }
}
