/*
 * Declares a transient hierarchy that is at the same time a metadata hierarchy, an object and a
 * state serializer. Callers create its definition from a TransientHierarchyDefinitionType and read
 * the definition back later. Most of the interface is string constants. One group names a
 * hierarchy, its definition, its source hierarchy and its condition. A multi-hierarchy group names
 * a root, an operator and operands. A regular-hierarchy group names nodes and their fields. The
 * nested __Fields class repeats every constant with the same value.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
    public interface ITransientHierarchy : IMdHierarchy, IObject, IStateSerializer
    {
        /// <summary>
        /// Each value here equals its constant name without the DOM_ prefix; for example,
        /// DOM_TRANSIENT_HIERARCHY_DEFINITION holds "TRANSIENT_HIERARCHY_DEFINITION".
        /// </summary>
        public const string DOM_TRANSIENT_HIERARCHY = "TRANSIENT_HIERARCHY";

        public const string DOM_TRANSIENT_HIERARCHIES = "TRANSIENT_HIERARCHIES";

        public const string DOM_TRANSIENT_HIERARCHY_DEFINITION = "TRANSIENT_HIERARCHY_DEFINITION";

        public const string DOM_SOURCE_HIERARCHY_NAME = "SOURCE_HIERARCHY_NAME";

        /// <summary>
        /// The condition keys cover a key figure, an operator, a single value, a low and a high
        /// value, a level and an only-leaves switch. Each value begins with
        /// "TRANSIENT_HIERARCHY_CONDITION".
        /// </summary>
        public const string DOM_TRANSIENT_HIERARCHY_CONDITION = "TRANSIENT_HIERARCHY_CONDITION";

        public const string DOM_TRANSIENT_HIERARCHY_CONDITION_KEYFIGURE = "TRANSIENT_HIERARCHY_CONDITION_KEYFIGURE";

        public const string DOM_TRANSIENT_HIERARCHY_CONDITION_OPERATOR = "TRANSIENT_HIERARCHY_CONDITION_OPERATOR";

        public const string DOM_TRANSIENT_HIERARCHY_CONDITION_VALUE = "TRANSIENT_HIERARCHY_CONDITION_VALUE";

        public const string DOM_TRANSIENT_HIERARCHY_CONDITION_LOW_VALUE = "TRANSIENT_HIERARCHY_CONDITION_LOW_VALUE";

        public const string DOM_TRANSIENT_HIERARCHY_CONDITION_HIGH_VALUE = "TRANSIENT_HIERARCHY_CONDITION_HIGH_VALUE";

        public const string DOM_TRANSIENT_HIERARCHY_CONDITION_LEVEL = "TRANSIENT_HIERARCHY_CONDITION_LEVEL";

        public const string DOM_TRANSIENT_HIERARCHY_CONDITION_ONLY_LEAVES = "TRANSIENT_HIERARCHY_CONDITION_ONLY_LEAVES";

        /// <summary>
        /// Both the operator key and the operand key carry the MULTI_ prefix in their values, which
        /// keeps them apart from the single-hierarchy keys.
        /// </summary>
        public const string DOM_MULTI_TRANSIENT_HIERARCHY_ROOT = "MULTI_TRANSIENT_HIERARCHY_ROOT";

        public const string DOM_MULTI_TRANSIENT_HIERARCHY_OPERATOR = "MULTI_TRANSIENT_HIERARCHY_OPERATOR";

        public const string DOM_MULTI_TRANSIENT_HIERARCHY_OPERAND = "MULTI_TRANSIENT_HIERARCHY_OPERAND";

        public const string DOM_TRANSIENT_HIERARCHY_OPRAND = "TRANSIENT_HIERARCHY_OPRAND";

        /// <summary>
        /// These values drop the whole DOM_REGULAR_TRANSIENT_HIERARCHY_ prefix, unlike the keys
        /// above. For example, DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_TEXT holds only "NODE_TEXT". A
        /// search by stored value therefore needs the short form.
        /// </summary>
        public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NO_REST_NODES = "NO_REST_NODES";

        public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODES = "NODES";

        public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE = "NODE";

        public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_POSITION = "NODE_POSITION";

        public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_TEXT = "NODE_TEXT";

        public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_LEVEL = "NODE_LEVEL";

        public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_TYPE_ID = "NODE_TYPE_ID";

        public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_PARENT = "NODE_PARENT";

        /// <summary>
        /// The value is used exactly as written, including its two leading slashes.
        /// </summary>
        public const string TRANSIENT_HIERARCHY_ADHOC_SUFFIX = "//99991231";

        /// <summary>
        /// The definition type argument decides which kind of definition is created.
        /// </summary>
        ITransientHierarchyDefinition createTransientHierarchyDefinition(TransientHierarchyDefinitionType thdt);

        ITransientHierarchyDefinition getTransientHierarchyDefinition();

        /// <summary>
        /// The new modifier hides a setText inherited from one of the base interfaces.
        /// </summary>
        new void setText(string s);

        [HideFromJava]
        sealed class __Fields
        {
            /// <summary>
            /// These are const copies of the interface's values. C# copies const values into each
            /// compiled caller, so after one of them changes, callers keep the old string until
            /// they are rebuilt, and both copies have to be edited together.
            /// </summary>
            public const string DOM_TRANSIENT_HIERARCHY = "TRANSIENT_HIERARCHY";

            public const string DOM_TRANSIENT_HIERARCHIES = "TRANSIENT_HIERARCHIES";

            public const string DOM_TRANSIENT_HIERARCHY_DEFINITION = "TRANSIENT_HIERARCHY_DEFINITION";

            public const string DOM_SOURCE_HIERARCHY_NAME = "SOURCE_HIERARCHY_NAME";

            public const string DOM_TRANSIENT_HIERARCHY_CONDITION = "TRANSIENT_HIERARCHY_CONDITION";

            public const string DOM_TRANSIENT_HIERARCHY_CONDITION_KEYFIGURE = "TRANSIENT_HIERARCHY_CONDITION_KEYFIGURE";

            public const string DOM_TRANSIENT_HIERARCHY_CONDITION_OPERATOR = "TRANSIENT_HIERARCHY_CONDITION_OPERATOR";

            public const string DOM_TRANSIENT_HIERARCHY_CONDITION_VALUE = "TRANSIENT_HIERARCHY_CONDITION_VALUE";

            public const string DOM_TRANSIENT_HIERARCHY_CONDITION_LOW_VALUE = "TRANSIENT_HIERARCHY_CONDITION_LOW_VALUE";

            public const string DOM_TRANSIENT_HIERARCHY_CONDITION_HIGH_VALUE = "TRANSIENT_HIERARCHY_CONDITION_HIGH_VALUE";

            public const string DOM_TRANSIENT_HIERARCHY_CONDITION_LEVEL = "TRANSIENT_HIERARCHY_CONDITION_LEVEL";

            public const string DOM_TRANSIENT_HIERARCHY_CONDITION_ONLY_LEAVES = "TRANSIENT_HIERARCHY_CONDITION_ONLY_LEAVES";

            public const string DOM_MULTI_TRANSIENT_HIERARCHY_ROOT = "MULTI_TRANSIENT_HIERARCHY_ROOT";

            public const string DOM_MULTI_TRANSIENT_HIERARCHY_OPERATOR = "MULTI_TRANSIENT_HIERARCHY_OPERATOR";

            public const string DOM_MULTI_TRANSIENT_HIERARCHY_OPERAND = "MULTI_TRANSIENT_HIERARCHY_OPERAND";

            public const string DOM_TRANSIENT_HIERARCHY_OPRAND = "TRANSIENT_HIERARCHY_OPRAND";

            public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NO_REST_NODES = "NO_REST_NODES";

            public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODES = "NODES";

            public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE = "NODE";

            public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_POSITION = "NODE_POSITION";

            public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_TEXT = "NODE_TEXT";

            public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_LEVEL = "NODE_LEVEL";

            public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_TYPE_ID = "NODE_TYPE_ID";

            public const string DOM_REGULAR_TRANSIENT_HIERARCHY_NODE_PARENT = "NODE_PARENT";

            public const string TRANSIENT_HIERARCHY_ADHOC_SUFFIX = "//99991231";

            private __Fields()
            {
            }
        }
    }
}
