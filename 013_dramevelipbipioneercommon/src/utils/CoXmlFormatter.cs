/*
 * Turns an object graph into an XML document and back. Serialize creates a fresh WriteState whose
 * reference-keyed id table lets WriteObject write each reference object once with an id attribute,
 * and write every later occurrence as a ref attribute. WriteObject then writes simple values as
 * text, one-dimensional arrays as item children, and other objects as one child per field or per
 * SerializationInfo entry. Deserialize loads the whole document into an XmlDocument, and
 * ReadObject then walks it recursively with a ReadState that maps ids back to objects, so each ref
 * element yields the same instance. IDeserializationCallback objects are collected during that
 * walk and notified only after the whole graph is built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using dramevel.ip.bi.pioneer.common.exceptions;

namespace dramevel.ip.bi.pioneer.common.utils
{
    /// <summary>
    /// Serializes a graph of serializable objects to XML and back, the way the runtime's binary
    /// formatter does: the serializable fields of each object (or the entries of an
    /// <see cref="ISerializable"/> object) become child elements, each object element names its type
    /// and assembly, and an object reached twice is written once and referenced by id afterwards.
    /// </summary>
    public class CoXmlFormatter : IFormatter
    {
        /// <summary>
        /// Notification ids passed to the formatter's exception types when binding a type, writing
        /// or reading fails.
        /// </summary>
        private const int BinderNotificationId = 105001;
        private const int SerializationNotificationId = 105002;
        private const int DeserializationNotificationId = 105003;

        /// <summary>
        /// Attribute and element names of the XML layout. Writing and reading must agree on them,
        /// so renaming one makes previously written documents unreadable.
        /// </summary>
        private const string AttrType = "type";
        private const string AttrAssembly = "assembly";
        private const string AttrId = "id";
        private const string AttrRef = "ref";
        private const string AttrNull = "null";
        private const string ElementItem = "item";

        /// <summary>
        /// Names the root element on writing and, on reading, replaces the type recorded on the
        /// root element. When it is null, the graph's own type names the root and the recorded type
        /// is bound.
        /// </summary>
        private readonly Type mRootType;

        /// <summary>
        /// Creates a formatter whose root element is named after <paramref name="iRootType"/>.
        /// </summary>
        public CoXmlFormatter(Type iRootType)
        {
            mRootType = iRootType;
            // The default binder resolves types by the assembly's simple name; callers can replace
            // it through the Binder property.
            Binder = new CustomBinder();
            Context = new StreamingContext(StreamingContextStates.All);
        }

        #region IFormatter

        /// <summary>
        /// When this is set to null, ReadObject falls back to a new CustomBinder.
        /// </summary>
        public SerializationBinder Binder { get; set; }

        public StreamingContext Context { get; set; }

        /// <summary>
        /// Null by default. When set, a surrogate it returns for a type takes precedence over
        /// ISerializable and over field-by-field handling, both when writing and when reading.
        /// </summary>
        public ISurrogateSelector SurrogateSelector { get; set; }

        public void Serialize(Stream serializationStream, object graph)
        {
            // Writes UTF-8 without a byte order mark. CloseOutput false leaves the caller's stream
            // open after the writer is disposed.
            using (var writer = XmlWriter.Create(serializationStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, CloseOutput = false }))
            {
                Serialize(writer, graph);
            }
        }

        public object Deserialize(Stream serializationStream)
        {
            using (var reader = XmlReader.Create(serializationStream, ReaderSettings()))
            {
                return Deserialize(reader);
            }
        }

        #endregion

        /// <summary>
        /// No encoding is set here, so the declaration's encoding follows the text writer.
        /// </summary>
        public void Serialize(TextWriter textWriter, object graph)
        {
            using (var writer = XmlWriter.Create(textWriter, new XmlWriterSettings { Indent = true, CloseOutput = false }))
            {
                Serialize(writer, graph);
            }
        }

        public object Deserialize(TextReader textReader)
        {
            using (var reader = XmlReader.Create(textReader, ReaderSettings()))
            {
                return Deserialize(reader);
            }
        }

        /// <summary>
        /// A document containing a DTD fails to load, and no resolver is set. CloseInput false
        /// leaves the caller's stream or reader open.
        /// </summary>
        private static XmlReaderSettings ReaderSettings()
        {
            return new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, CloseInput = false };
        }

        private void Serialize(XmlWriter writer, object graph)
        {
            // Each call gets a new id table, so ids start at 1 in every document.
            var state = new WriteState();
            writer.WriteStartDocument();
            // Element names must be valid XML names, so EncodeLocalName escapes characters such as
            // the backtick in generic type names. With no root type and a null graph, the root is
            // named Object and carries null="true".
            WriteObject(writer, state, XmlConvert.EncodeLocalName((mRootType ?? graph?.GetType() ?? typeof(object)).Name), graph, null);
            writer.WriteEndDocument();
            writer.Flush();
        }

        private object Deserialize(XmlReader reader)
        {
            // Loading the full DOM first lets ReadObject recognise the root by comparing elements
            // with the document element.
            var document = new XmlDocument();
            document.Load(reader);
            var state = new ReadState();
            var result = ReadObject(document.DocumentElement, state);

            // These run after the whole graph is read, so each callback sees the objects it
            // references already populated. They run in the order Complete reached them, which
            // puts children before their parents.
            foreach (var callback in state.DeserializationCallbacks)
            {
                callback.OnDeserialization(this);
            }

            return result;
        }

        #region writing

        private class WriteState
        {
            /// <summary>
            /// Keys are compared by reference rather than by Equals, so two distinct but equal
            /// objects get separate ids, and one object reached twice keeps one id.
            /// </summary>
            public readonly Dictionary<object, int> Ids = new Dictionary<object, int>(ReferenceComparer.Instance);
        }

        private void WriteObject(XmlWriter writer, WriteState state, string elementName, object value, CoSerializationEntry entry)
        {
            // The element is opened before anything can fail, and the finally block closes it, so
            // every path, including the early returns for null and ref, leaves the XML balanced.
            writer.WriteStartElement(elementName);
            try
            {
                if (value == null)
                {
                    writer.WriteAttributeString(AttrNull, "true");
                    return;
                }

                Type type = value.GetType();
                // Value types and strings get no id and are always written in full, because
                // reference identity has no meaning for them.
                if (!type.IsValueType && !(value is string))
                {
                    int id;
                    if (state.Ids.TryGetValue(value, out id))
                    {
                        writer.WriteAttributeString(AttrRef, id.ToString(CultureInfo.InvariantCulture));
                        return;
                    }
                    // Ids are handed out in the order objects are first reached: 1, 2, 3 and so
                    // on. For example, a root holding one list in two fields writes the list with
                    // id="2" in the first field and ref="2" in the second. The id is recorded
                    // before any children are written, so a cycle back to this object becomes a
                    // ref instead of recursing.
                    id = state.Ids.Count + 1;
                    state.Ids.Add(value, id);
                    writer.WriteAttributeString(AttrId, id.ToString(CultureInfo.InvariantCulture));
                }

                // The type and assembly attributes let the reader bind the runtime type, which can
                // be more derived than the declared field type.
                WriteType(writer, type);

                string text;
                // The branches are tried in order: simple values as text, then Type objects as
                // their assembly-qualified name, then arrays, and anything else through its
                // members.
                if (TryFormatSimple(value, out text))
                {
                    writer.WriteString(text);
                }
                else if (value is Type)
                {
                    writer.WriteString(((Type)value).AssemblyQualifiedName);
                }
                else if (type.IsArray)
                {
                    WriteArray(writer, state, (Array)value);
                }
                else
                {
                    WriteMembers(writer, state, value, type);
                }
            }
            catch (CoXMLFormatterSerializationException)
            {
                // An exception already wrapped by a nested object passes through unchanged, so the
                // error names the innermost element that failed.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped with the failing value, its type and the element
                // name. When no entry was passed, as for the root, one is built from the element
                // name and the value.
                throw new CoXMLFormatterSerializationException(ex, SerializationNotificationId, value, value?.GetType(), elementName,
                    entry ?? new CoSerializationEntry(elementName, value, value?.GetType()));
            }
            finally
            {
                writer.WriteEndElement();
            }
        }

        private static void WriteType(XmlWriter writer, Type type)
        {
            writer.WriteAttributeString(AttrType, type.FullName);
            writer.WriteAttributeString(AttrAssembly, type.Assembly.FullName);
        }

        private void WriteArray(XmlWriter writer, WriteState state, Array array)
        {
            if (array.Rank != 1)
            {
                throw new NotSupportedException("Only one-dimensional arrays can be serialized.");
            }
            // This attribute only informs the reader of the XML; ReadArray sizes the array from
            // the number of item children instead.
            writer.WriteAttributeString("length", array.Length.ToString(CultureInfo.InvariantCulture));
            for (int i = 0; i < array.Length; i++)
            {
                object item = array.GetValue(i);
                // Each entry carries the array's element type as the declared type, while the
                // item's own element records its actual type.
                WriteObject(writer, state, ElementItem, item, new CoSerializationEntry(ElementItem, item, array.GetType().GetElementType()));
            }
        }

        private void WriteMembers(XmlWriter writer, WriteState state, object value, Type type)
        {
            ISurrogateSelector selector = null;
            ISerializationSurrogate surrogate = SurrogateSelector?.GetSurrogate(type, Context, out selector);
            // An object with a surrogate, or one that implements ISerializable, is written as the
            // entries it adds to a SerializationInfo, one child per entry in the order they were
            // added. Its fields are not read directly.
            if (surrogate != null || value is ISerializable)
            {
                var info = new SerializationInfo(type, new FormatterConverter());
                if (surrogate != null)
                {
                    surrogate.GetObjectData(value, info, Context);
                }
                else
                {
                    ((ISerializable)value).GetObjectData(info, Context);
                }
                foreach (SerializationEntry serializationEntry in info)
                {
                    var entry = new CoSerializationEntry(serializationEntry.Name, serializationEntry.Value, serializationEntry.ObjectType);
                    WriteObject(writer, state, XmlConvert.EncodeLocalName(entry.Name), entry.Value, entry);
                }
                return;
            }

            // This check applies only to the field-by-field path; surrogate and ISerializable
            // types are handled above whatever this flag says.
            if (!type.IsSerializable)
            {
                throw new SerializationException("Type '" + type.FullName + "' is not marked as serializable.");
            }

            // OnSerializing methods run before the field values are captured, so changes they make
            // are written. OnSerialized runs only after all children have been written.
            InvokeCallbacks(value, typeof(OnSerializingAttribute));
            // Returns inherited serializable fields as well and leaves out NonSerialized ones.
            // Each member it returns is a field, which the FieldInfo cast below relies on.
            MemberInfo[] members = FormatterServices.GetSerializableMembers(type, Context);
            object[] values = FormatterServices.GetObjectData(value, members);
            for (int i = 0; i < members.Length; i++)
            {
                string name = MemberName(members[i], type);
                var entry = new CoSerializationEntry(name, values[i], ((FieldInfo)members[i]).FieldType);
                WriteObject(writer, state, XmlConvert.EncodeLocalName(name), values[i], entry);
            }
            InvokeCallbacks(value, typeof(OnSerializedAttribute));
        }

        /// <summary>
        /// For example, a field count declared on Base and written for Derived is named Base+count,
        /// while a field declared on Derived itself stays count. EncodeLocalName escapes the plus
        /// sign when the name becomes an element name.
        /// </summary>
        private static string MemberName(MemberInfo member, Type type)
        {
            // Fields of base classes carry the declaring class's name, so a private field of a base
            // class never clashes with one of the same name further down.
            return member.DeclaringType == type ? member.Name : member.DeclaringType.Name + "+" + member.Name;
        }

        /// <summary>
        /// Produces the text for value kinds that are written as element text, and returns false
        /// for anything else so the caller moves on. Each text form has to be what TryParseSimple
        /// parses back.
        /// </summary>
        private static bool TryFormatSimple(object value, out string text)
        {
            text = null;
            if (value is string)
            {
                text = (string)value;
            }
            else if (value is Enum)
            {
                // An enum is written as its underlying number, so renaming an enum member keeps
                // documents readable but renumbering one changes what they read back as.
                text = Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
            else if (value is bool)
            {
                text = XmlConvert.ToString((bool)value);
            }
            else if (value is char)
            {
                // A char is written as its UTF-16 code unit, so 'A' becomes 65; characters that
                // XML text cannot hold still round-trip.
                text = ((int)(char)value).ToString(CultureInfo.InvariantCulture);
            }
            else if (value is DateTime)
            {
                // ToBinary keeps the DateTimeKind together with the ticks, so a UTC or local time
                // reads back with the same Kind.
                text = ((DateTime)value).ToBinary().ToString(CultureInfo.InvariantCulture);
            }
            else if (value is TimeSpan)
            {
                text = ((TimeSpan)value).Ticks.ToString(CultureInfo.InvariantCulture);
            }
            else if (value is Guid)
            {
                text = value.ToString();
            }
            else if (value is float)
            {
                // The round-trip format writes enough digits for parsing to return the same float.
                text = ((float)value).ToString("R", CultureInfo.InvariantCulture);
            }
            else if (value is double)
            {
                text = ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            else if (value is IntPtr || value is UIntPtr)
            {
                text = value.ToString();
            }
            else if (value.GetType().IsPrimitive || value is decimal)
            {
                // The remaining primitives and decimal use the invariant culture, so the machine's
                // decimal separator does not change the text.
                text = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return text != null;
        }

        #endregion

        #region reading

        private class ReadState
        {
            /// <summary>
            /// Maps each element's id attribute to the object read for it, so later ref attributes
            /// resolve to the same instance.
            /// </summary>
            public readonly Dictionary<int, object> Objects = new Dictionary<int, object>();
            /// <summary>
            /// Filled by Complete and drained by Deserialize once the whole document has been read.
            /// </summary>
            public readonly List<IDeserializationCallback> DeserializationCallbacks = new List<IDeserializationCallback>();
        }

        private object ReadObject(XmlElement element, ReadState state)
        {
            // A null marker returns null before any type binding, so a null element needs no type
            // attributes.
            if (element.GetAttribute(AttrNull) == "true")
            {
                return null;
            }

            string reference = element.GetAttribute(AttrRef);
            // A ref has to name an id already registered earlier in document order. An unknown id
            // raises a deserialization exception with no inner cause.
            if (!string.IsNullOrEmpty(reference))
            {
                object referenced;
                if (!state.Objects.TryGetValue(int.Parse(reference, CultureInfo.InvariantCulture), out referenced))
                {
                    throw new CoXMLFormatterDeSerializationException(null, DeserializationNotificationId, null, null, element.Name);
                }
                return referenced;
            }

            string typeName = element.GetAttribute(AttrType);
            string assemblyName = element.GetAttribute(AttrAssembly);
            // The root is read as the type the formatter was created with.
            Type type = element == element.OwnerDocument.DocumentElement && mRootType != null ? mRootType : (Binder ?? new CustomBinder()).BindToType(assemblyName, typeName);
            // CustomBinder throws by itself when it finds no type, so this branch is reached only
            // through a replaced binder that returns null.
            if (type == null)
            {
                throw new CoXMLFormatterBinderException(null, BinderNotificationId, typeName, assemblyName);
            }

            try
            {
                int id;
                // A missing or unparsable id leaves id at 0, which Register treats as nothing to
                // record; value types and strings are written without an id.
                int.TryParse(element.GetAttribute(AttrId), NumberStyles.Integer, CultureInfo.InvariantCulture, out id);

                object simple;
                // The branch order mirrors WriteObject, so each element is read back the same way
                // it was written.
                if (TryParseSimple(type, element.InnerText, out simple))
                {
                    Register(state, id, simple);
                    return simple;
                }
                if (typeof(Type).IsAssignableFrom(type))
                {
                    // Passing true makes an unresolvable name throw, and the catch below wraps
                    // that exception.
                    Type value = Type.GetType(element.InnerText, true);
                    Register(state, id, value);
                    return value;
                }
                if (type.IsArray)
                {
                    return ReadArray(element, state, type, id);
                }
                return ReadMembers(element, state, type, id);
            }
            catch (CoException)
            {
                // CoException subclasses, including those raised by nested elements and by the
                // binder, propagate unchanged.
                throw;
            }
            catch (Exception ex)
            {
                throw new CoXMLFormatterDeSerializationException(ex, DeserializationNotificationId, null, type, element.Name);
            }
        }

        /// <summary>
        /// An id of 0 means no id was written. Registering the same id again overwrites the earlier
        /// object.
        /// </summary>
        private static void Register(ReadState state, int id, object value)
        {
            if (id > 0)
            {
                state.Objects[id] = value;
            }
        }

        private object ReadArray(XmlElement element, ReadState state, Type type, int id)
        {
            var items = ChildElements(element);
            // Sized by the number of child elements rather than the length attribute. The array is
            // registered before its items are read, so an item that refers back to it gets this
            // same instance.
            Array array = Array.CreateInstance(type.GetElementType(), items.Count);
            Register(state, id, array);
            for (int i = 0; i < items.Count; i++)
            {
                array.SetValue(ReadObject(items[i], state), i);
            }
            return array;
        }

        private object ReadMembers(XmlElement element, ReadState state, Type type, int id)
        {
            ISurrogateSelector selector = null;
            ISerializationSurrogate surrogate = SurrogateSelector?.GetSurrogate(type, Context, out selector);
            // Mirrors WriteMembers: a surrogate wins, otherwise ISerializable is used. Every child
            // is read into the SerializationInfo before the object exists, typed by the value's
            // runtime type, or object for null.
            if (surrogate != null || typeof(ISerializable).IsAssignableFrom(type))
            {
                var info = new SerializationInfo(type, new FormatterConverter());
                foreach (XmlElement child in ChildElements(element))
                {
                    object value = ReadObject(child, state);
                    info.AddValue(XmlConvert.DecodeName(child.LocalName), value, value?.GetType() ?? typeof(object));
                }

                // The object is created without running any constructor; the serialization
                // constructor is then invoked on this instance to fill it.
                object result = FormatterServices.GetUninitializedObject(type);
                InvokeCallbacks(result, typeof(OnDeserializingAttribute));
                if (surrogate != null)
                {
                    // A surrogate can return a different object, which replaces the uninitialized
                    // one; a null return keeps the original.
                    result = surrogate.SetObjectData(result, info, Context, selector) ?? result;
                }
                else
                {
                    ConstructorInfo constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                        new[] { typeof(SerializationInfo), typeof(StreamingContext) }, null);
                    if (constructor == null)
                    {
                        throw new SerializationException("Type '" + type.FullName + "' has no serialization constructor.");
                    }
                    constructor.Invoke(result, new object[] { info, Context });
                }
                // On this path the object is registered only after its constructor and Complete
                // have run.
                result = Complete(result, state);
                Register(state, id, result);
                return result;
            }

            // For plain serializable types, the object is registered before its fields are read,
            // so a child that refers back to it, as in a parent-child cycle, resolves to this
            // instance.
            object obj = FormatterServices.GetUninitializedObject(type);
            Register(state, id, obj);
            InvokeCallbacks(obj, typeof(OnDeserializingAttribute));

            // The root element is named after the type it was written for, which may be a base of
            // the type read; its fields are named as Serialize named them for that type.
            Type written = type;
            // Runs only for the root element. It walks up the base chain from the read type until
            // it finds a class whose encoded name equals the element name.
            while (element == element.OwnerDocument.DocumentElement && written.BaseType != null && XmlConvert.EncodeLocalName(written.Name) != element.LocalName)
            {
                written = written.BaseType;
            }
            // If the walk reaches a class with no base type, that is object, no name matched, and
            // the read type itself is used.
            written = written.BaseType != null ? written : type;

            MemberInfo[] members = FormatterServices.GetSerializableMembers(type, Context);
            var byName = new Dictionary<string, int>();
            for (int i = 0; i < members.Length; i++)
            {
                // Keys are built with the same MemberName rule used when writing, relative to
                // written, so an element named Base+count maps back to that inherited field.
                byName[MemberName(members[i], written)] = i;
            }

            var values = new object[members.Length];
            // Tracks which fields had an element, so only those are set. Fields absent from the
            // document keep the zero values left by GetUninitializedObject.
            var present = new bool[members.Length];
            foreach (XmlElement child in ChildElements(element))
            {
                int index;
                // A field that the type no longer has is skipped, and one it gained keeps its
                // default, so documents written by another version still load.
                if (byName.TryGetValue(XmlConvert.DecodeName(child.LocalName), out index))
                {
                    values[index] = ReadObject(child, state);
                    present[index] = true;
                }
            }

            var setMembers = new List<MemberInfo>();
            var setValues = new List<object>();
            for (int i = 0; i < members.Length; i++)
            {
                if (present[i])
                {
                    setMembers.Add(members[i]);
                    setValues.Add(values[i]);
                }
            }
            FormatterServices.PopulateObjectMembers(obj, setMembers.ToArray(), setValues.ToArray());

            // Complete can swap in an IObjectReference's real object; that object is registered
            // under the same id, so refs read after this point resolve to it.
            object completed = Complete(obj, state);
            Register(state, id, completed);
            return completed;
        }

        /// <summary>
        /// Runs OnDeserialized methods, queues the object if it implements
        /// IDeserializationCallback, and, if it implements IObjectReference, returns the object
        /// that GetRealObject gives instead.
        /// </summary>
        private object Complete(object obj, ReadState state)
        {
            InvokeCallbacks(obj, typeof(OnDeserializedAttribute));
            var callback = obj as IDeserializationCallback;
            if (callback != null)
            {
                state.DeserializationCallbacks.Add(callback);
            }
            var reference = obj as IObjectReference;
            return reference != null ? reference.GetRealObject(Context) : obj;
        }

        /// <summary>
        /// Keeps only element children, so indentation whitespace, text and comments never count as
        /// array items or fields.
        /// </summary>
        private static List<XmlElement> ChildElements(XmlElement element)
        {
            var children = new List<XmlElement>();
            foreach (XmlNode node in element.ChildNodes)
            {
                var child = node as XmlElement;
                if (child != null)
                {
                    children.Add(child);
                }
            }
            return children;
        }

        /// <summary>
        /// The inverse of TryFormatSimple. It returns false for types that are not simple;
        /// malformed text throws, and ReadObject wraps that exception.
        /// </summary>
        private static bool TryParseSimple(Type type, string text, out object value)
        {
            value = null;
            if (type == typeof(string))
            {
                value = text;
            }
            else if (type.IsEnum)
            {
                value = Enum.ToObject(type, long.Parse(text, CultureInfo.InvariantCulture));
            }
            else if (type == typeof(bool))
            {
                value = XmlConvert.ToBoolean(text);
            }
            else if (type == typeof(char))
            {
                value = (char)int.Parse(text, CultureInfo.InvariantCulture);
            }
            else if (type == typeof(DateTime))
            {
                value = DateTime.FromBinary(long.Parse(text, CultureInfo.InvariantCulture));
            }
            else if (type == typeof(TimeSpan))
            {
                value = new TimeSpan(long.Parse(text, CultureInfo.InvariantCulture));
            }
            else if (type == typeof(Guid))
            {
                value = new Guid(text);
            }
            else if (type == typeof(IntPtr))
            {
                value = new IntPtr(long.Parse(text, CultureInfo.InvariantCulture));
            }
            else if (type == typeof(UIntPtr))
            {
                value = new UIntPtr(ulong.Parse(text, CultureInfo.InvariantCulture));
            }
            else if (type.IsPrimitive || type == typeof(decimal))
            {
                value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            return value != null;
        }

        #endregion

        /// <summary>
        /// Calls each instance method in the object's class chain that carries the attribute,
        /// passing the formatter's Context as the only argument.
        /// </summary>
        private void InvokeCallbacks(object obj, Type attributeType)
        {
            // Base classes first, as the runtime's formatters call them.
            var hierarchy = new List<Type>();
            // Inserting at index 0 reverses the upward walk, so for C deriving from B deriving
            // from A the list becomes A, B, C.
            for (Type t = obj.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                hierarchy.Insert(0, t);
            }
            foreach (Type t in hierarchy)
            {
                // DeclaredOnly finds each method once, on the class that declares it, rather than
                // again on every derived class.
                foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.IsDefined(attributeType, false))
                    {
                        method.Invoke(obj, new object[] { Context });
                    }
                }
            }
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                // RuntimeHelpers.GetHashCode ignores any GetHashCode override, which keeps hashing
                // consistent with the reference equality above.
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }

        /// <summary>
        /// One value written for an object: the name of its element, the value and the declared type.
        /// </summary>
        public class CoSerializationEntry
        {
            public CoSerializationEntry(string iName, object iValue, Type iObjectType)
            {
                Name = iName;
                Value = iValue;
                ObjectType = iObjectType;
            }

            public string Name { get; }

            public object Value { get; }

            public Type ObjectType { get; }
        }

        /// <summary>
        /// Finds a type among the assemblies loaded in the application domain by the assembly's
        /// simple name, so documents written by another version of an assembly still load; types
        /// of assemblies that are not loaded are resolved by their full name.
        /// </summary>
        public class CustomBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = null;
                try
                {
                    string simpleName = (assemblyName ?? string.Empty).Split(',')[0].Trim();
                    // The first loaded assembly with that simple name that contains the type wins.
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (assembly.GetName().Name == simpleName)
                        {
                            type = assembly.GetType(typeName, false);
                            if (type != null)
                            {
                                break;
                            }
                        }
                    }
                    if (type == null)
                    {
                        // Falls back to ordinary resolution by the full assembly name, which can
                        // load an assembly that is not loaded yet.
                        type = Type.GetType(typeName + ", " + assemblyName, false);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions thrown while resolving the type are wrapped with the type and
                    // assembly names so the caller can report them.
                    throw new CoXMLFormatterBinderException(ex, BinderNotificationId, typeName, assemblyName);
                }
                if (type == null)
                {
                    throw new CoXMLFormatterBinderException(null, BinderNotificationId, typeName, assemblyName);
                }
                return type;
            }
        }
    }
}
