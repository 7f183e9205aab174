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

            Assert.Equal("Check the bali settings", added.Single().Text);
            // A missing detail text stays null rather than becoming an empty string.
            Assert.Null(added.Single().DetailText);
        }
    }
}
