using System.Diagnostics.CodeAnalysis;

using DrameVel.Cof.Interfaces.Internal;
using DrameVel.Cof.Interfaces.Messaging;
using DrameVel.Cof.Core.Messaging;

namespace DrameVel.Cof.Core.Main
{
    /// <summary>This class is the workflow using to initialize COF(Cross Office Framework) Messaging stuff.</summary>
    /// <remarks>Do not forget to set up logging before setting up messages, because messages rely on logging.</remarks>
    public class MessagingInitialisation
    {
        #region --- public methods ---
        /// <summary>
        /// Sets the messaging
        /// </summary>
        public void SetupMessaging()
        {
            // If everything is already setted up then we exit here
            if (MessagingGlobals.Messaging != null)
            {
                // Set once per process; later calls keep the first instance.
                return;
            }

            // One object from logging setup is passed as both providers, so it must implement both
            // interfaces or the cast throws.
            MessagingGlobals.Messaging = new DrameVel.Cof.Core.Messaging.Messaging((DrameVel.Cof.Interfaces.Logging.ISpecialExceptionToTextResolutionProvider)DrameVel.Cof.Interfaces.Logging.LoggingGlobals.SpecialExceptionToTextResolutionManager, (DrameVel.Cof.Core.Logging.INestedExceptionTextGetter)DrameVel.Cof.Interfaces.Logging.LoggingGlobals.SpecialExceptionToTextResolutionManager);
        }
        #endregion
    }
}
