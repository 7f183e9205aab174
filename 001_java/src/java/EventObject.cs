/*
 * Holds the object an event came from. The constructor rejects a null source with
 * IllegalArgumentException, getSource returns it, and ToString prints the runtime class name
 * followed by [source=...].
 */
using java.io;
using java.lang;
using IKVM.Attributes;

namespace java
{
    namespace util
    {
        public class EventObject : Object, Serializable
        {
            protected internal object source = null;

            public EventObject(object source)
            {
                // Because of this check, getSource returns null only if code with access to the
                // protected field overwrites it.
                if (source == null)
                {
                    throw new IllegalArgumentException("null source");
                }

                this.source = source;
            }
            public virtual object getSource()
            {
                return source;
            }
            [NameSig("toString", "()Ljava.lang.String;"), Modifiers(Modifiers.Public)]
            public override string ToString()
            {
                return new StringBuilder().append(getClass().getName()).append("[source=").append(source).append("]").ToString();
            }
        }
    }
}
