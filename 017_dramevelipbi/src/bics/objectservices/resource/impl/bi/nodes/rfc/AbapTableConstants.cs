/*
 * Holds the string keys for fields, parameters and tables that the node and RFC code looks up by
 * name, so callers use these constants instead of literals. Only the string values reach the data.
 * Renaming a constant changes nothing outside the code, but changing a value changes which key is
 * sent or matched. These are C# const fields, so their values are copied into the calling code at
 * compile time. Any code that depends on them must be recompiled after a value changes.
 */
using ikvm.@internal;
using IKVM.Attributes;
using ikvm.runtime;
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc{public class AbapTableConstants{public const string OBJ_KEY="OBJ_KEY";
public const string OBJ_TEXT="OBJ_TEXT";
public const string OBJ_TYPE="OBJ_TYPE";
public const string OBJ_VIEW="OBJ_VIEW";
public const string OBJ_TECHNAME="OBJ_TECHNAME";
/// <summary>
/// Several values differ from their constant names, as here and in IS_FOLDER and PROP_RAW_VALUE.
/// Code must use the constant and not a string built from its name.
/// </summary>
public const string DISPLAY_MODE="DISP_MODE";
public const string EXPAND_NODE_ID="EXPAND_NODE_ID";
public const string ACTION="ACTION";
public const string NODE_ID="NODE_ID";
public const string PARENT_ID="PARENT_ID";
public const string SUBOBJECT_TYPE="SUBOBJECT_TYPE";
public const string ATTRIB_KEY="ATTRIB_KEY";
public const string ATTRIB_TEXT="ATTRIB_TEXT";
public const string IS_FOLDER="ISFOLDER";
public const string EXPANDER="EXPANDER";
public const string LAST_CHANGED="LAST_CHANGED";
public const string LAST_CHANGED_BY="LAST_CHANGED_BY";
public const string ICON_TYPE="ICON_TYPE";
public const string PROP_KEY="PROP_KEY";
public const string PROP_NAME="PROP_NAME";
public const string PROP_VALUE="PROP_VALUE";
public const string PROP_RAW_VALUE="PROP_VALUE_INT";
/// <summary>
/// PARAM_VALUE holds the same string as VALUE further down, so both constants select the same key.
/// </summary>
public const string PARAM_NAME="NAME";
public const string PARAM_VALUE="VALUE";
public const string PARAM_VALUE_TEXT="TEXT";
public const string INIT_PARAM_VIEW="VIEW";
public const string INIT_PARAM_VALUE_SEARCH="SE";
public const string INIT_PARAM_HAS_ADV_SEARCH="HAS_ADV_SEARCH";
public const string I_S_PARAMS="I_S_PARAMS";
public const string I_T_PARAMS="I_T_PARAMS";
public const string I_S_SEARCH_PARAMS="I_S_SEARCH_PARAMS";
public const string I_T_SEARCH_ATTR="I_T_SEARCH_ATTR";
public const string SEARCH_STRING="SEARCH_STRING";
public const string SEARCH_IN_KEY="SEARCH_IN_KEY";
public const string SEARCH_IN_TEXT="SEARCH_IN_TEXT";
public const string SEARCH_ATR="SEARCH_ATR";
public const string VALUE="VALUE";
public const string I_S_PARENT_NODE="I_S_PARENT_NODE";
public const string E_SUBRC="E_SUBRC";
public const string E_T_NODES="E_T_NODES";
public const string E_T_NODE_PROPERTIES="E_T_NODE_PROPERTIES";
public const string E_S_INIT_PARAMS="E_S_INIT_PARAMS";
public const string E_T_INIT_PARAMS_TABLE="E_T_INIT_PARAMS_TABLE";
public const string E_T_CHILDREN_NODES="E_T_CHILDREN_NODES";
public const string E_S_CHECK_RESULT="E_S_CHECK_RESULT";
public const string E_T_WHERE_USED_LIST="E_T_WHERE_USED_LIST";
public const string E_T_OBJ_TYPE="E_T_OBJ_TYPE";
public const string ROLE_KEY="ROLE_KEY";
/// <summary>
/// Instances carry no state, because every member of this class is a compile-time constant.
/// </summary>
public AbapTableConstants()
{
}
}
}
