using System;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Program.Tests
{
    /// <summary>
    /// An office interface played by a test's object: each call goes to the object's public member of
    /// the same name and parameter count, so the test's object holds only the members its test reaches.
    /// </summary>
    public class InterfaceFake<T> : RealProxy
    {
        private readonly object _target;

        private InterfaceFake(object target) : base(typeof(T))
        {
            _target = target;
        }

        public static T Of(object target) => (T)new InterfaceFake<T>(target).GetTransparentProxy();

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = _target.GetType().GetMethods()
                .FirstOrDefault(m => m.Name == call.MethodName && m.GetParameters().Length == call.ArgCount)
                ?? throw new NotImplementedException(typeof(T).Name + "." + call.MethodName);
            return new ReturnMessage(method.Invoke(_target, call.Args), null, 0, call.LogicalCallContext, call);
        }
    }
}
