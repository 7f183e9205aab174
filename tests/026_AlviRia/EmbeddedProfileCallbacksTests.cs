/*
 * Checks that a call on an EmbeddedProfileCallbacks instance reaches the IEmbeddedProfileCallbacks
 * registered through SetImplementation and that the ref argument comes back changed. A RealProxy
 * stands in as that implementation: it builds the label from the call and rewrites the ref slot.
 */
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using AlviRia;
using Xunit;

namespace Program.Tests.AlviRia
{
    public class EmbeddedProfileCallbacksTests
    {
        [Fact]
        public void ACallbackOfTheHostReachesTheRegisteredImplementationWithItsRefValue()
        {
            var implementation = new Implementation();
            EmbeddedProfileCallbacks.SetImplementation((IEmbeddedProfileCallbacks)implementation.GetTransparentProxy());
            object returnedVal = "in";

            var label = new EmbeddedProfileCallbacks().WorkbookProfile_GetItemLabel(null, 3, ref returnedVal);

            Assert.Equal("WorkbookProfile_GetItemLabel 3 in", label);
            Assert.Equal("out", returnedVal);
        }

        /// <summary>
        /// Answers every callback with its name and arguments and sets its ref value to "out".
        /// </summary>
        private class Implementation : RealProxy
        {
            public Implementation() : base(typeof(IEmbeddedProfileCallbacks))
            {
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var args = call.Args;
                // Here args[1] is the 3 and args[2] is the ref value "in", so the result reads
                // "WorkbookProfile_GetItemLabel 3 in".
                var result = call.MethodName + " " + args[1] + " " + args[2];
                args[2] = "out";
                // Returning the changed args array as the out arguments is what writes "out" back
                // into the caller's ref variable.
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
        }
    }
}
