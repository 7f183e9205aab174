/*
 * Maps each OLAP BAPI style identifier of the nested enum en to the style name string held in the
 * nested static class EaStyleNames. Callers pass an en value to getNameFromEn, whose switch reads
 * the matching EaStyleNames field and returns it. Dummy, Undefined and any value outside the enum
 * all come back as the Undefined name. The enum, the switch and the name class must be kept in
 * step: a new style needs a member, a case and a field, or it resolves to the Undefined name.
 * cNrOfStyles, 34, equals the count of enum members from Dummy to Title.
 */
using System;
using System.Linq;

namespace dramevel.ip.bi.pioneer.excel.formatting
{
    /// <summary>
    /// Definition of OLAP BAPI styles that are used in a query view.
    /// </summary>
    public class EaStyles0
    {
        /// <summary>
        /// number of OLAP BAPI styles
        /// </summary>
        public const int cNrOfStyles = 34;

        /// <summary>
        /// returns an OLAP BAPI style name from an OLAP BAPI style identifier
        /// </summary>
        public static String getNameFromEn(en iEn)
        {
            // The switch compares the numeric value of iEn, so an integer cast to en with no named
            // member, such as (en)40, reaches the default branch instead of throwing.
            switch (iEn)
            {
                // Dummy has no name of its own and shares the Undefined name with the default
                // branch, so both return "SAPBEXundefined".
                case en.Dummy: return EaStyleNames.Undefined;
                case en.GridHeader: return EaStyleNames.GridHeader;
                case en.AggregatedData: return EaStyleNames.AggregatedData;
                case en.AggregatedDataEmphasis: return EaStyleNames.AggregatedDataEmphasis;
                case en.AggregatedItem: return EaStyleNames.AggregatedItem;
                case en.CharacteristicText: return EaStyleNames.CharacteristicText;
                case en.ExceptionBad7: return EaStyleNames.ExceptionBad7;
                case en.ExceptionBad8: return EaStyleNames.ExceptionBad8;
                case en.ExceptionBad9: return EaStyleNames.ExceptionBad9;
                case en.ExceptionCritical4: return EaStyleNames.ExceptionCritical4;
                case en.ExceptionCritical5: return EaStyleNames.ExceptionCritical5;
                case en.ExceptionCritical6: return EaStyleNames.ExceptionCritical6;
                case en.ExceptionGood1: return EaStyleNames.ExceptionGood1;
                case en.ExceptionGood2: return EaStyleNames.ExceptionGood2;
                case en.ExceptionGood3: return EaStyleNames.ExceptionGood3;
                case en.FilterDrill: return EaStyleNames.FilterDrill;
                case en.FilterItem: return EaStyleNames.FilterItem;
                case en.FilterText: return EaStyleNames.FilterText;
                case en.Formats: return EaStyleNames.Formats;
                case en.HeaderItem: return EaStyleNames.HeaderItem;
                case en.HeaderText: return EaStyleNames.HeaderText;
                case en.HierarchyLevel0: return EaStyleNames.HierarchyLevel0;
                case en.HierarchyLevel1: return EaStyleNames.HierarchyLevel1;
                case en.HierarchyLevel2: return EaStyleNames.HierarchyLevel2;
                case en.HierarchyLevel3: return EaStyleNames.HierarchyLevel3;
                case en.HierarchyLevel0X: return EaStyleNames.HierarchyLevel0X;
                case en.HierarchyLevel1X: return EaStyleNames.HierarchyLevel1X;
                case en.HierarchyLevel2X: return EaStyleNames.HierarchyLevel2X;
                case en.HierarchyLevel3X: return EaStyleNames.HierarchyLevel3X;
                case en.StandardData: return EaStyleNames.StandardData;
                case en.StandardDataEmphasized: return EaStyleNames.StandardDataEmphasized;
                case en.StandardItem: return EaStyleNames.StandardItem;
                case en.InputData: return EaStyleNames.InputData;
                case en.Title: return EaStyleNames.Title;
                // en.Undefined has no case of its own and arrives here, as do unnamed values; the
                // result is null only if an EaStyleNames field has been set to null.
                default: return EaStyleNames.Undefined;
            }
        }

        /// <summary>
        /// OLAP BAPI styles known by the excel frontend extension
        /// </summary>
        public enum en
        {
            /// <summary>
            /// Members take implicit values from 0, so Dummy is 0, GridHeader is 1 and Title is 33;
            /// inserting or reordering members shifts the number of every later member.
            /// </summary>
            Dummy,
            GridHeader,
            AggregatedData,
            AggregatedDataEmphasis,
            AggregatedItem,
            CharacteristicText,
            /// <summary>
            /// The exception styles come in three groups of three, with suffixes 7 to 9 for Bad, 4
            /// to 6 for Critical and 1 to 3 for Good, in that order here.
            /// </summary>
            ExceptionBad7,
            ExceptionBad8,
            ExceptionBad9,
            ExceptionCritical4,
            ExceptionCritical5,
            ExceptionCritical6,
            ExceptionGood1,
            ExceptionGood2,
            ExceptionGood3,
            FilterDrill,
            FilterItem,
            FilterText,
            Formats,
            HeaderItem,
            HeaderText,
            /// <summary>
            /// Four hierarchy levels, 0 to 3, each have a plain member and an X member, and each of
            /// the eight has its own name field and case.
            /// </summary>
            HierarchyLevel0,
            HierarchyLevel1,
            HierarchyLevel2,
            HierarchyLevel3,
            HierarchyLevel0X,
            HierarchyLevel1X,
            HierarchyLevel2X,
            HierarchyLevel3X,
            StandardData,
            StandardDataEmphasized,
            StandardItem,
            InputData,
            Title,
            /// <summary>
            /// Undefined has value 34, the same as cNrOfStyles, which counts Dummy through Title;
            /// it has no case in getNameFromEn and resolves through the default branch.
            /// </summary>
            Undefined
        }

        /// <summary>
        /// The names of the OLAP BAPI styles.
        /// </summary>
        public static class EaStyleNames
        {
            /// <summary>
            /// These fields are static and not readonly, so the switch reads whatever value each
            /// holds when it runs; assigning a field changes what getNameFromEn returns for its
            /// member.
            /// </summary>
            public static String GridHeader = "SAPBIGridHeader";
            public static String AggregatedData = "SAPBEXaggData";
            public static String AggregatedDataEmphasis = "SAPBEXaggDataEmph";
            public static String AggregatedItem = "SAPBEXaggItem";
            public static String CharacteristicText = "SAPBEXchaText";

            public static String ExceptionBad7 = "SAPBEXexcBad7";
            public static String ExceptionBad8 = "SAPBEXexcBad8";
            public static String ExceptionBad9 = "SAPBEXexcBad9";
            public static String ExceptionCritical4 = "SAPBEXexcCritical4";
            public static String ExceptionCritical5 = "SAPBEXexcCritical5";
            public static String ExceptionCritical6 = "SAPBEXexcCritical6";
            public static String ExceptionGood1 = "SAPBEXexcGood1";
            public static String ExceptionGood2 = "SAPBEXexcGood2";
            public static String ExceptionGood3 = "SAPBEXexcGood3";

            public static String FilterDrill = "SAPBEXfilterDrill";
            public static String FilterItem = "SAPBEXfilterItem";
            public static String FilterText = "SAPBEXfilterText";
            public static String Formats = "SAPBEXformats";

            public static String HeaderItem = "SAPBEXheaderItem";
            public static String HeaderText = "SAPBEXheaderText";

            /// <summary>
            /// Each X name is the plain level name with an X appended, for example "SAPBEXHLevel0"
            /// and "SAPBEXHLevel0X".
            /// </summary>
            public static String HierarchyLevel0 = "SAPBEXHLevel0";
            public static String HierarchyLevel1 = "SAPBEXHLevel1";
            public static String HierarchyLevel2 = "SAPBEXHLevel2";
            public static String HierarchyLevel3 = "SAPBEXHLevel3";
            public static String HierarchyLevel0X = "SAPBEXHLevel0X";
            public static String HierarchyLevel1X = "SAPBEXHLevel1X";
            public static String HierarchyLevel2X = "SAPBEXHLevel2X";
            public static String HierarchyLevel3X = "SAPBEXHLevel3X";
            public static String StandardData = "SAPBEXstdData";
            public static String StandardDataEmphasized = "SAPBEXstdDataEmph";
            public static String StandardItem = "SAPBEXstdItem";
            public static String InputData = "SAPBEXInputData";
            public static String Title = "SAPBEXtitle";
            /// <summary>
            /// This name is returned for Dummy, en.Undefined and every unmatched value, so it
            /// cannot be mapped back to a single en member.
            /// </summary>
            public static String Undefined = "SAPBEXundefined";
        }
    }
}
