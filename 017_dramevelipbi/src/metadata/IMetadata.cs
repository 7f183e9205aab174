/*
 * Collects string keys for a command type and for references to target data areas, data providers,
 * items, a dialog and a variable container. The data area, data provider and item references each
 * also have a list form. The file further holds an internal parameter prefix, a dialog display
 * mode and a layered-window switch. The nested __Fields class repeats every key with the same
 * value.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.metadata
{
    public interface IMetadata
    {
        /// <summary>
        /// COMMAND_TYPE is the only value here that begins with INTERNAL_PARAMETER_PREFIX, "BI_";
        /// all the other values lack it.
        /// </summary>
        public const string COMMAND_TYPE = "BI_COMMAND_TYPE";

        public const string TARGET_DATA_AREA_REF = "TARGET_DATA_AREA_REF";

        /// <summary>
        /// Each list key is its single key plus "_LIST"; for example, TARGET_ITEM_REF becomes
        /// TARGET_ITEM_REF_LIST. The dialog and variable container keys have no list form.
        /// </summary>
        public const string TARGET_DATA_AREA_REF_LIST = "TARGET_DATA_AREA_REF_LIST";

        public const string TARGET_DATA_PROVIDER_REF = "TARGET_DATA_PROVIDER_REF";

        public const string TARGET_DATA_PROVIDER_REF_LIST = "TARGET_DATA_PROVIDER_REF_LIST";

        public const string TARGET_ITEM_REF = "TARGET_ITEM_REF";

        public const string TARGET_ITEM_REF_LIST = "TARGET_ITEM_REF_LIST";

        public const string TARGET_DIALOG_REF = "TARGET_DIALOG_REF";

        public const string TARGET_VARIABLE_CONTAINER_REF = "TARGET_VARIABLE_CONTAINER_REF";

        public const string INTERNAL_PARAMETER_PREFIX = "BI_";

        /// <summary>
        /// The value "WINDOW_MODE" differs from the constant name DIALOG_DISPLAY_MODE, so a search
        /// by value has to look for WINDOW_MODE.
        /// </summary>
        public const string DIALOG_DISPLAY_MODE = "WINDOW_MODE";

        public const string USE_LAYERED_WINDOWS = "USE_LAYERED_WINDOWS";

        [HideFromJava]
        sealed class __Fields
        {
            /// <summary>
            /// These are const copies. C# copies const values into compiled callers, so any change
            /// has to be made in both places and callers rebuilt.
            /// </summary>
            public const string COMMAND_TYPE = "BI_COMMAND_TYPE";

            public const string TARGET_DATA_AREA_REF = "TARGET_DATA_AREA_REF";

            public const string TARGET_DATA_AREA_REF_LIST = "TARGET_DATA_AREA_REF_LIST";

            public const string TARGET_DATA_PROVIDER_REF = "TARGET_DATA_PROVIDER_REF";

            public const string TARGET_DATA_PROVIDER_REF_LIST = "TARGET_DATA_PROVIDER_REF_LIST";

            public const string TARGET_ITEM_REF = "TARGET_ITEM_REF";

            public const string TARGET_ITEM_REF_LIST = "TARGET_ITEM_REF_LIST";

            public const string TARGET_DIALOG_REF = "TARGET_DIALOG_REF";

            public const string TARGET_VARIABLE_CONTAINER_REF = "TARGET_VARIABLE_CONTAINER_REF";

            public const string INTERNAL_PARAMETER_PREFIX = "BI_";

            public const string DIALOG_DISPLAY_MODE = "WINDOW_MODE";

            public const string USE_LAYERED_WINDOWS = "USE_LAYERED_WINDOWS";

            private __Fields()
            {
            }
        }
    }
}
