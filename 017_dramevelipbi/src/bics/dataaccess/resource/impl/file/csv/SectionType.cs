/*
 * Defines the nine section kinds of the CSV import format as a Java-style enum, each with a parent
 * section and a display name. METADATA and DATA sit under NONE, the six metadata sub-sections sit
 * under METADATA, and NONE has no parent. A section's begin and end markers are built from its
 * display name and checked against a CSVFileImporter through exists. values and valueOf follow the
 * usual enum contract by constant name, and the nested __Enum repeats the constants in the same
 * order.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv
{
    public sealed class SectionType
    : java.lang.Enum
    {
        internal static SectionType none;

        internal static SectionType metadata;

        internal static SectionType properties;

        internal static SectionType role;

        internal static SectionType hierarchies;

        internal static SectionType format;

        internal static SectionType levels;

        internal static SectionType nodeTypes;

        internal static SectionType data;

        private static SectionType[] _VALUES;

        /// <summary>
        /// Null only for NONE.
        /// </summary>
        private SectionType parentSection = null;

        /// <summary>
        /// Display name used in the markers, which can differ from the constant name: NODE_TYPES
        /// shows as "NODE TYPES" and ROLE as "ROLESUPPORT". getName returns this value, not the
        /// constant name.
        /// </summary>
        private string name = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 164, 106, 103, 104 })]
        private SectionType(string name, int ordinal, SectionType parentSection, string displayName)
        : base(name, ordinal)
        {
            this.parentSection = parentSection;
            this.name = displayName;
            global::System.GC.KeepAlive(this);
        }

        public static SectionType NONE
        {
            [HideFromJava]
            get
            {
                return none;
            }
        }

        public static SectionType METADATA
        {
            [HideFromJava]
            get
            {
                return metadata;
            }
        }

        public static SectionType PROPERTIES
        {
            [HideFromJava]
            get
            {
                return properties;
            }
        }

        public static SectionType ROLE
        {
            [HideFromJava]
            get
            {
                return role;
            }
        }

        public static SectionType HIERARCHIES
        {
            [HideFromJava]
            get
            {
                return hierarchies;
            }
        }

        public static SectionType FORMAT
        {
            [HideFromJava]
            get
            {
                return format;
            }
        }

        public static SectionType LEVELS
        {
            [HideFromJava]
            get
            {
                return levels;
            }
        }

        public static SectionType NODE_TYPES
        {
            [HideFromJava]
            get
            {
                return nodeTypes;
            }
        }

        public static SectionType DATA
        {
            [HideFromJava]
            get
            {
                return data;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 0, 112, 108, 109, 108 })]
        private static string concatenateStartString(SectionType sectionType)
        {
            // Takes a builder from BiStringBuilderFactory and gets the text back through
            // resolveAndRelease; FORMAT, for example, yields "<<BEGIN OF FORMAT SETTINGS>>".
            dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(CSVRelationalProvider).TypeHandle));
            biStringBuilder.append("<<BEGIN OF ");
            biStringBuilder.append(sectionType.name);
            biStringBuilder.append(">>");
            return biStringBuilder.resolveAndRelease();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 8, 112, 108, 109, 108 })]
        private static string concatenateEndString(SectionType sectionType)
        {
            dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(CSVRelationalProvider).TypeHandle));
            // Same pattern as the start marker, so LEVELS yields "<<END OF LEVELS>>".
            biStringBuilder.append("<<END OF ");
            biStringBuilder.append(sectionType.name);
            biStringBuilder.append(">>");
            return biStringBuilder.resolveAndRelease();
        }

        [LineNumberTable(new byte[] { 159, 150, 118, 122, 122, 122, 122, 122, 122, 122, 250, 55})]
        static SectionType()
        {
            // Order matters: each parent is assigned before the constants that name it. The NONE
            // and METADATA properties read the static fields, which would still be null if read
            // earlier.
            none = new SectionType("NONE", 0, null, "");
            metadata = new SectionType("METADATA", 1, NONE, "METADATA");
            properties = new SectionType("PROPERTIES", 2, METADATA, "PROPERTIES");
            role = new SectionType("ROLE", 3, METADATA, "ROLESUPPORT");
            hierarchies = new SectionType("HIERARCHIES", 4, METADATA, "HIERARCHIES");
            format = new SectionType("FORMAT", 5, METADATA, "FORMAT SETTINGS");
            levels = new SectionType("LEVELS", 6, METADATA, "LEVELS");
            nodeTypes = new SectionType("NODE_TYPES", 7, METADATA, "NODE TYPES");
            data = new SectionType("DATA", 8, NONE, "");
            // Array order matches ordinals 0 to 8 and backs values().
            _VALUES = new SectionType[] { NONE, METADATA, PROPERTIES, ROLE, HIERARCHIES, FORMAT, LEVELS, NODE_TYPES, DATA };
        }
        public SectionType getParentSection()
        {
            return parentSection;
        }

        public string getName()
        {
            return name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 178, 113, 130})]
        public bool isSectionStart(CSVFileImporter importer)
        {
            // True when the importer reports that this section's begin marker exists; the marker
            // string is rebuilt on every call.
            if (importer.exists(concatenateStartString(this)))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 185, 113, 130})]
        public bool isSectionEnd(CSVFileImporter importer)
        {
            if (importer.exists(concatenateEndString(this)))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
        public static SectionType[] values()
        {
            // Returns a copy, so a caller changing the array cannot alter the shared constant
            // list.
            return (SectionType[])_VALUES.Clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
        public static SectionType valueOf(string s)
        {
            // Looks up by constant name such as "NODE_TYPES", not by display name; an unknown name
            // makes Java's Enum.valueOf throw IllegalArgumentException.
            return (SectionType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(SectionType).TypeHandle), s);
        }

        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            NONE,
            METADATA,
            PROPERTIES,
            ROLE,
            HIERARCHIES,
            FORMAT,
            LEVELS,
            NODE_TYPES,
            DATA
        }
    }
}
