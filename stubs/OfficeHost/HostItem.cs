// Stand-in office host: the base of the host's objects, holding the handlers an add-in adds to their events.
using System;
using System.Collections.Generic;

namespace OfficeHost
{
    public abstract class HostItem
    {
        private readonly Dictionary<string, Delegate> _handlers = new Dictionary<string, Delegate>();

        protected HostItem(Type @interface)
        {
            Interface = @interface;
        }

        /// <summary>The office interop interface this object plays.</summary>
        internal Type Interface { get; }

        /// <summary>Adds or removes a handler, for the accessor add_Name or remove_Name.</summary>
        internal void Subscribe(string accessor, Delegate handler)
        {
            string name = accessor.Substring(accessor.IndexOf('_') + 1);
            _handlers.TryGetValue(name, out Delegate current);
            _handlers[name] = accessor.StartsWith("add_") ? Delegate.Combine(current, handler) : Delegate.Remove(current, handler);
        }

        /// <summary>
        /// Raises an event; the host's objects among the arguments go out as the interfaces they play, and
        /// what a handler sets in a ref argument stands in args afterwards. A handler that fails is
        /// reported and passed over, as the office program does with the error its add-ins return.
        /// </summary>
        internal void Raise(string name, params object[] args)
        {
            if (!_handlers.TryGetValue(name, out Delegate handler) || handler == null)
            {
                return;
            }
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] is HostItem item)
                {
                    args[i] = HostObject.Wrap(item);
                }
            }
            foreach (Delegate each in handler.GetInvocationList())
            {
                try
                {
                    each.DynamicInvoke(args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    Console.Error.WriteLine($"An add-in's handler of {name} failed: {e.InnerException.Message}");
                }
            }
        }
    }
}
