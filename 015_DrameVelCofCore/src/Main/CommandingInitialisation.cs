/*
 * Sets up the global command infrastructure once. It creates the Commanding helper and the dialog
 * commanding factory in CommandGlobals, then attaches a message-and-exception handler and a
 * wait-cursor manager to that helper.
 */
using DrameVel.Cof.Core.Command;
using DrameVel.Cof.Interfaces.Command;
using DrameVel.Cof.Interfaces.Messaging;
using DrameVel.Cof.Core.ServiceAdapter;
using DrameVel.Cof.Core.Messaging;
namespace DrameVel.Cof.Core.Main
{
    public class CommandingInitialisation
    {
        #region Setting Factories for Commanding
        public void SetupCommanding()
        {
            //prevent being called more than once
            if (CommandGlobals.Commanding != null)
            {
                return;
            }

            //setting commanding helper
            CommandGlobals.Commanding = new Commanding();

            //Connecting MessageAndExceptionHandler to Commanding concerning command execution
            CommandGlobals.DialogCommandingFactory = new DialogCommandingFactory();
            // The handler and the wait-cursor manager receive the same factory through the
            // internal interface; the 'as' cast gives null if the factory does not implement
            // IDialogCommandingFactoryInternal.
            var messageAndExceptionHandler = new MessageAndExceptionHandler
            {
                DialogCommandingFactory = CommandGlobals.DialogCommandingFactory as IDialogCommandingFactoryInternal
            };


            messageAndExceptionHandler.AddCommanding(CommandGlobals.Commanding);
            // Takes whatever MessagingGlobals.Messaging holds at this moment, so messaging has to
            // be set up before this method runs.
            messageAndExceptionHandler.Messaging = MessagingGlobals.Messaging;

            var waitCursorMananger = new WaitCursorManager
            {
                DialogCommandingFactory = CommandGlobals.DialogCommandingFactory as IDialogCommandingFactoryInternal
            };

            waitCursorMananger.AddCommanding(CommandGlobals.Commanding);
        }

        #endregion
    }
}
