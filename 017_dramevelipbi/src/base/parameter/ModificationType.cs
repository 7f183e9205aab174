/*
 * Defines a closed set of modification kinds as shared instances, each keyed by a lowercase
 * string. The static constructor creates the lookup map and then four instances, and the private
 * constructor registers each one in that map under its string. convert and exists look strings up
 * in the map, and ToString returns the same string, so convert(x.ToString()) yields x itself.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.util;
using IKVM.Attributes;
using ikvm.runtime;
using Attribute = System.Attribute;

namespace dramevel.ip.bi.@base.parameter
{
    public class ModificationType : Object
    {
        internal static ModificationType merge;
        internal static ModificationType deleteIfValueNotEqual;
        internal static ModificationType deleteIfCommandTypeNotEqual;
        internal static ModificationType delete;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(
            new byte[]
                {
                    (byte)32, (byte)107, (byte)191, (byte)10, (byte)113
                })]
        public static ModificationType convert(string type)
        {
            // Unknown strings raise BIBaseRuntimeException with message key ModificationType_0001
            // and the given string as its argument. This includes null, since the map holds no
            // null key. Matching is exact and case-sensitive, so "Merge" fails while "merge"
            // succeeds.
            if (!exists(type))
                throw new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(ModificationType).TypeHandle),
                                                 "ModificationType_0001", new object[] {type});
            ModificationType modificationType = (ModificationType)types.get(type);
            return modificationType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {19, 104, 135, 109})]
        private ModificationType(string type)
        {
            this.type = type;
            // The constructor registers the instance, so the map must exist before any instance is
            // built. Each registered string is distinct, so no entry overwrites another.
            types.put((object)type, (object)this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {47, 140})]
        public static bool exists(string type)
        {
            int known = types.containsKey((object)type) ? 1 : 0;
            return known != 0;
        }

        [LineNumberTable(
            new byte[]
                {
                    159, 166, (byte)241, (byte)73, (byte)239, (byte)72, (byte)239, (byte)73, (byte)239, (byte)73
                })]
        static ModificationType()
        {
            // The map is assigned first because each of the following constructor calls puts
            // itself into it. The capacity comes from CollectionUtils for 10 entries, of which
            // four are used.
            ModificationType.types = (Map)new HashMap((int)CollectionUtils.calculateHashMapSize(10));
            ModificationType.merge = new ModificationType("merge");
            ModificationType.delete = new ModificationType("delete");
            ModificationType.deleteIfValueNotEqual = new ModificationType("delete_if_value_not_equal");
            ModificationType.deleteIfCommandTypeNotEqual = new ModificationType("delete_if_command_type_not_equal");
        }

        private static Map types;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string type;

        /// <summary>
        /// The uppercase properties expose the same four instances held in the lowercase fields. No
        /// other instances can be created, so comparing by identity is enough.
        /// </summary>
        public static ModificationType MERGE
        {
            [HideFromJava]
            get { return ModificationType.merge; }
        }

        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return type;
        }

        public static ModificationType DELETE_IF_VALUE_NOT_EQUAL
        {
            [HideFromJava]
            get { return ModificationType.deleteIfValueNotEqual; }
        }

        public static ModificationType DELETE_IF_COMMAND_TYPE_NOT_EQUAL
        {
            [HideFromJava]
            get { return ModificationType.deleteIfCommandTypeNotEqual; }
        }

        public static ModificationType DELETE
        {
            [HideFromJava]
            get { return ModificationType.delete; }
        }
    }
}
