/*
 * Holds one shared conventions object named "HierarchyNavigations", created when the class is
 * initialized. It also defines the string keys named for hierarchy drill entries, such as the
 * dimension name, drill member, drill state, expanded flag and drill level.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
using java;
using java.lang;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention {
    public class InaConventionsHierarchyNavigations : AbstractInaConventions {
        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
        private static InaConventionsHierarchyNavigations INSTANCE;
        public const string DIMENSION_NAME = "DimensionName";
        public const string FIELD_NAME = "FieldName";
        public const string MEMBER = "Member";
        public const string DRILL_MEMBER = "DrillMember";
        public const string DRILL_STATE = "DrillState";
        public const string DRILL_CONTEXT_MEMBERS = "DrillContextMembers";
        public const string EXPANDED = "Expanded";
        public const string DRILL_LEVEL = "DrillLevel";

        /// <summary>
        /// Returns the instance built by the static constructor, so every call returns the same
        /// object.
        /// </summary>
        public static InaConventionsHierarchyNavigations getInstance() {
            return INSTANCE;
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            159, 166, 103
        })]
        protected internal InaConventionsHierarchyNavigations(string name) : base(name) {
        }

        [LineNumberTable(new byte[] {
            159, 147, 239, 80
        })]
        static InaConventionsHierarchyNavigations() {
            // Created once, when the class is initialized. The name is passed up to the
            // AbstractInaConventions constructor.
            INSTANCE = new InaConventionsHierarchyNavigations("HierarchyNavigations");
        }
    }
}
