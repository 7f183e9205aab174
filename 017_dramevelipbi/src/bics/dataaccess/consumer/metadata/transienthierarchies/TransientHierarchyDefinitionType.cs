/*
 * Keeps a closed set of five named hierarchy definition types, each created once by the static
 * constructor and registered under its name in a shared sorted map, so get can turn a name back
 * into its instance. The constructor passes the name to the Constant base and then adds itself to
 * the map. The map is filled from inside the static constructor, so the instance constructor
 * creates the map on first use instead of relying on a field initializer.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
    using IKVM.Attributes;
    using System.Runtime.CompilerServices;
    using java.lang;
    using java.util;
    using dramevel.ip.bi.@base.constants;

    public sealed class TransientHierarchyDefinitionType : Constant
    {
        internal static TransientHierarchyDefinitionType regular;
        internal static TransientHierarchyDefinitionType selection;
        internal static TransientHierarchyDefinitionType multi;
        internal static TransientHierarchyDefinitionType levelGroup;
        internal static TransientHierarchyDefinitionType conditional;

        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/TransientHierarchyDefinitionType;>;")]
        private static Map instances;

        public static TransientHierarchyDefinitionType REGULAR
        {
            [ HideFromJava] get { return regular;}
        }

        public static TransientHierarchyDefinitionType SELECTION
        {
            [ HideFromJava] get { return selection;}
        }

        public static TransientHierarchyDefinitionType MULTI
        {
            [ HideFromJava] get { return multi;}
        }

        public static TransientHierarchyDefinitionType LEVEL_GROUP
        {
            [ HideFromJava] get { return levelGroup;}
        }

        public static TransientHierarchyDefinitionType CONDITIONAL
        {
            [ HideFromJava] get { return conditional;}
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(63)]
        public static TransientHierarchyDefinitionType get(string name)
        {
            // Returns null for a name that was never registered, and a null name makes the TreeMap
            // throw NullPointerException.
            return (TransientHierarchyDefinitionType)instances.get(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 191, 105, 106, 159, 3, 109})]
        protected internal TransientHierarchyDefinitionType(string constant)
            : base(constant)
        {
            // The first instance constructed finds the map null and creates it, and later
            // instances reuse the same map.
            if (instances == null)
            {
                object created = new TreeMap();
                Map map = (object) (created) is Map ? (Map) created : null;
                if (map == null)
                {
                    throw new IncompatibleClassChangeError("java.util.Map");
                }
                instances = map;
            }
            // A second instance with the same name would replace the first one in the map, so get
            // would return the newer one.
            instances.put(constant, this);
        }

        [LineNumberTable(new byte[] { 159, 160, 239, 69, 239, 69, 239, 69, 239, 69, 143 })]
        static TransientHierarchyDefinitionType()
        {
            levelGroup = new TransientHierarchyDefinitionType("LEVEL_GROUP");
            selection = new TransientHierarchyDefinitionType("SELECTION");
            conditional = new TransientHierarchyDefinitionType("CONDITIONAL");
            multi = new TransientHierarchyDefinitionType("MULTI");
            regular = new TransientHierarchyDefinitionType("REGULAR");
        }
    }
}
