/*
 * Defines a closed set of semantic cell styles as shared static instances, each pairing a full
 * name with a two-character short code. The constructor is private, so only the constants declared
 * below exist and callers can compare styles by reference. getByName turns a full name back into
 * one of these instances and falls back to NONE for anything it does not recognise. The full name
 * also drives the debugger display and the debug string.
 */
using System;
using java;
using java.util;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.debug;

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
    /// <summary>
    /// Generic implementation of Semantic Cell Styles
    /// </summary>	
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{_Debug}")]
    public class CrGenericSemanticCellStyle : ICoDebugSupport
    {
        /// <summary>
        /// NONE is the fallback result of getByName, so a lookup by name never yields null.
        /// </summary>
        public static readonly CrGenericSemanticCellStyle NONE = new CrGenericSemanticCellStyle("NONE", "NO");
        public static readonly CrGenericSemanticCellStyle STANDARD = new CrGenericSemanticCellStyle("STANDARD", "SD");
        public static readonly CrGenericSemanticCellStyle TITLE = new CrGenericSemanticCellStyle("TITLE", "TI");
        public static readonly CrGenericSemanticCellStyle HEADER = new CrGenericSemanticCellStyle("HEADER", "HD");
        public static readonly CrGenericSemanticCellStyle FILL_CELLS = new CrGenericSemanticCellStyle("FILL_CELLS", "FC");
        public static readonly CrGenericSemanticCellStyle TOTAL = new CrGenericSemanticCellStyle("TOTAL", "TO");
        public static readonly CrGenericSemanticCellStyle ALERT_1_GOOD_STRONG = new CrGenericSemanticCellStyle("ALERT_1_GOOD_STRONG", "A1");
        public static readonly CrGenericSemanticCellStyle ALERT_2_GOOD_MEDIUM = new CrGenericSemanticCellStyle("ALERT_2_GOOD_MEDIUM", "A2");
        public static readonly CrGenericSemanticCellStyle ALERT_3_GOOD_LIGHT = new CrGenericSemanticCellStyle("ALERT_3_GOOD_LIGHT", "A3");
        public static readonly CrGenericSemanticCellStyle ALERT_4_CRITICAL_LIGHT = new CrGenericSemanticCellStyle("ALERT_4_CRITICAL_LIGHT", "A4");
        public static readonly CrGenericSemanticCellStyle ALERT_5_CRITICAL_MEDIUM = new CrGenericSemanticCellStyle("ALERT_5_CRITICAL_MEDIUM", "A5");
        public static readonly CrGenericSemanticCellStyle ALERT_6_CRITICAL_STRONG = new CrGenericSemanticCellStyle("ALERT_6_CRITICAL_STRONG", "A6");
        public static readonly CrGenericSemanticCellStyle ALERT_7_BAD_LIGHT = new CrGenericSemanticCellStyle("ALERT_7_BAD_LIGHT", "A7");
        public static readonly CrGenericSemanticCellStyle ALERT_8_BAD_MEDIUM = new CrGenericSemanticCellStyle("ALERT_8_BAD_MEDIUM", "A8");
        public static readonly CrGenericSemanticCellStyle ALERT_9_BAD_STRONG = new CrGenericSemanticCellStyle("ALERT_9_BAD_STRONG","A9");
        public static readonly CrGenericSemanticCellStyle HIERARCHY_LEVEL1 = new CrGenericSemanticCellStyle("HIERARCHY_LEVEL1", "H1");
        public static readonly CrGenericSemanticCellStyle HIERARCHY_LEVEL2 = new CrGenericSemanticCellStyle("HIERARCHY_LEVEL2", "H2");
        public static readonly CrGenericSemanticCellStyle HIERARCHY_LEVEL3 = new CrGenericSemanticCellStyle("HIERARCHY_LEVEL3", "H3");
        public static readonly CrGenericSemanticCellStyle HIERARCHY_LEVEL4 = new CrGenericSemanticCellStyle("HIERARCHY_LEVEL4", "H4");

        //Read only meta data cell
        public static CrGenericSemanticCellStyle READ_ONLY = new CrGenericSemanticCellStyle("READ_ONLY", "RO");

        /// <summary>
        /// Full name exactly as passed to the constructor; it is the same string that getByName
        /// matches.
        /// </summary>
        private string mName;
        /// <summary>
        /// Two-character code; among the constants declared here each code is distinct, e.g. HEADER
        /// uses HD and HIERARCHY_LEVEL1 uses H1.
        /// </summary>
        private string mShortName;

        /// <summary>
        /// Private so that no instances beyond the static constants can be created; both values are
        /// stored unchanged, and the class has no member that modifies them afterwards.
        /// </summary>
        private CrGenericSemanticCellStyle(string iName, string iShortName)
        {
            mName = iName;
            mShortName = iShortName;
        }

        /// <summary>
        /// Matches the exact, case-sensitive full name against each constant, e.g. "TOTAL" returns
        /// TOTAL while "total" or the short code "TO" both return NONE, because short codes are not
        /// accepted as input.
        /// </summary>
        public static CrGenericSemanticCellStyle getByName(string iName)
        {
            switch (iName)           
            {
                case "STANDARD": return STANDARD;
				case "TITLE": return TITLE;
                case "HEADER": return HEADER;
                case "FILL_CELLS": return FILL_CELLS;
				case "TOTAL": return TOTAL;
                case "ALERT_1_GOOD_STRONG": return ALERT_1_GOOD_STRONG;
                case "ALERT_2_GOOD_MEDIUM":return ALERT_2_GOOD_MEDIUM;
                case "ALERT_3_GOOD_LIGHT": return ALERT_3_GOOD_LIGHT;
                case "ALERT_4_CRITICAL_LIGHT":return ALERT_4_CRITICAL_LIGHT;
                case "ALERT_5_CRITICAL_MEDIUM": return ALERT_5_CRITICAL_MEDIUM;
                case "ALERT_6_CRITICAL_STRONG": return ALERT_6_CRITICAL_STRONG;
                case "ALERT_7_BAD_LIGHT":return ALERT_7_BAD_LIGHT;
                case "ALERT_8_BAD_MEDIUM": return ALERT_8_BAD_MEDIUM;
                case "ALERT_9_BAD_STRONG":return ALERT_9_BAD_STRONG;
                case "HIERARCHY_LEVEL1": return HIERARCHY_LEVEL1;
                case "HIERARCHY_LEVEL2":return HIERARCHY_LEVEL2;
                case "HIERARCHY_LEVEL3": return HIERARCHY_LEVEL3;
                case "HIERARCHY_LEVEL4": return HIERARCHY_LEVEL4;
                case "READ_ONLY": return READ_ONLY;
                // Covers "NONE" itself, unknown names and null, since a switch on a null string
                // falls through to default instead of throwing.
                default: return NONE;
            }
        }

        public string Name { get { return mName; } }

        /// <summary>
        /// Exposes the two-character code given at construction, e.g. A5 for
        /// ALERT_5_CRITICAL_MEDIUM.
        /// </summary>
        public string ShortName{ get{  return mShortName;   } }
        
        // Debug Support
        //======================================================================================
        public string _Debug
        {
            get
            {
                // Read by the DebuggerDisplay attribute on the class, so the debugger shows the
                // full name such as FILL_CELLS.
                return mName;
            }
        }

        public string GetDebugString()
        {
            // Delegates to _Debug so both debug paths show the same text.
            return _Debug;
        }
        //======================================================================================

    }
}
