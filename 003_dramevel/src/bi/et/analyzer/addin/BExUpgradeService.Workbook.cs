/*
 * Upgrades a workbook by reading its state and rewriting its VBA code through late-bound Excel COM
 * calls. GetWorkbookProperties scans the workbook's names for stored protection passwords and
 * unprotects the matching sheets. It then turns the caller's flags and "name|flag" variable
 * strings into ID/VALUE property records. AdaptWorkbookAPIs walks each VBA component, rewrites
 * every "sapbex.xla!" reference to "BExAnalyzer.xla!", and reports whether any module contains
 * SAPBEXonRefresh. Neither method throws: failures are written to Trace and raised as warning
 * render messages, and the results gathered so far are returned. BExExcelRangeComparer orders
 * "row-col" string keys row first, then column.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using dramevel.bi.et.analyzer.api;
using dramevel.ip.bi.pioneer.conversion_utils;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace dramevel.bi.et.analyzer.addin
{

    public partial class BExUpgradeService
    {
        /// <summary>
        /// Returns the records collected before any failure, so an exception partway through yields
        /// a shorter array instead of an error. iDPSaveAndReuseVar holds strings of the form
        /// "name|flag".
        /// </summary>
        private static BExDeSer_Properties[] GetWorkbookProperties(object iWorkbook, bool iRefreshExitExists, bool iRefreshonOpen, System.Collections.ArrayList iDPSaveAndReuseVar)
        {
            // p is filled field by field without ever being created, so it must be a value type.
            // Each Add therefore boxes a separate copy, and reusing p for the next record leaves
            // the earlier entries unchanged.
            BExDeSer_Properties p;

            ArrayList lProperties = new ArrayList();


            object objName;
            bool lProtected = false;
            string lSheetName;
            string lProtectionPassword = "";

            string[] DPValue;
            int SavedWorkbookVariables = 0;


            System.Diagnostics.Trace.WriteLine("");
            System.Diagnostics.Trace.WriteLine("Set the Workbook Properties: Begin...");


            try
            {
                IEnumerator VBA = default(IEnumerator);
                try
                {
                    // Enumerates the workbook's Names collection through late binding; the
                    // enumerator is disposed in the finally block.
                    VBA = ((IEnumerable)NewLateBinding.LateGet(iWorkbook, null, "names", new object[0],
                        null, null, null)).GetEnumerator();

                    while (VBA.MoveNext())
                    {
                        objName = RuntimeHelpers.GetObjectValue(VBA.Current);
                        // Any name containing "SAPBEXprtctPW", matched case-insensitively, marks a
                        // protected sheet. Every match overwrites lProtectionPassword, so only the
                        // last one found is reported later.
                        if (Strings.InStr(1, Conversions.ToString(NewLateBinding.LateGet(objName, null, "name", new object[0], null, null, null)), "SAPBEXprtctPW", CompareMethod.Text) != 0)
                        {
                            lProtected = true;
                            // Keeps the text before the first "!". If the name has no "!", InStr
                            // returns 0, the length becomes -1 and Substring throws; the outer
                            // catch handles that, and since no record has been added yet, an empty
                            // array is returned.
                            lSheetName = Conversions.ToString(NewLateBinding.LateGet(objName, null, "Name", new object[0], null, null, null)).Substring(0, (Strings.InStr(1, Conversions.ToString(NewLateBinding.LateGet(objName, null, "name", new object[0], null, null, null)), "!", CompareMethod.Text) - 1));
                            if (lSheetName.StartsWith("'"))
                                lSheetName = lSheetName.Remove(0, 1);
                            if (lSheetName.EndsWith("'"))
                                lSheetName = lSheetName.Remove(lSheetName.Length - 1, 1);
                            // Undoes sheet-name quoting. For example, "'My ''Sheet'''" loses its
                            // outer quotes to give "My ''Sheet''", and collapsing doubled quotes
                            // then gives "My 'Sheet'".
                            lSheetName = lSheetName.Replace("''", "'");
                            // Keeps the characters from index 3 up to, but not including, the last
                            // one; a value of length 10 yields 6 characters. A value shorter than
                            // 4 characters throws and lands in the outer catch.
                            lProtectionPassword = Conversions.ToString(NewLateBinding.LateGet(objName, null, "value", new object[0], null, null, null)).Substring(3, Conversions.ToString(NewLateBinding.LateGet(objName, null, "value", new object[0],
                                null, null, null)).Length - 4);


                            try
                            {
                                // Looks up the worksheet by the cleaned name. The copy-back array
                                // lets the late binder write the argument back into lSheetName.
                                object[] lSheetArguments = new object[1] { lSheetName };
                                bool[] lSheetCopyBack = new bool[1] { true };
                                object LateGetResult = NewLateBinding.LateGet(iWorkbook, null, "Worksheets",
                                    lSheetArguments, null, null, lSheetCopyBack);
                                if (lSheetCopyBack[0])
                                {
                                    lSheetName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(
                                        lSheetArguments[0]),
                                        typeof(string));
                                }

                                var LateCallArguments = new object[1] { lProtectionPassword };
                                bool[] lUnprotectCopyBack = new bool[1] { true };
                                // A failure to unprotect is caught per name, so scanning continues
                                // and lProtected stays true for this match.
                                NewLateBinding.LateCall(LateGetResult, null, "Unprotect", LateCallArguments, null, null, lUnprotectCopyBack, true);
                                if (lUnprotectCopyBack[0])
                                {
                                    lProtectionPassword = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(LateCallArguments[0]), typeof(string));
                                }
                            }

                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);



                                System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
                                System.Diagnostics.Trace.WriteLine("Worksheet : " + lSheetName + " : Unable to remove the SAP Protection using the stored password");
                                System.Diagnostics.Trace.WriteLine("Maybe the sheet is protected using Excel's inherent protection & not the 3.x BEx Analyzer's SAP protection");
                                System.Diagnostics.Trace.WriteLine(ex.Message);
                                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
                                System.Diagnostics.Trace.WriteLine("=================================================================");

                                ProjectData.ClearProjectError();
                            }
                        }
                    }
                }
                finally
                {
                    if (VBA is IDisposable)
                        (VBA as IDisposable).Dispose();
                }


                // The protection pair is emitted once, no matter how many protected names were
                // found.
                if (lProtected)
                {
                    p.ID = "PROTECT_WORKBOOK";
                    p.VALUE = "X";
                    lProperties.Add(p);

                    p.ID = "WORKBOOK_PASSWORD";
                    p.VALUE = lProtectionPassword;
                    lProperties.Add(p);
                }


                // This entry is added on every run that reaches this point, with the value "1".
                p.ID = "STYLE_UPDATE_MODE";
                p.VALUE = Conversions.ToString(1);
                lProperties.Add(p);

                if (iRefreshExitExists)
                {
                    p.ID = "REFRESH_EXIT_MACRO";
                    p.VALUE = "SAPBEXonRefresh";
                    lProperties.Add(p);
                }

                if (iRefreshonOpen)
                {
                    p.ID = "REFRESH_WB_ON_OPEN";
                    p.VALUE = "X";
                    lProperties.Add(p);
                }

                SavedWorkbookVariables = 0;
                // An empty list adds neither SAVENREUSE entries nor PROCESS_VARIABLE.
                if (iDPSaveAndReuseVar.Count > 0)
                {

                    IEnumerator lVariableEnumerator = default(IEnumerator);
                    try
                    {
                        lVariableEnumerator = iDPSaveAndReuseVar.GetEnumerator();
                        while (lVariableEnumerator.MoveNext())
                        {
                            // For example, "VAR1|True" becomes ID "SAVENREUSE-VAR1" with VALUE "X"
                            // and raises the count. The flag comparison is upper-cased, so "true"
                            // matches as well. An entry without "|" makes DPValue[1] throw, which
                            // ends the build and drops PROCESS_VARIABLE.
                            DPValue = Conversions.ToString(lVariableEnumerator.Current).Split('|');
                            p.ID = "SAVENREUSE-" + DPValue[0];
                            if (DPValue[1].ToUpper().Equals("TRUE"))
                            {
                                p.VALUE = "X";
                                SavedWorkbookVariables = checked(SavedWorkbookVariables + 1);
                            }
                            else
                                p.VALUE = "";
                            lProperties.Add(p);
                        }
                    }
                    finally
                    {
                        if (lVariableEnumerator is IDisposable)
                            (lVariableEnumerator as IDisposable).Dispose();
                    }

                    p.ID = "PROCESS_VARIABLE";
                    // Set to "X" when at least one variable was flagged TRUE, otherwise "".
                    p.VALUE = Conversions.ToString(Interaction.IIf((SavedWorkbookVariables > 0), "X", ""));
                    lProperties.Add(p);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception lex = ex;


                System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
                System.Diagnostics.Trace.WriteLine("Error while reading the workbook properties");
                System.Diagnostics.Trace.WriteLine(lex.Message);
                System.Diagnostics.Trace.WriteLine(lex.StackTrace);
                System.Diagnostics.Trace.WriteLine("=================================================================");


                // Reports the failure as warning 105; the method still returns whatever was
                // collected.
                pExcelApplication.Messages.AddRenderMessage("Problems while Upgrading Workbook Properties", BExMessage.MessageType.Warning, "BexUpgradeService : GetWorkbookProperties", "105", "RSR_EXCEL_RUNTIME", true, "", "", "", "");

                ProjectData.ClearProjectError();
            }

            System.Diagnostics.Trace.WriteLine("Set the Workbook Properties: Finished");
            // ToArray with a type argument unboxes the collected entries into a typed array.
            return (BExDeSer_Properties[])(lProperties.ToArray(typeof(BExDeSer_Properties)));

        }


        /// <summary>
        /// Returns true when any component's code contains "SAPBEXonRefresh". If the VBProject
        /// cannot be reached, the outer catch raises warning 114 and the method returns false. A
        /// failure inside one component raises warning 104, and the remaining components are still
        /// processed.
        /// </summary>
        private static bool AdaptWorkbookAPIs(object iWorkbook)
        {
            object objVBC;

            int lLine, lRow, lPos;
            string lLineValue;
            bool lFlag = default(bool);
            bool lExitExists = false;

            System.Diagnostics.Trace.WriteLine("");
            System.Diagnostics.Trace.WriteLine("Adapting the APIs : Begin...");

            try
            {
                IEnumerator VBA = default(IEnumerator);
                try
                {
                    // Enumerates VBProject.VBComponents; this first access is what fails when
                    // access to the VBA project is not allowed.
                    VBA = ((IEnumerable)NewLateBinding.LateGet(NewLateBinding.LateGet(iWorkbook,
                        null, "VBProject", new object[0], null, null, null), null, "VBComponents",
                        new object[0], null, null, null)).GetEnumerator();
                    while (VBA.MoveNext())
                    {
                        objVBC = RuntimeHelpers.GetObjectValue(VBA.Current);
                        try
                        {
                            // The refresh macro check runs separately, so a module that also
                            // contains an old reference is still counted as defining
                            // SAPBEXonRefresh.
                            if (Conversions.ToBoolean(NewLateBinding.LateGet(NewLateBinding.LateGet(objVBC,
                                null, "CodeModule", new object[0], null, null, null), null, "Find",
                                new object[5] { "sapbex.xla!", 1, 1, -1, -1 }, null, null, null)))
                            {
                                lRow = Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(
                                    objVBC, null, "CodeModule", new object[0], null, null, null), null, "CountOfLines", new object[0], null, null, null));
                                // Visits lines from CountOfLines down to 1; a module with zero
                                // lines skips the loop.
                                for (lLine = lRow; lLine != 0; lLine = checked(lLine - 1))
                                {
                                    object LateGetResult = NewLateBinding.LateGet(objVBC, null, "CodeModule",
                                        new object[0], null, null, null);
                                    // Lines(lLine, 1) fetches exactly one line of code.
                                    object[] lLinesArguments = new object[2] { lLine, 1 };
                                    bool[] lLinesCopyBack = new bool[2] { true, false };
                                    object LateCallArguments = NewLateBinding.LateGet(LateGetResult, null, "Lines",
                                        lLinesArguments, null, null, lLinesCopyBack);
                                    if (lLinesCopyBack[0])
                                    {
                                        lLine = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(lLinesArguments[0]), typeof(int));
                                    }
                                    lLineValue = Conversions.ToString(LateCallArguments);
                                    lPos = Strings.InStr(1, lLineValue, "sapbex.xla!", CompareMethod.Text);
                                    while (lPos != 0)
                                    {
                                        // Eleven is the length of "sapbex.xla!". The substring
                                        // keeps the casing actually found, and string.Replace
                                        // matches case-sensitively, so each pass replaces every
                                        // copy with that casing and the loop repeats for any other
                                        // casing. The replacement text does not contain the search
                                        // text, so the loop ends; for example, "SAPBEX.XLA!x"
                                        // becomes "BExAnalyzer.xla!x".
                                        lLineValue = lLineValue.Replace(lLineValue.Substring(checked(lPos - 1), 11), "BExAnalyzer.xla!");
                                        lPos = Strings.InStr(1, lLineValue, "sapbex.xla!", CompareMethod.Text);
                                        lFlag = true;
                                    }


                                    // Only lines that were actually changed are written back, and
                                    // lFlag is reset so the next line starts clean.
                                    if (lFlag)
                                    {
                                        object lCodeModule = NewLateBinding.LateGet(objVBC, null, "CodeModule",
                                            new object[0], null, null, null);
                                        object[] lReplaceArguments = new object[2] { lLine, lLineValue };
                                        bool[] lReplaceCopyBack = new bool[2] { true, true };
                                        NewLateBinding.LateCall(lCodeModule, null,
                                            "ReplaceLine", lReplaceArguments, null, null, lReplaceCopyBack, true);
                                        if (lReplaceCopyBack[0])
                                        {
                                            lLine = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(lReplaceArguments[0]), typeof(int));
                                        }
                                        if (lReplaceCopyBack[1])
                                        {
                                            lLineValue = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(lReplaceArguments[1]), typeof(string));
                                        }
                                        lFlag = false;
                                    }
                                }
                            }
                            // This check runs for every component, whether or not it held old
                            // references.
                            if (Conversions.ToBoolean(NewLateBinding.LateGet(NewLateBinding.LateGet(objVBC,
                                null, "CodeModule", new object[0], null, null, null), null, "Find",
                                new object[5] { "SAPBEXonRefresh", 1, 1, -1, -1 }, null, null, null)))
                                lExitExists = true;


                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Exception lex = ex;

                            System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
                            System.Diagnostics.Trace.WriteLine("Errors occurred while adapting the old SAPBEX APIs");
                            System.Diagnostics.Trace.WriteLine(lex.Message);
                            System.Diagnostics.Trace.WriteLine(lex.StackTrace);
                            System.Diagnostics.Trace.WriteLine("=================================================================");

                            pExcelApplication.Messages.AddRenderMessage("Problems while upgrading the 3.x Analyzer APIs", BExMessage.MessageType.Warning, "BExUpgradeService : AdaptWorkbookAPIs", "104", "RSR_EXCEL_RUNTIME", true, "", "", "", "");

                            ProjectData.ClearProjectError();
                        }
                    }
                }
                finally
                {
                    if (VBA is IDisposable)
                        (VBA as IDisposable).Dispose();
                }
            }


            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception lex = ex;


                System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
                System.Diagnostics.Trace.WriteLine("Most probably Access to VBA Project denied");
                System.Diagnostics.Trace.WriteLine(lex.Message);
                System.Diagnostics.Trace.WriteLine("=================================================================");

                pExcelApplication.Messages.AddRenderMessage("Access to VBA Project denied", BExMessage.MessageType.Warning, "BExUpgradeService : AdaptWorkbookAPIs", "114", "RSR_EXCEL_RUNTIME", true, "", "", "", "");

                ProjectData.ClearProjectError();
            }

            System.Diagnostics.Trace.WriteLine("Adapting the APIs : Finished");
            return lExitExists;
        }



    }

    /// <summary>
    /// Compares keys of the form "row-col", such as "3-5". The row decides first and the column
    /// only breaks ties: "2-10" sorts before "3-1", "4-2" before "4-7", and equal keys give 0. Keys
    /// that do not parse as two integers make Compare throw.
    /// </summary>
    internal class BExExcelRangeComparer : IComparer<KeyValuePair<string, string>>
    {

        public BExExcelRangeComparer()
        {
        }

        public int Compare(KeyValuePair<string, string> iX, KeyValuePair<string, string> iY)
        {

            int lReturn = 0;

            int lStartRow = Conversions.ToInteger(iX.Key.Split('-')[0]);
            int lStartCol = Conversions.ToInteger(iX.Key.Split('-')[1]);
            int lEndRow = Conversions.ToInteger(iY.Key.Split('-')[0]);
            int lEndCol = Conversions.ToInteger(iY.Key.Split('-')[1]);


            // The non-short-circuit | and & are harmless here because every operand is a plain
            // comparison with no side effects.
            if ((lStartRow < lEndRow) | (lStartRow == lEndRow & lStartCol < lEndCol))
                lReturn = -1;
            else if ((lStartRow > lEndRow) | (lStartRow == lEndRow & lStartCol > lEndCol))
                lReturn = 1;

            return lReturn;

        }
    }
}
