/*
 * Runs a small set of BW remote function modules against a named destination within a given
 * session, with all calls going through the static helpers of CrRfcProxy. Each public call_ method
 * gets its function object from GetRfcFunction, which registers this class's module list once per
 * destination before returning the function. It then sets import parameters, invokes with the
 * session id and reads exports, returning null or false when any step fails. The legacy workbook
 * path makes two RSR_NET_INTERFACE calls: the first reads properties from returned XML, and the
 * second rebuilds the file bytes from a row-chunked MIME table. The two static lists are shared by
 * every call and every destination.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using SAP.Middleware.Connector;


namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc
{
    /// <summary>
    /// Every member is static, so callers use the class only through its call_ methods and never
    /// hold an instance.
    /// </summary>
    public class CrWorkbookConversionRfcProxy : CrRfcProxy
    {
        #region Constants
        /// <summary>
        /// Module and parameter names for converting an analyzer view XML into BICS XML; the
        /// message table name is also read by the open-analyzer call.
        /// </summary>
        public const string RFC_RSAO_CONVERT_VIEW_OBJECT = "RSAO_BICS_CONVERT_VIEW_OBJECT";
        public const string RFC_PARAMETER_VIEW_XML = "IV_VIEW_XML";
        private const string RFC_MESSAGE_TABLE = "E_T_MESSAGES";
        public const string RFC_PARAMETER_DATA_PROVIDER = "IV_DP";
        public const string RFC_PARAMETER_SKIP_SUBMIT = "IV_SKIP_SUBMIT";
        public const string RFC_PARAMETER_BICS_XML = "EV_BICS_XML";

        /// <summary>
        /// Used only by call_RSZ_X_COMPID_FROM_GENUNIID_GET, which reads a single export instead of
        /// scanning a table.
        /// </summary>
        public const string RFC_RSZ_X_COMPID_FROM_GENUNIID_GET = "RSZ_X_COMPID_FROM_GENUNIID_GET";
        public const string RFC_I_GENUNIID = "I_GENUNIID";
        public const string RFC_E_COMPID = "E_COMPID";

        /// <summary>
        /// The component lookup reuses RFC_I_GENUNIID as its import and matches E_COMPUID against
        /// the COMPUID column of C_T_COMPDIR.
        /// </summary>
        public const string RFC_RSZ_X_COMPONENT_GET = "RSZ_X_COMPONENT_GET";
        public const string RFC_E_COMPUID = "E_COMPUID";
        public const string RFC_C_T_COMPDIR = "C_T_COMPDIR";
        public const string RFC_COMPUID = "COMPUID";
        public const string RFC_COMPID = "COMPID";

        // Open Workbook Legacy RFC
        // FIRST CALL PARAMETERS (FOR ALL DIFFERENT COMPONENTS - RSR_NET_INTERFACE)
        // <parameters>
        //     <application>GET_WORKBOOK_PROPERTIES</application>
        //     <workbook_id>HS_WORKBOOK_2020-10-12_201255256</workbook_id >  --> ChangedBy
        // </parameters>

        // SECOND CALL PARAMETERS (ONLY FOR COMPONENTS ABLE TO OPEN WORKBOOKS OUTSIDE ANALYZER - RSAO_OPEN_ANALYZER legacy condition)
        // <parameters>
        //     <application>OPEN</application>
        //     <workbook_id>HS_WORKBOOK_2020-10-12_201255256</workbook_id >
        // </parameters>

        public const string RFC_RSAO_BICS_OPEN_ANALYZER = "RSAO_BICS_OPEN_ANALYZER";
        /// <summary>
        /// Field names inside the E_S_AO_ROOT_OBJ structure returned by RSAO_BICS_OPEN_ANALYZER;
        /// TSTPNM feeds oLastChangedBy and TIMESTMP feeds oLastChangedAt.
        /// </summary>
        public const string RFC_TECHNAME = "TECHNAME";
        public const string RFC_IV_TECHNAME = "IV_TECHNAME";
        public const string RFC_E_S_AO_ROOT_OBJ = "E_S_AO_ROOT_OBJ";
        public const string RFC_CONTENT = "CONTENT";
        public const string RFC_FILETYPE = "FILETYPE";
        public const string RFC_DESCR = "DESCR";
        public const string RFC_OWNER = "OWNER";
        public const string RFC_TSTPNM = "TSTPNM";
        public const string RFC_TIMESTMP = "TIMESTMP";

        // Open Wbs Legacy RFC
        public const string RFC_APPLICATION = "APPLICATION";
        /// <summary>
        /// Values placed in the parameter XML of the legacy calls; EXTENSION, FILESIZE, DESCRIPTION
        /// and TIMESTMP are element names read back from the first call's output.
        /// </summary>
        public const string RFC_GET_WORKBOOK_PROPERTIES = "GET_WORKBOOK_PROPERTIES";
        public const string RFC_WORKBOOK_ID = "WORKBOOK_ID";

        public const string RFC_EXTENSION = "EXTENSION";
        public const string RFC_FILESIZE = "FILESIZE";
        public const string RFC_DESCRIPTION = "DESCRIPTION";
        public const string RFC_OPEN = "OPEN";

        /// <summary>
        /// Extensions returned as oFileType; the legacy path maps the backend's numeric extension
        /// code onto one of these.
        /// </summary>
        public const string EXTENSION_XLSM = "xlsm";
        public const string EXTENSION_XLSB = "xlsb";
        public const string EXTENSION_XLSX = "xlsx";
        public const string EXTENSION_XLS = "xls";

        /// <summary>
        /// Legacy interface module: a parameter XML goes in via I_INPUT, and an XML string comes
        /// back in E_OUTPUT with binary data in E_T_MIME rows of length CLUSTR and data CLUSTD.
        /// </summary>
        public const string RFC_RSR_NET_INTERFACE = "RSR_NET_INTERFACE";
        public const string RFC_I_INPUT = "I_INPUT";
        public const string RFC_E_OUTPUT = "E_OUTPUT";
        public const string RFC_E_T_MIME = "E_T_MIME";
        public const string RFC_CLUSTR = "CLUSTR";
        public const string RFC_CLUSTD = "CLUSTD";
        #endregion

        /// <summary>
        /// Module names handed to CrRfcProxy.Init for each destination; filled once in the static
        /// constructor and not changed afterwards.
        /// </summary>
        private static List<string> msRfcFunctions;
        /// <summary>
        /// Destination names already passed to CrRfcProxy.Init, so registration happens once per
        /// name for the life of the process.
        /// </summary>
        private static List<string> msDestinations;

        private CrWorkbookConversionRfcProxy() { }

        /// <summary>
        /// Runs before any static member is used, so both lists exist by the time Init first reads
        /// them.
        /// </summary>
        static CrWorkbookConversionRfcProxy()
        {
            msDestinations = new List<string>();
            msRfcFunctions = new List<string>();
            msRfcFunctions.Add(RFC_RSAO_CONVERT_VIEW_OBJECT);
            msRfcFunctions.Add(RFC_RSAO_BICS_OPEN_ANALYZER);
            msRfcFunctions.Add(RFC_RSZ_X_COMPONENT_GET);
        }

        /// <summary>
        /// Hides the base Init through new. The destination is recorded only after CrRfcProxy.Init
        /// returns, so if that call throws, the name is not stored and the next call retries it.
        /// The name comparison is exact and case-sensitive, so names that differ only in case
        /// register separately.
        /// </summary>
        protected new static void Init(string iDestinationName)
        {
            if (msRfcFunctions.Count > 0 && !msDestinations.Contains(iDestinationName))
            {
                CrRfcProxy.Init(iDestinationName, msRfcFunctions);

                msDestinations.Add(iDestinationName);
            }
        }

        /// <summary>
        /// Every call_ method goes through here, so the first call for a destination triggers
        /// registration and later calls go straight to CrRfcProxy.GetInternalRfcFunction.
        /// </summary>
        protected static SAP.Middleware.Connector.IRfcFunction GetRfcFunction(string destinationName, string functionName)
        {
            Init(destinationName);
            return CrRfcProxy.GetInternalRfcFunction(destinationName, functionName);
        }

        /// <summary>
        /// Returns the EV_BICS_XML export as bytes, or null when the function is unavailable, the
        /// analyzer XML is null, the data provider is null or empty, or the invoke reports failure.
        /// oMessages stays empty unless messages were requested and the call succeeded.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "Methode wird nur in ValidateExcelSheets aufgerufen und dort auf null geprüft.")]
        [SuppressMessage("Microsoft.Design", "CA1031", Justification = "We want to catch any RFC exception to check if RSAO_CONVERT_VIEW_OBJECT is supported.")]
        public static byte[] call_RSAO_CONVERT_VIEW_OBJECT(string iDestinationName, string iSessionId, byte[] iAnalyzerXml, string iDataProvider, bool iIncludeMessages, bool? iSkipSubmit, out string oMessages)
        {
            byte[] oBicsXml = null;

            var function = GetRfcFunction(iDestinationName, RFC_RSAO_CONVERT_VIEW_OBJECT);
            oMessages = string.Empty;

            if (function != null && iAnalyzerXml != null && !string.IsNullOrEmpty(iDataProvider))
            {
                function.SetValue(RFC_PARAMETER_VIEW_XML, iAnalyzerXml);
                function.SetValue(RFC_PARAMETER_DATA_PROVIDER, iDataProvider);

                // When iSkipSubmit is null, the parameter is not set at all, so the module keeps
                // its own default; otherwise the bool is converted to its ABAP text form.
                if (iSkipSubmit.HasValue)
                    function.SetValue(RFC_PARAMETER_SKIP_SUBMIT, TlogoProxyHelper.BoolToAbapString(iSkipSubmit.Value));

                if (CrRfcProxy.InvokeRfcFunction(function, CrRfcProxy.TryGetDestination(iDestinationName), iSessionId))
                {
                    oBicsXml = (byte[])function.GetObject(RFC_PARAMETER_BICS_XML);
                    if (iIncludeMessages)
                    {
                        // The message table is first handed to CrRfcProxy.GetMessageType with the
                        // session id, and then flattened to a single string for the caller.
                        IRfcTable messages = function.GetTable(RFC_MESSAGE_TABLE);
                        CrRfcProxy.GetMessageType(messages, iSessionId);
                        oMessages = ConvertMessagesForLog(messages);
                    }
                }
            }

            return oBicsXml;
        }

        /// <summary>
        /// Converts the content of a message table from the workbook conversion into a string
        /// </summary>
        private static string ConvertMessagesForLog(IRfcTable iMessages)
        {
            // An empty or null table yields an empty string, and a single row is returned verbatim
            // with no period added.
            string resultMessage = string.Empty;
            if (iMessages != null && iMessages.Count > 0)
            {
                if (iMessages.Count == 1)
                {
                    resultMessage = iMessages[0].GetString("TEXT");
                }
                else
                {
                    foreach (IRfcStructure message in iMessages)
                    {
                        string text = message.GetString("TEXT");
                        // Each text ends with exactly one period and a space. For example, rows
                        // "A" and "B." build "A. B. ".
                        resultMessage += text + (text.EndsWith(".") ? " " : ". ");
                    }

                    if (!string.IsNullOrEmpty(resultMessage))
                    {
                        // Drops only the trailing space, so "A. B. " becomes "A. B.".
                        resultMessage = resultMessage.Remove(resultMessage.Length - 1);
                    }
                }
            }

            return resultMessage;
        }

        /// <summary>
        /// Every out value is reset to null first, so any failure path leaves the caller with nulls
        /// rather than stale data.
        /// </summary>
        public static bool call_RSAO_BICS_OPEN_ANALYZER(string iDestinationName, string iSessionId, string iTechName,
            out byte[] oContent, out string oFileType, out string oDescription, out string oOwner,
            out string oLastChangedBy, out DateTime? oLastChangedAt)
        {
            oContent = null;
            oFileType = null;
            oDescription = null;
            oOwner = null;
            oLastChangedBy = null;
            oLastChangedAt = null;

            var function = GetRfcFunction(iDestinationName, RFC_RSAO_BICS_OPEN_ANALYZER);

            // The tech name is set only when it is non-empty, but the invoke still runs for an
            // empty name and relies on CrRfcProxy.InvokeRfcFunction to report the outcome.
            if (function != null && !string.IsNullOrEmpty(iTechName))
                function.SetValue(RFC_IV_TECHNAME, iTechName);

            var ret = CrRfcProxy.InvokeRfcFunction(function, CrRfcProxy.TryGetDestination(iDestinationName), iSessionId);
            if (ret)
            {
                var header = function.GetStructure(RFC_E_S_AO_ROOT_OBJ);
                string headerTechName = header.GetString(RFC_TECHNAME); // use header value to avoid UPPER and lower case values

                // The names are compared after upper-casing both, so "wb_a" matches "WB_A". On a
                // mismatch the outputs stay null and false is returned, but the message table
                // below is still processed.
                if (!iTechName.ToUpper().Equals(headerTechName.ToUpper()))
                {
                    CoLogger.Write("BEx Workbook Conversion Error: call_RSAO_BICS_OPEN_ANALYZER - TechName doesn't match", CoLogger.Severity.Error);
                    ret = false;
                }
                else
                {
                    oContent = header.GetByteArray(RFC_CONTENT);
                    oFileType = header.GetString(RFC_FILETYPE);
                    oDescription = header.GetString(RFC_DESCR);
                    oOwner = header.GetString(RFC_OWNER);
                    oLastChangedBy = header.GetString(RFC_TSTPNM);
                    var changedAt = header.GetString(RFC_TIMESTMP);
                    // TIMESTMP arrives as an ABAP string and is converted by TlogoProxyHelper, so
                    // the result's nullability follows that helper.
                    oLastChangedAt = TlogoProxyHelper.AbapStringToDateTime(changedAt);
                }

                // Runs for both the match and the mismatch branch, so backend messages are handled
                // whenever the invoke succeeded.
                CrRfcProxy.GetMessageType(function.GetTable(RFC_MESSAGE_TABLE), iSessionId);
            }
            else
            {
                CoLogger.Write("BEx Workbook Conversion Error: call_RSAO_BICS_OPEN_ANALYZER failed", CoLogger.Severity.Error);
            }

            return ret;
        }

        /// <summary>
        /// Calls Rfc to open Workbook because rsao_bics_open_analyzer does not work in some deep RSR hierarchies
        /// </summary>
        /// <returns> Indicates if the workbook could be read </returns>
        public static bool call_RSAO_BICS_OPEN_ANALYZER_LEGACY(
            string iDestinationName, string iSessionId,
            string iTechName,
            out byte[] oContent, out string oFileType, out string oDescription,
            out DateTime? oLastChangedAt)
        {
            // All out values start as null. oOwner and oLastChangedBy are not produced by this
            // path, unlike the non-legacy call.
            oContent = null;
            oFileType = null;
            oDescription = null;
            oLastChangedAt = null;

            // A null tech name returns false without any remote call. Every other early failure
            // also returns false with the outputs left null.
            if (iTechName != null)
            {
                // Both -1 and a failed TryParse (which yields 0) leave fileSize non-positive,
                // which later keeps the content null.
                int fileSize = -1;
                string fileExtension = null;
                byte[] singleByteCluster = null;
                byte[] content = null;
                string retXml = null;

                // First call to get file extension and file size as well as description

                ArrayList paramList = new ArrayList();
                // The first request asks for GET_WORKBOOK_PROPERTIES for this workbook id; entries
                // are written in list order by ConvertParamArrayToAnalyzerXml.
                paramList.Add(new DictionaryEntry(RFC_APPLICATION, RFC_GET_WORKBOOK_PROPERTIES));
                paramList.Add(new DictionaryEntry(RFC_WORKBOOK_ID, iTechName));

                string paramXml = ConvertParamArrayToAnalyzerXml(paramList);

                // Any MIME data returned by the properties call is discarded at once; only the XML
                // output matters here.
                bool ret = call_RSR_NET_INTERFACE(iDestinationName, iSessionId, paramXml, out retXml, out singleByteCluster);
                singleByteCluster = null;

                // We now have a filename, which indicates the extension. Now we use this to select which legacy method we need to call open the workbook.
                // That is necessary because workbooks can only be opened from within an analyzer instance which did the original call to open the workbook.

                if (ret && retXml != null)
                {
                    // Extract data
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, LoadXml cannot fetch external entities or DTDs referenced
                    // by the returned text.
                    doc.XmlResolver = null; // We are parsing a string, but have switched on secure resolver as a precaution. https://www.owasp.org/index.php/Testing_for_XML_Entity_Expansion_(OTG-DOS-005)#Description

                    try
                    {
                        // After SAP Note 3578180 LoadXml() does not like invalid whitespaces at the beginning, so we need to remove it here.
                        if (retXml != null)
                        {
                            retXml = retXml.Trim();
                            retXml = retXml.Trim(new char[] { '\uFEFF', '\u200B' }); // remove BOM/ZWSP to not break LoadXml
                        }

                        // A parse failure is logged and ends the method with false before the
                        // second call.
                        doc.LoadXml(retXml);
                    }
                    catch (XmlException ex)
                    {
                        CoLogger.Write("BEx Workbook Conversion Error: Couldn't read XML of legacy call", ex, CoLogger.Severity.Error);
                        return false;
                    }

                    // The properties are expected in the first child element of the root's first
                    // child; a non-element node there takes the invalid-XML branch.
                    var result = doc.DocumentElement.ChildNodes[0].ChildNodes[0] as XmlElement;

                    if (result != null)
                    {
                        fileExtension = CoUtils.GetNodeValueAsString(result, RFC_EXTENSION);
                        Int32.TryParse(CoUtils.GetNodeValueAsString(result, RFC_FILESIZE), out fileSize);

                        // The backend sends a code rather than an extension: "01" gives xlsm, "02"
                        // gives xlsb and "03" gives xlsx. Any other value, including null, falls
                        // back to xls.
                        switch (fileExtension)
                        {
                            case "01":
                                fileExtension = EXTENSION_XLSM;
                                break;
                            case "02":
                                fileExtension = EXTENSION_XLSB;
                                break;
                            case "03":
                                fileExtension = EXTENSION_XLSX;
                                break;
                            default:
                                fileExtension = EXTENSION_XLS;
                                break;
                        }

                        oDescription = CoUtils.GetNodeValueAsString(result, RFC_DESCRIPTION);
                        oLastChangedAt = TlogoProxyHelper.AbapStringToDateTime(CoUtils.GetNodeValueAsString(result, RFC_TIMESTMP));
                    }
                    else
                    {
                        CoLogger.Write("BEx Workbook Conversion Error: Invalid XML of legacy call. Could not determine file extension.", CoLogger.Severity.Error);
                        return false;
                    }
                }
                else
                {
                    CoLogger.Write("BEx Workbook Conversion Error: Legacy call could not read workbook properties.", CoLogger.Severity.Error);
                    return false;
                }

                // Second call to get actual content

                paramList.Clear();
                // The same list is reused for the second request, so OPEN goes out with the same
                // workbook id.
                paramList.Add(new DictionaryEntry(RFC_APPLICATION, RFC_OPEN));
                paramList.Add(new DictionaryEntry(RFC_WORKBOOK_ID, iTechName));
                paramXml = ConvertParamArrayToAnalyzerXml(paramList);

                // This call runs only after the first call returned XML. If fileSize is not
                // positive, the content stays null.
                if (call_RSR_NET_INTERFACE(iDestinationName, iSessionId, paramXml, out retXml, out singleByteCluster) && singleByteCluster != null && fileSize > 0)
                {
                    // The rebuilt cluster is padded to row count times row length, so only the
                    // first fileSize bytes are kept. For example, three 1000-byte rows with
                    // fileSize 2500 give a 3000-byte cluster and a 2500-byte result. A fileSize
                    // larger than the cluster makes BlockCopy throw ArgumentException.
                    content = new byte[fileSize];
                    Buffer.BlockCopy(singleByteCluster, 0, content, 0, fileSize);
                }

                singleByteCluster = null;
                oFileType = fileExtension;
                oContent = content;

                // True means the properties were read; oContent may still be null if the open call
                // failed, returned no MIME rows, or the size was not positive.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calls rsr_net_interface to perform legacy Rfc calls
        /// </summary>
        /// <param name="iSessionId">Destination required for session reentry</param>
        /// <param name="lParamXml">Parameters of Rfc as XML</param>
        /// <param name="oOutput">Returned string as XML</param>
        /// <param name="oMime">Returned binary data</param>
        /// <returns>Information whether the Rfc call could be processed with success</returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "Parameter null-checked already.")]
        [SuppressMessage("Microsoft.Design", "CA1031", Justification = "We would like to handle all exceptions at once.")]
        private static bool call_RSR_NET_INTERFACE(string iDestinationName, string iSessionId, string lParamXml, out string oOutput, out byte[] oMime)
        {
            // Returns the invoke result, with both outputs left null when the function is
            // unavailable or the invoke fails. oMime also stays null when E_T_MIME is missing or
            // empty.
            bool ret = false;
            oOutput = null;
            oMime = null;

            var function = GetRfcFunction(iDestinationName, RFC_RSR_NET_INTERFACE);

            if (function != null)
            {
                function.SetValue(RFC_I_INPUT, lParamXml);

                ret = CrRfcProxy.InvokeRfcFunction(function, CrRfcProxy.TryGetDestination(iDestinationName), iSessionId);
                if (ret)
                {
                    oOutput = function.GetString(RFC_E_OUTPUT);

                    IRfcTable mimeTable = function.GetTable(RFC_E_T_MIME);
                    if (mimeTable != null && mimeTable.RowCount > 0)
                    {
                        // c is -1 until the first row is read; from then on it holds the first
                        // row's CLUSTR, which serves as the fixed stride for every row.
                        short c = -1;
                        short l;
                        int cdSize = 0;
                        byte[] tmpOMime = null;

                        byte[] singleByteCluster = null;

                        for (int i = 0; i < mimeTable.RowCount; i++)
                        {
                            var row = mimeTable[i];

                            l = (short)row.GetObject(RFC_CLUSTR);
                            if (c == -1)
                            {
                                // Only do once, determine size of total memory
                                c = l;
                                // The total size is the first row's length times the row count,
                                // e.g. 1000 × 3 rows = 3000 bytes, even if the last row is
                                // shorter.
                                singleByteCluster = new byte[c * mimeTable.RowCount];
                            }

                            tmpOMime = (byte[])row.GetObject(RFC_CLUSTD);
                            if (tmpOMime != null)
                            {
                                // Copies only l bytes, this row's own length, so a shorter last
                                // row leaves the rest of its slot zero-filled. A row with null
                                // CLUSTD leaves its whole slot as zeros.
                                Buffer.BlockCopy(tmpOMime, 0, singleByteCluster, cdSize, l);
                            }

                            // Advances by the stride c rather than by l, so row i always starts at
                            // i × c regardless of each row's length.
                            cdSize = cdSize + c;
                        }

                        oMime = singleByteCluster;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Converts parameter list for RSR_NET_INTERFACE RFC call
        /// </summary>
        /// <param name="iParamList">List with key - value pairs</param>
        /// <returns>Converted XML string with parameters for call</returns>
        private static string ConvertParamArrayToAnalyzerXml(ArrayList iParamList)
        {
            // Builds the text by plain concatenation. For example, APPLICATION=OPEN and
            // WORKBOOK_ID=X give two BExSer_ParameterValue elements, each with its Name, Index 0
            // and Value, in list order.
            string resultXml = "<?xml version=\"1.0\" encoding=\"utf-16\" ?>\n<ArrayOfBExSer_ParameterValue>\n";
            // Each list item must be a DictionaryEntry. Its key and value are written through
            // their string form exactly as given.
            foreach (DictionaryEntry entry in iParamList)
            {
                string paramXml = "<BExSer_ParameterValue>\n";
                paramXml += "<Name>" + entry.Key + "</Name>\n";
                paramXml += "<Index>0</Index>\n";
                paramXml += "<Value>" + entry.Value + "</Value>\n";
                paramXml += "</BExSer_ParameterValue>\n";

                resultXml += paramXml;
            }

            resultXml += "</ArrayOfBExSer_ParameterValue>\n";

            return resultXml;
        }

        /// <summary>
        /// Returns the COMPID of the directory row whose COMPUID equals the E_COMPUID export, using
        /// an exact, case-sensitive comparison. The result is null when the function is
        /// unavailable, the id is empty, the invoke fails, the export is empty, or no row matches.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "Methode wird nur in ValidateExcelSheets aufgerufen und dort auf null geprüft.")]
        [SuppressMessage("Microsoft.Design", "CA1031", Justification = "We want to catch any RFC exception to check if RSZ_X_COMPONENT_GET is supported.")]
        public static string call_RSZ_X_COMPONENT_GET(string iDestinationName, string iSessionId, string iGenuniid)
        {
            string oCompId = null;

            var function = GetRfcFunction(iDestinationName, RFC_RSZ_X_COMPONENT_GET);
            if (function != null && !string.IsNullOrEmpty(iGenuniid))
            {
                function.SetValue(RFC_I_GENUNIID, iGenuniid);

                if (CrRfcProxy.InvokeRfcFunction(function, CrRfcProxy.TryGetDestination(iDestinationName), iSessionId))
                {
                    string compUid = function.GetString(RFC_E_COMPUID);
                    if (!string.IsNullOrEmpty(compUid))
                    {
                        IRfcTable compDir = function.GetTable(RFC_C_T_COMPDIR);

                        if (compDir != null && compDir.RowCount > 0)
                        {
                            // The loop does not stop at a match, so if several rows share the
                            // COMPUID, the last one's COMPID is returned.
                            for (int i = 0; i < compDir.RowCount; i++)
                            {
                                IRfcStructure currComp = compDir[i];

                                var currCompUid = currComp.GetString(RFC_COMPUID);

                                if (!string.IsNullOrEmpty(currCompUid) && currCompUid.Equals(compUid))
                                {
                                    oCompId = currComp.GetString(RFC_COMPID);
                                }
                            }
                        }
                    }
                }
            }

            return oCompId;
        } // method


        /// <summary>
        /// Unlike call_RSZ_X_COMPONENT_GET, this reads the E_COMPID export directly with no table
        /// scan. It returns null only when the function is unavailable, the id is empty or the
        /// invoke fails.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "Methode wird nur in ValidateExcelSheets aufgerufen und dort auf null geprüft.")]
        [SuppressMessage("Microsoft.Design", "CA1031", Justification = "We want to catch any RFC exception to check if RSZ_X_COMPID_FROM_GENUNIID_GET is supported.")]
        public static string call_RSZ_X_COMPID_FROM_GENUNIID_GET(string iDestinationName, string iSessionId, string iGenuniid)
        {
            string oCompId = null;

            var function = GetRfcFunction(iDestinationName, RFC_RSZ_X_COMPID_FROM_GENUNIID_GET);
            if (function != null && !string.IsNullOrEmpty(iGenuniid))
            {
                function.SetValue(RFC_I_GENUNIID, iGenuniid);

                if (CrRfcProxy.InvokeRfcFunction(function, CrRfcProxy.TryGetDestination(iDestinationName), iSessionId))
                {
                    oCompId = function.GetString(RFC_E_COMPID);
                }
            }

            return oCompId;
        } // method
    }
}
