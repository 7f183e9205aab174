/*
 * Tests the core messaging service, built with both constructor arguments null: adding a message
 * and nesting message contexts.
 */
using System.Linq;
using DrameVel.Cof.Core.Messaging;
using DrameVel.Cof.Interfaces.Messaging;
using Xunit;

namespace Program.Tests.Core
{
    public class MessagingTests
    {
        [Fact]
        public void AMessageWithoutDetailTextIsAdded()
        {
            var messaging = new Messaging(null, null);

            var added = messaging.Add(new MessageConfig(MessagingGlobals.MessageType.Warning, "Check the java settings", null));

            // The stored text has the word java replaced by bali, and a null detail text stays
            // null.
            Assert.Equal("Check the bali settings", added.Single().Text);
            Assert.Null(added.Single().DetailText);
        }

        [Fact]
        public void ContextsStartedOneAfterTheOtherInsideAContextAreNestedUnderIt()
        {
            var messaging = new Messaging(null, null);
            var outer = messaging.StartMessageContext("Refresh all");

            messaging.StartMessageContext("Refresh the first query");
            // Ending the first inner context returns to the outer one, so the next context nests
            // under outer at level 1.
            messaging.EndMessageContext();
            var second = messaging.StartMessageContext("Refresh the second query");

            Assert.Same(outer, second.Parent);
            Assert.Equal(1, second.GetLevel());
        }
    }
}
