/*
 * Declares the messaging service's public events and the exception-text helpers that the Messaging
 * constructor sets.
 */
using DrameVel.Cof.Framework.Extensions;

using DrameVel.Cof.Interfaces.Messaging;
using DrameVel.Cof.Interfaces.Logging;

using DrameVel.Cof.Core.Logging;

namespace DrameVel.Cof.Core.Messaging
{
    public partial class Messaging : IMessaging, IMessagingListView
    {
        #region Public interface ...............................................

        public event DrameVel.Cof.Interfaces.Messaging.MessagingGlobals.BeforeMessageAdd BeforeMessageAdd;
        public event DrameVel.Cof.Interfaces.Messaging.MessagingGlobals.BeforeMessageProcessingAddMessages BeforeMessageProcessingAddMessages;
        public event DrameVel.Cof.Interfaces.Messaging.MessagingGlobals.BeforeMessageProcessingFilterMessages BeforeMessageProcessingFilterMessages;

        #endregion

        #region Private fields .................................................

        /// <summary>
        /// AddMessageForException asks this provider for text and detail text; a null text makes it
        /// fall back to the exception's own message.
        /// </summary>
        private ISpecialExceptionToTextResolutionProvider SpecialExceptionToTextResolutionProvider { get; set; }
        private INestedExceptionTextGetter NestedExceptionTextGetter { get; set; }

        #endregion
    }
}
