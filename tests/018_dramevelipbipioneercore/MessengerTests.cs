/*
 * Checks that one call to RemoveMessages drops exactly the ids it is given. The test installs a
 * ModelApplicationTests.HostSession as the current CrSession, adds three warnings with distinct
 * ids, removes two of them in one call and then reads the notification ids left in the queue.
 */
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The core's messenger, which keeps the session's message queue.
    /// </summary>
    public class MessengerTests
    {
        /// <summary>
        /// Runs once, before the first test of the class; logging, configuration and localisation
        /// are all set up here.
        /// </summary>
        static MessengerTests()
        {
            new LoggingInitialization().SetupLogging("BiCoreTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        [Fact]
        public void RemovingSeveralMessagesTakesEachOfThemOutOfTheQueue()
        {
            var session = new ModelApplicationTests.HostSession();
            CrSession.SetInstance(session);
            var messenger = session.Messenger;
            // Three warnings with consecutive ids, so removal of a subset can be told apart from
            // removal of all.
            foreach (int id in new[] { 102001, 102002, 102003 })
            {
                messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, id));
            }

            messenger.RemoveMessages(new List<int> { 102001, 102002 });

            var ids = messenger.GetMessageQueue().Select(m => m.NotificationId).ToList();
            Assert.DoesNotContain(102001, ids);
            Assert.DoesNotContain(102002, ids);
            Assert.Contains(102003, ids);
            // Takes the remaining warning out as well, so none of the three ids this test added
            // stays in the messenger.
            messenger.RemoveMessages(new List<int> { 102003 });
        }
    }
}
