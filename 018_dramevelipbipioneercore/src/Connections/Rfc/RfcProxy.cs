/*
 * Converts between ABAP-style values and .NET types: timestamps as fourteen-digit yyyyMMddHHmmss
 * strings, booleans as "X" or a blank, and one-letter message types. It also maps object type
 * codes to browsing type names and object-service leaf types to codes. The extension methods on
 * RFC functions, structures and tables skip unset values or turn a missing parameter into a false
 * result instead of an exception. The three structs carry repository parameters and results as
 * plain properties.
 */
using SAP.Middleware.Connector;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.pioneer.common.commands;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;


namespace dramevel.ip.bi.pioneer.core.Connections.Rfc
{
    public static class TlogoProxyHelper
    {
        private const string AbapDateTimeFormat = "yyyyMMddHHmmss";
        internal const string SuccessMessage = "S";
        internal const string SystemMessage = "M";
        internal const string InfoMessage = "I";
        internal const string WarnMessage = "W";
        internal const string ErrorMessage = "E";
        internal const string AbortMessage = "A";

        /// <summary>
        /// Ranks message types from 0 for success to 5 for abort; a higher number means a more
        /// severe message.
        /// </summary>
        internal static readonly IReadOnlyDictionary<string, int> MessageTypeSeverities = new Dictionary<string, int>
        {
            { SuccessMessage, 0 },
            { SystemMessage, 1 },
            { InfoMessage, 2 },
            { WarnMessage, 3 },
            { ErrorMessage, 4 },
            { AbortMessage, 5 },
        };

        /// <summary>
        /// Two codes, "QVIW" and "VW3X", map to the same browsing type "QueryView".
        /// </summary>
        internal static readonly IReadOnlyDictionary<string, string> ObjectTypeToBrowsingTypeMap = new Dictionary<string, string>
        {
            { "QU", "Query" },
            { "QVIW", "QueryView" },
            { "VW3X", "QueryView" },
            { "DQRY", "Cube" },
            { "PLSE", "PlanningFunction" },
            { "PLSQ", "PlanningSequence" },
            { "ALVL", "PlanningDeltaALVL" },
            { "MODL", "PlanningModel" },
            { "AAOE", "Excel" },
            { "AAOP", "Powerpoint" },
            { "FLT", "Filter" },
            { "WB", "Analyzer" },
        };

        /// <summary>
        /// QUERY_VIEW and QUERY_VIEW_3X both map to "QVIW", so this map cannot be inverted; a round
        /// trip through ObjectTypeToBrowsingTypeMap gives "QueryView" for both.
        /// </summary>
        internal static readonly IReadOnlyDictionary<OsNodeTypeLeaf, string> LeaveTypeToObjectServiceTypeMap = new Dictionary<OsNodeTypeLeaf, string>
        {
            { OsNodeTypeLeaf.QUERY, "QU" },
            { OsNodeTypeLeaf.QUERY_VIEW, "QVIW" },
            { OsNodeTypeLeaf.QUERY_VIEW_3X, "QVIW" },
            { OsNodeTypeLeaf.INFOPROVIDER, "DQRY" },
            { OsNodeTypeLeaf.PLANNING_FUNCTION, "PLSE" },
            { OsNodeTypeLeaf.PLANNING_SEQUENCE, "PLSQ" },
            { OsNodeTypeLeaf.AGGR, "ALVL" },
            { OsNodeTypeLeaf.MODEL, "MODL" },
            { OsNodeTypeLeaf.PIONEER_WORKBOOK, "AAOE" },
            { OsNodeTypeLeaf.PIONEER_PRESENTATION, "AAOP" },
            { OsNodeTypeLeaf.SELECTION_OBJECT, "FLT" },
            { OsNodeTypeLeaf.WORKBOOK, "WB" }
        };

        /// <summary>
        /// A null value gives an empty string; otherwise the result always has fourteen digits with
        /// no separators, using the invariant culture, e.g. a time of 9:05:00 ends in "090500".
        /// </summary>
        public static string DateTimeToAbapString(DateTime? value)
        {
            return value?.ToString(AbapDateTimeFormat, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        internal static bool AbapStringToBool(string value)
        {
            // Only an exact "X" is true; "x", a blank, an empty string and null are false.
            return !string.IsNullOrEmpty(value) && value.Equals("X");
        }

        internal static string BoolToAbapString(bool value)
        {
            // False is written as a single space, not as an empty string.
            return value ? "X" : " ";
        }

        internal static DateTime? AbapStringToDateTime(string value)
        {
            // The text must match the fourteen-digit pattern exactly; null, a wrong length or an
            // impossible date gives null instead of throwing.
            if (!DateTime.TryParseExact(value, AbapDateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedDate))
            {
                return null;
            }

            return parsedDate;
        }

        internal static void SetValueIfNotNull(this IRfcFunction rfcFunc, string name, byte[] value)
        {
            // Leaves the parameter unset when the function or the value is null.
            if (rfcFunc == null || value == null)
            {
                return;
            }

            rfcFunc.SetValue(name, value);
        }

        internal static string GetCellValue(this IRfcTable table, string rowSearchKey, string rowSearchValue, string columnKey)
        {
            // Returns the requested column of the first row whose search column equals the value
            // (ordinal comparison). If no row matches it returns an empty string, so a missing row
            // and a blank cell look the same.
            foreach (IRfcStructure row in table)
            {
                if (string.Equals(row.GetString(rowSearchKey), rowSearchValue))
                {
                    return row.GetString(columnKey);
                }
            }

            return string.Empty;
        }

        internal static void SetValueIfNotEmpty(this IRfcFunction rfcFunc, string name, string value)
        {
            // An empty name or value also leaves the parameter unset.
            if (rfcFunc == null || string.IsNullOrEmpty(value) || string.IsNullOrEmpty(name))
            {
                return;
            }

            rfcFunc.SetValue(name, value);
        }

        internal static bool TryGetStructure(this IRfcFunction rfcFunction, string name, out IRfcStructure structObject)
        {
            structObject = null;
            // Only RfcInvalidParameterException becomes a false result with a null structure; any
            // other exception reaches the caller.
            try
            {
                structObject = rfcFunction.GetStructure(name);
                return true;
            }
            catch (RfcInvalidParameterException)
            {

            }

            return false;
        }

        internal static bool TryGetString(this IRfcStructure structure, string name, out string result)
        {
            result = null;

            // As with TryGetStructure, an unknown field gives false and a null result, while other
            // exceptions pass through.
            try
            {
                result = structure.GetString(name);
                return true;
            }
            catch (RfcInvalidParameterException)
            {

            }

            return false;
        }

        internal static CoeMessageType AbapToCoeMessageType(this string abapMessageType)
        {
            // Abort maps to Error; success, info and system messages all map to Success; any other
            // code, including null, gives Nil.
            switch (abapMessageType)
            {
                case TlogoProxyHelper.ErrorMessage:
                case TlogoProxyHelper.AbortMessage:
                    return CoeMessageType.Error;
                case TlogoProxyHelper.WarnMessage:
                    return CoeMessageType.Warning;
                case TlogoProxyHelper.SuccessMessage:
                case TlogoProxyHelper.InfoMessage:
                case TlogoProxyHelper.SystemMessage:
                    return CoeMessageType.Success;
                default:
                    return CoeMessageType.Nil;
            }
        }
    }

    // _Bapi_Rs_Aoobjxref
    public struct RsAoObjXref
    {
        public string Tlogo { get; set; }
        public string ObjName { get; set; }
        public int AscType { get; set; }
        public string SystemAlias { get; set; }
        public string SubType { get; set; }
        public int SystemConnectionType { get; set; }
        public string SystemConnection { get; set; }

        public override string ToString()
        {
            // AscType, SubType and SystemConnectionType are not part of the text.
            return $"TLogo: {Tlogo}, ObjName: {ObjName}, SysAlias: {SystemAlias}, SysCon: {SystemConnection}";
        }
    }

    // BAPI_RS_REPOSITORY_INPUT
    public struct InputParam
    {
        public string ObjType { get; set; }
        public string ObjTechName { get; set; }
        public string Action { get; set; }
        public string ObjView { get; set; }
        public string ObjKey { get; set; }
        public string RoleKey { get; set; }
        public string ObjText { get; set; }
        public string WithAllRefs { get; set; }
    }

    // _Bapi_Rs_Check_Options
    public struct RsObjDeleteOptions
    {
        public bool CheckOnly { get; set; }
        public bool DeleteIfLocked { get; set; }
        public bool DeleteIfUsed { get; set; }
    }
}
