/*
 * Defines a fixed text-node type for a hierarchy: its name, text and alternative name are
 * constants, and its member value type is always STRING, whatever the wrapped info object reports.
 * Member lookup, equality, capabilities and the lazy null, empty and presentation members all come
 * unchanged from the base node type.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy
{
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
    internal sealed class INAQvTextNodeType : dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType
    {
        // Runs the static initializer of this class.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void eto()
        {
        }

        /// <summary>
        /// Empty. Calling it makes the runtime run this type's static constructor, which in turn
        /// starts the base type's static setup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void ensureClassInitialized()
        {
        }

        /// <summary>
        /// Passes both arguments straight to the base, so the base constructor's requirement that
        /// the info object is a characteristic still applies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 152, 104
        })]
        internal INAQvTextNodeType(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy, dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject infoObject) : base(hierarchy, infoObject)
        {
        }

        /// <summary>
        /// Fixed name that replaces the name taken from the characteristic; getBaseInfoObjectName
        /// is not overridden and still returns the wrapped characteristic's name.
        /// </summary>
        public override string getName()
        {
            return "0HIER_NODE";
        }

        public override string getText()
        {
            return "Hierarchy Node";
        }

        public override bool hasAlternativeName()
        {
            return true;
        }

        public override string getAlternativeName()
        {
            return "Text Node";
        }

        /// <summary>
        /// Always STRING, so the base getEmptyMember always takes its string branch for this type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(35)]
        public override dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
        {
            return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
        }

        /// <summary>
        /// Calling the base type's empty etm method makes the runtime run the base static
        /// constructor before this one completes.
        /// </summary>
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static INAQvTextNodeType()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType.etm();
        }
    }
}
