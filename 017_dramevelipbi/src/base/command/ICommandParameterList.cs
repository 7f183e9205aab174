/*
 * Declares a parameter list that carries a command, adding getCommandType on top of IParameterList
 * and a set of well-known parameter names. The names are plain strings, usable with the inherited
 * name-based get and set methods. The TARGET_ names for data areas, data providers and items each
 * come in a single-reference form and a _LIST form.
 */
namespace dramevel.ip.bi.@base.command
{
    public interface ICommandParameterList : dramevel.ip.bi.@base.parameter.IParameterList
    {
        public const string COMMAND_INTERPRETER = "COMMAND_INTERPRETER";
        /// <summary>
        /// Unlike the other names here, this value differs from its constant name by a BI_ prefix,
        /// the same prefix used by COMMAND and COMMAND_TYPE in IParameterList.
        /// </summary>
        public const string UNRESOLVED_COMMAND_TYPE = "BI_UNRESOLVED_COMMAND_TYPE";
        public const string TARGET_DATA_AREA_REF = "TARGET_DATA_AREA_REF";
        public const string TARGET_DATA_AREA_REF_LIST = "TARGET_DATA_AREA_REF_LIST";
        public const string TARGET_DATA_PROVIDER_REF = "TARGET_DATA_PROVIDER_REF";
        public const string TARGET_DATA_PROVIDER_REF_LIST = "TARGET_DATA_PROVIDER_REF_LIST";
        public const string TARGET_ITEM_REF = "TARGET_ITEM_REF";
        public const string TARGET_ITEM_REF_LIST = "TARGET_ITEM_REF_LIST";
        /// <summary>
        /// Dialog and variable container targets have only a single-reference form, with no _LIST
        /// variant.
        /// </summary>
        public const string TARGET_DIALOG_REF = "TARGET_DIALOG_REF";
        public const string TARGET_VARIABLE_CONTAINER_REF = "TARGET_VARIABLE_CONTAINER_REF";
        string getCommandType();

        /// <summary>
        /// Repeats each constant with the same value. C# const values are copied into the code that
        /// uses them, so a change made in one place and not the other lets the two drift apart.
        /// </summary>
        public sealed class __Fields
        {
            public const string COMMAND_INTERPRETER = "COMMAND_INTERPRETER";
            public const string UNRESOLVED_COMMAND_TYPE = "BI_UNRESOLVED_COMMAND_TYPE";
            public const string TARGET_DATA_AREA_REF = "TARGET_DATA_AREA_REF";
            public const string TARGET_DATA_AREA_REF_LIST = "TARGET_DATA_AREA_REF_LIST";
            public const string TARGET_DATA_PROVIDER_REF = "TARGET_DATA_PROVIDER_REF";
            public const string TARGET_DATA_PROVIDER_REF_LIST = "TARGET_DATA_PROVIDER_REF_LIST";
            public const string TARGET_ITEM_REF = "TARGET_ITEM_REF";
            public const string TARGET_ITEM_REF_LIST = "TARGET_ITEM_REF_LIST";
            public const string TARGET_DIALOG_REF = "TARGET_DIALOG_REF";
            public const string TARGET_VARIABLE_CONTAINER_REF = "TARGET_VARIABLE_CONTAINER_REF";
            private __Fields() { }
        }
    }
}
