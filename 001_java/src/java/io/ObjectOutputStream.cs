using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace java.io
{
    /// <summary>
    /// Writes objects for ObjectInputStream to read back. writeObject writes an object with all
    /// that it refers to through the CLR's binary formatter; an object whose class, or one of whose
    /// base classes, the CLR does not know as serializable is written by its instance fields, those
    /// of its base classes included.
    /// </summary>
    public class ObjectOutputStream : OutputStream
    {
        private readonly OutputStream @out;

        public ObjectOutputStream(OutputStream @out) { this.@out = @out; }

        public virtual void writeObject(object obj)
        {
            System.IO.MemoryStream bytes = new System.IO.MemoryStream();
            FieldSurrogate.CreateFormatter().Serialize(bytes, obj);
            @out.write(bytes.ToArray());
        }

        public override void write(int b) => @out.write(b);

        public override void flush() => @out.flush();

        public override void close() => @out.close();

        /// <summary>Writes and reads the objects of classes that the CLR cannot serialize by their fields.</summary>
        internal sealed class FieldSurrogate : ISerializationSurrogate, ISurrogateSelector
        {
            internal static BinaryFormatter CreateFormatter() => new BinaryFormatter { SurrogateSelector = new FieldSurrogate() };

            public ISerializationSurrogate GetSurrogate(System.Type type, StreamingContext context, out ISurrogateSelector selector)
            {
                selector = this;
                if (type.IsSerializable && typeof(ISerializable).IsAssignableFrom(type)) return null;
                for (; type != null; type = type.BaseType)
                {
                    if (!type.IsSerializable) return this;
                }
                return null;
            }

            public void ChainSelector(ISurrogateSelector selector) => throw new System.NotSupportedException();

            public ISurrogateSelector GetNextSelector() => null;

            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
            {
                foreach (FieldInfo field in Fields(obj.GetType()))
                {
                    info.AddValue(Name(field), field.GetValue(obj));
                }
            }

            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
            {
                foreach (FieldInfo field in Fields(obj.GetType()))
                {
                    field.SetValue(obj, info.GetValue(Name(field), typeof(object)));
                }
                return obj;
            }

            private static IEnumerable<FieldInfo> Fields(System.Type type)
            {
                for (; type != null; type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!field.IsNotSerialized) yield return field;
                    }
                }
            }

            private static string Name(FieldInfo field) => field.DeclaringType.FullName + "." + field.Name;
        }
    }
}
