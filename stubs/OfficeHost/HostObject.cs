// Stand-in office host: hands the host's objects to an add-in as the office interop interfaces they play.
// A call goes to the public member of the same name and argument count on the host's object; a member the
// stand-in doesn't hold fails with NotSupportedException.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace OfficeHost
{
    public class HostObject : RealProxy, IRemotingTypeInfo
    {
        private static readonly ConditionalWeakTable<HostItem, HostObject> Proxies = new ConditionalWeakTable<HostItem, HostObject>();

        private HostObject(HostItem target) : base(target.Interface)
        {
            Target = target;
        }

        public HostItem Target { get; }

        public string TypeName { get => Target.Interface.FullName; set { } }

        /// <summary>One proxy an object, so that the add-in sees the same object each time.</summary>
        public static object Wrap(HostItem item) => item == null ? null : Proxies.GetValue(item, t => new HostObject(t)).GetTransparentProxy();

        public static T Wrap<T>(HostItem item) => (T)Wrap(item);

        public static object Unwrap(object value) =>
            value != null && RemotingServices.IsTransparentProxy(value) && RemotingServices.GetRealProxy(value) is HostObject proxy ? proxy.Target : value;

        public bool CanCastTo(Type fromType, object o) => fromType.IsAssignableFrom(Target.Interface) || fromType.IsInstanceOfType(Target);

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var args = call.Args.Select(Unwrap).ToArray();
            try
            {
                object result = null;
                // The default member, an indexer named _Default in some interfaces, is Item on the host's objects.
                string name = call.MethodName.Replace("__Default", "_Item");
                var method = Target.GetType().GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                if (method != null)
                {
                    // An omitted argument (Type.Missing) reaches a parameter without a default as null:
                    // reflection would reject it there.
                    var parameters = method.GetParameters();
                    for (int i = 0; i < args.Length; i++)
                    {
                        if (args[i] == Type.Missing && !parameters[i].HasDefaultValue)
                        {
                            args[i] = null;
                        }
                    }
                    result = method.Invoke(Target, args);
                }
                else if (args.Length == 1 && args[0] is Delegate handler && (call.MethodName.StartsWith("add_") || call.MethodName.StartsWith("remove_")))
                {
                    Target.Subscribe(call.MethodName, handler);
                }
                else
                {
                    throw new NotSupportedException($"The stand-in office host doesn't hold {Target.Interface.Name}.{call.MethodName}.");
                }
                return new ReturnMessage(result is HostItem item ? Wrap(item) : result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }
    }
}
