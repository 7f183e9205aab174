/*
 * Wraps remote function calls to a BW backend for opening, saving, deleting and closing stored
 * objects, searching and expanding repository nodes, altering node references and fetching a
 * reentry ticket. Each Call_ method reaches GetRfcFunction, which registers the class's function
 * list once per destination name in shared static state and then returns the function handle. The
 * method then fills import fields, invokes the function through the base class InvokeRfcFunction
 * with the destination and session id, and reads export fields and tables. Most methods pass the
 * server's message table to GetMessageType. Some methods also fail on error or abort message
 * types, while others report only whether the invocation succeeded. Search results are turned into
 * object service info instances by mapping server object types to browsing types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SAP.Middleware.Connector;
using System.IO;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc
{
    /// <summary>
    /// Static-only proxy: the private constructor prevents instances, and all state lives in the
    /// two static lists, so registrations are shared by every caller in the process.
    /// </summary>
    public class CrTlogoRfcProxy : CrRfcProxy
    {
        #region Private Members

        /// <summary>
        /// The rfc functions that are needed by the proxy. This list is initialized in constructor.
        /// </summary>
        private static readonly List<string> RfcFunctions;

        /// <summary>
        /// The destinations that are registered with this proxy.
        /// </summary>
        private static readonly List<String> Destinations;
        #endregion Private Members

        #region Constructor

        /// <summary>
        /// Private constructor (static access only).
        /// </summary>
        private CrTlogoRfcProxy()
        {
        }


        /// <summary>
        /// Runs once before first use of the class, so both lists exist before Init reads them;
        /// Destinations starts empty and fills lazily as destinations are used.
        /// </summary>
        static CrTlogoRfcProxy()
        {
            //Destination need to be created per Query
            Destinations = new List<String>();
            //Initialize the functions.
            RfcFunctions = new List<String>
            {
                "RSAO_BICS_OPEN",
                "RSAO_BICS_SAVE",
                "RSAO_BICS_DELETE",
                "RSOBJS_ALTER_NODE_REFS",
                "RSAO_GET_REENTRY_TICKET"
            };
        }

        #endregion Constructor

        #region Initialization

        /// <summary>
        /// Registers the needed functions for the given destination.
        /// </summary>
        protected static void Init(string destination)
        {
            // The Contains check makes registration happen at most once per destination name; a
            // second call with the same name skips the base Init entirely.
            if (RfcFunctions.Count > 0 && !Destinations.Contains(destination))
            { 
                // Hands the whole function list to the base class Init for this destination.
                Init(destination, RfcFunctions);
                // The name is recorded only after the base Init returns, so if registration
                // throws, the next call for that destination tries again.
                Destinations.Add(destination);
            }
        }

        /// <summary>
        /// Single entry point for obtaining a function handle: registration for the destination is
        /// ensured first, then the handle is looked up. The Call_ methods check the result for null
        /// in different ways before using it.
        /// </summary>
        protected static IRfcFunction GetRfcFunction(string destination, string functionName)
        {
            Init(destination);
            return GetInternalRfcFunction(destination, functionName);
        }
        #endregion Initialization

        #region RFC Functions

        /// <summary>
        /// Opens the object
        /// </summary>
        /// <param name="destination">connection name</param>
        /// <param name="sessionId">session id</param>
        /// <param name="content">File content</param>
        public static bool Call_RSAO_BICS_OPEN(
            string destination, 
            string sessionId, 
            string techName,
            string objectType,
            string lastChangedAt,
            out byte[] content,
            out string fileType,
            out string description,
            out string owner,
            out string lastChangedBy,
            out DateTime? lastChangedAtServer,
            out List<RsAoObjXref> refTable,
            out bool cache,
            out bool changeAllowed)
        {
            // NOTE: You must call this method with all out parameters.

            content = null;
            // Every out value gets a default first, so a failed lookup or invocation still returns
            // defined values: nulls, false flags and an empty (not null) reference list.
            description = null;
            owner = null;
            lastChangedBy = null;
            lastChangedAtServer = null;
            fileType = null;
            cache = false;
            changeAllowed = false;
            refTable = new List<RsAoObjXref>();

            // get the function
            IRfcFunction rfcFunction = GetRfcFunction(destination, "RSAO_BICS_OPEN");
            // set import fields   
            if (rfcFunction != null)
            {
                // The technical name and object type are set through the helper, whose name says
                // an empty value leaves the field unset.
                TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_TECHNAME", techName);
                TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_OBJTYPE", objectType);
                try
                {
                    // Probing the metadata throws RfcInvalidParameterException when the server's
                    // function has no IV_OBJ_TIMESTAMP parameter; in that case the catch skips
                    // setting the timestamp and the open proceeds with the other two fields.
                    rfcFunction.GetElementMetadata("IV_OBJ_TIMESTAMP");
                    TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_OBJ_TIMESTAMP", lastChangedAt);
                }
                catch(RfcInvalidParameterException)    // EML-56853 compatibility change to call against old connection services
                {
                    // if lastChangedAt parameter is not available for XCS = 3.4 and SP3
                }
            }

            // The null check short-circuits, so InvokeRfcFunction is called only when a function
            // handle was obtained; retVal is false otherwise.
            bool retVal = (rfcFunction != null && InvokeRfcFunction(rfcFunction, TryGetDestination(destination), sessionId));
            if (retVal)
            {
                // The root object structure holds the payload and header data; its fields are read
                // only after a successful invocation, so failed calls keep the defaults set above.
                IRfcStructure structure = rfcFunction.GetStructure("E_S_AO_ROOT_OBJ");
                content = structure.GetByteArray("CONTENT");
                fileType= structure.GetString("FILETYPE");
                description = structure.GetString("DESCR");
                owner = structure.GetString("OWNER");
                lastChangedBy = structure.GetString("TSTPNM");
                string timeStamp = structure.GetString("TIMESTMP");
                // The server returns the change time as an ABAP-format string, which the helper
                // converts to a nullable DateTime.
                lastChangedAtServer = TlogoProxyHelper.AbapStringToDateTime(timeStamp);

                // The authorization profile is read through Try helpers, so a missing structure or
                // missing field leaves cache and changeAllowed at false instead of throwing.
                if (TlogoProxyHelper.TryGetStructure(rfcFunction, "E_S_AUTH_PROFILE", out IRfcStructure subStructure) && subStructure != null)
                {
                    if (TlogoProxyHelper.TryGetString(subStructure, "CACHE", out string resultCache))
                    {
                        // The ABAP flag string is converted to bool by the helper, following the
                        // ABAP convention where "X" marks true.
                        cache = TlogoProxyHelper.AbapStringToBool(resultCache);
                    }
                    if (TlogoProxyHelper.TryGetString(subStructure, "CHANGE", out string changeAllowedResult))
                    {
                        changeAllowed = TlogoProxyHelper.AbapStringToBool(changeAllowedResult);
                    }
                }

                // Each row of the cross-reference export table becomes one RsAoObjXref, appended
                // in server order to the list created above.
                IRfcTable refTableResultTable = rfcFunction.GetTable("E_T_AO_XREF_OBJ");
                refTable.AddRange(
                    refTableResultTable.Select(s => new RsAoObjXref()
                    {
                        AscType = s.GetInt("ASC_TYPE"),
                        ObjName = s.GetString("OBJNM"),
                        SystemAlias = s.GetString("S_ALIAS"),
                        SubType = s.GetString("SUBTYPE"),
                        SystemConnection = s.GetString("SYSCON"),
                        SystemConnectionType = s.GetInt("SYSCON_TYPE"),
                        Tlogo = s.GetString("TLOGO"),
                    }));
            }

            // With no function handle this passes null to GetMessageType, which still runs for the
            // session.
            var returnMessages = rfcFunction?.GetTable("E_T_MESSAGES");
            string msgType = GetMessageType(returnMessages, sessionId);

            // Success needs both a successful invocation and a message type other than "E" or "A";
            // for example a warning "W" still yields true, while an error message turns a
            // completed call into false.
            return retVal && (msgType != "E" && msgType != "A");
        }

        /// <summary>
        /// Saves the object
        /// </summary>
        /// <param name="destination">connection name</param>
        /// <param name="sessionId">session id</param>
        public static bool Call_RSAO_BICS_SAVE(
            string destination, 
            string sessionId,
            string techName,
            string description,
            byte[] content,
            string objectType,
            string fileType,
            string docVersion,
            List<RsAoObjXref> refTable,
            out bool isUpdated)
        {
            // Defaults to false so any failure path reports no update.
            isUpdated = false;
            // get the function

            IRfcFunction rfcFunction = GetRfcFunction(destination, "RSAO_BICS_SAVE");

            // set import fields
            TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_TECHNAME", techName);
            // Empty strings are not sent, so an empty description or file type leaves the
            // server-side import field at its initial value.
            TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_DESCRIPTION", description);
            // Content is a byte array and uses the not-null variant, so an empty array is still
            // sent while a null one is not.
            TlogoProxyHelper.SetValueIfNotNull(rfcFunction, "IV_CONTENT", content);
            TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_OBJTYPE", objectType);
            TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_FILETYPE", fileType);
            TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_DOCVERSION", docVersion);
            // Cross-references are written only when a list is given and the function handle
            // exists; a null list leaves I_T_AO_XREF_OBJ empty.
            if (refTable != null && rfcFunction != null)
            {
                IRfcTable xrefObjects = rfcFunction.GetTable("I_T_AO_XREF_OBJ");
                foreach (RsAoObjXref rsAoObjXref in refTable)
                {
                    // Each row is created from the table's own line type, filled field by field
                    // and appended, so the order of refTable is kept in the import table.
                    var line = xrefObjects.Metadata.LineType.CreateStructure();
                    line.SetValue("ASC_TYPE", rsAoObjXref.AscType);
                    line.SetValue("OBJNM", rsAoObjXref.ObjName);
                    line.SetValue("S_ALIAS", rsAoObjXref.SystemAlias);
                    line.SetValue("SUBTYPE", rsAoObjXref.SubType);
                    line.SetValue("SYSCON", rsAoObjXref.SystemConnection);
                    line.SetValue("SYSCON_TYPE", rsAoObjXref.SystemConnectionType);
                    line.SetValue("TLOGO", rsAoObjXref.Tlogo);
                    xrefObjects.Append(line);
                }
            }

            // InvokeRfcFunction is reached here whether or not a function handle was found.
            var retVal = InvokeRfcFunction(rfcFunction, TryGetDestination(destination), sessionId);
            if (retVal)
            {
                string resultUpdated = rfcFunction?.GetString("E_V_UPDATED");
                // Only an exact "X" in E_V_UPDATED marks the object as updated; any other value,
                // including a blank, leaves isUpdated false.
                if (!string.IsNullOrEmpty(resultUpdated) && resultUpdated == "X")
                {
                    isUpdated = true;
                }
            }
           
            var returnMessages = rfcFunction?.GetTable("E_T_MESSAGES");
            string msgType = GetMessageType(returnMessages, sessionId);
            // An empty message table is reported to the user as a localized unknown save error,
            // independent of retVal; a null table (no function handle) adds no such message.
            if (returnMessages != null && returnMessages.RowCount ==0)
            {
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error,
                    CoLanguageOptions.GetLocalizedText("cmd.xl.os.saveTlogoUnknown", "Unknown Error - Document could not be saved!"))
                );
            }
            // Same rule as opening: an invocation that succeeded but returned an "E" or "A"
            // message makes the save report false.
            return retVal && (msgType != "E" && msgType != "A");
        }

        /// <summary>
        /// Deletes the object via: RSAO_BICS_DELETE
        /// </summary>
        /// <param name="destination">connection name</param>
        /// <param name="sessionId">session id</param>
        public static bool Call_RSAO_BICS_DELETE(string destination, string sessionId, string techName, string objectType, bool forceDelete)
        {
            // get the function
            IRfcFunction rfcFunction = GetRfcFunction(destination, "RSAO_BICS_DELETE");

            // set import fields
            TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_TECHNAME", techName);
            // Unlike open, delete sets both fields without first checking the function handle.
            TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_OBJTYPE", objectType);
            if (forceDelete && rfcFunction != null)
            {
                // The force flag is set only when requested and uses the ABAP "X" convention;
                // otherwise IV_FORCE_DELETE keeps its initial value.
                rfcFunction.SetValue("IV_FORCE_DELETE", "X");
            }

            // Invocation happens even if no function handle was returned.
            var retVal = InvokeRfcFunction(rfcFunction, TryGetDestination(destination), sessionId);
            var returnMessages = rfcFunction?.GetTable("E_T_MESSAGES");
            string msgType = GetMessageType(returnMessages, sessionId);

            // The result reflects only whether the invocation succeeded; message types found by
            // GetMessageType do not change it, unlike open and save.
            return retVal;
        }
        #endregion

        #region Real Helpers
        /// <summary>
        /// Builds the object service info that matches a browsing type. Any browsing type not
        /// listed, including null from a failed map lookup, falls through the switch and yields
        /// null, which the caller uses to skip the node.
        /// </summary>
        private static ICoObjectServiceInfo GetObjectServiceInstance(string browsingType, string id, string iconType)
        {
            ICoObjectServiceInfo result = null;
            // A switch on a null string matches no case, so result stays null for unknown types.
            switch (browsingType)
            {
                case "Query":
                case "QueryView":
                    result = new CoDataSourceInfo(id);
                    break;
                case "Cube":
                    // For cubes a leading "!!A" prefix is removed regardless of case, for example
                    // "!!aSALES" becomes "SALES", and the shortened id is used both for the
                    // constructor and for the fallback Id assignment below.
                    if (id.StartsWith("!!A", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Substring(3) drops exactly the three prefix characters checked above.
                        id = id.Substring(3);
                    }
                    result = new CoDataSourceInfo(id);
                    break;
                case "PlanningSequence":
                    result = new CoPlanningObjectInfo(CoePlanningObjectType.Sequence);
                    break;
                case "PlanningFunction":
                    result = new CoPlanningObjectInfo(CoePlanningObjectType.Function);
                    break;
                case "PlanningDeltaALVL":
                    result = new CoPlanningObjectInfo(CoePlanningObjectType.ALVL);
                    break;
                case "PlanningModel":
                    result = new CoPlanningObjectInfo(CoePlanningObjectType.Model);
                    break;
                case "Excel":
                    // Workbooks default to document version "02"; only the 1.x workbook icon type
                    // switches them to "00". Presentations follow the same rule with their own 1.x
                    // icon type.
                    result = new CoDocumentInfo { DocVersion = "02" };
                    if (iconType == OsNodeTypeLeaf.PIONEER_WORKBOOK_1_X.getName())
                    {
                        result.DocVersion = "00";
                    }
                    break;
                case "Powerpoint":
                    result = new CoDocumentInfo() { DocVersion = "02" };
                    if (iconType == OsNodeTypeLeaf.PIONEER_PRESENTATION_1_X.getName())
                    {
                        result.DocVersion = "00";
                    }
                    break;
                case "Filter":
                    result = new CoPlanningObjectInfo(CoePlanningObjectType.Filter);
                    break;
                case "Analyzer":
                    result = new CoDocumentInfo();
                    break;
            }

            // The id is assigned only when the created instance has no Id yet, so an Id already
            // set by a constructor is kept.
            if (result != null && string.IsNullOrEmpty(result.Id))
            {
                result.Id = id;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Just for BW datasource e.g. CDS views/ ODATA services.
        /// </summary>
        public static bool Call_RSOBJS_GET_NODES_DirectBWSearch(OsNodeTypeLeaf[] leaveTypes, string searchString, bool inKey, bool inText,
            int maxRows, ISystemInfo systemInfo, out List<ICoObjectServiceInfo> resultNodes, out List<KeyValuePair<string, string>> cdsViewNames, out List<KeyValuePair<string, List<string>>> serviceNames)
        {
            // Convenience overload that passes an empty BPC environment, which makes NewSearch
            // skip the environment filter row.
            return Call_RSOBJS_GET_NODES_DirectBWSearch(leaveTypes, searchString, inKey, inText, maxRows, "",
                systemInfo, out resultNodes, out cdsViewNames, out serviceNames);
        }

        /// <summary>
        /// Just for BW datasource e.g. CDS views/ ODATA services.
        /// </summary>
        public static bool Call_RSOBJS_GET_NODES_DirectBWSearch(OsNodeTypeLeaf[] leaveTypes, string searchString, bool inKey, bool inText,
            int maxRows, string bpcEnvironment, ISystemInfo systemInfo, out List<ICoObjectServiceInfo> resultNodes, out List<KeyValuePair<string, string>> cdsViewNames, out List<KeyValuePair<string, List<string>>> serviceNames)
        {
            // The system's runtime id is used as the destination name, and the alias is passed to
            // NewSearch in its sessionId parameter.
            string conectionName = systemInfo.RuntimeId;
            string systemAlias = systemInfo.Alias;
            resultNodes = new List<ICoObjectServiceInfo>();
            cdsViewNames = null;
            serviceNames = null;
            //Get correct object types for leave types
            List<string> objectTypes = new List<string>();
            foreach (var leaveType in leaveTypes)
            {
                // Leaf types without a mapping are skipped. If none map, objectTypes is empty,
                // NewSearch returns false, and this method returns false with an empty resultNodes
                // and null name lists.
                TlogoProxyHelper.LeaveTypeToObjectServiceTypeMap.TryGetValue(leaveType, out string objectServiceType);
                if (objectServiceType != null)
                {
                    objectTypes.Add(objectServiceType);
                }                
            }

            // Both output tables come from the same remote call; nodesAdd can be null when the
            // server's function has no additional node table.
            bool retVal = Call_RSOBJS_GET_NODES_NewSearch(conectionName, systemAlias, objectTypes.ToArray(), searchString,
                inKey, inText, maxRows, bpcEnvironment,
                out IRfcTable nodes, out IRfcTable nodesAdd);
            // On failure the outputs stay as initialized: resultNodes empty, cdsViewNames and
            // serviceNames null.
            if (!retVal)
            {
                return false;
            }

            foreach (IRfcStructure node in nodes)
            {
                string iconType = node.GetString("ICON_TYPE");
                string objKey = node.GetString("OBJ_KEY");
                string objType = node.GetString("OBJ_TYPE");
                // OBJ_TYPE is translated to a browsing type; an unmapped type leaves browsingType
                // null and the node is dropped by the null check below.
                TlogoProxyHelper.ObjectTypeToBrowsingTypeMap.TryGetValue(objType, out string browsingType);

                // The icon type is passed along because it decides the document version for
                // workbooks and presentations.
                ICoObjectServiceInfo objectServiceInstance = GetObjectServiceInstance(browsingType, objKey, iconType);
                if (objectServiceInstance != null)
                {
                    string objText = node.GetString("OBJ_TEXT");
                    objectServiceInstance.Name = objText;
                    objectServiceInstance.BrowsingType = browsingType;
                    objectServiceInstance.SystemInfo = systemInfo;
                    // Search hits are returned as a flat list, so every node is marked as having
                    // no children.
                    objectServiceInstance.HasChildren = false;
                    resultNodes.Add(objectServiceInstance);
                }
            }

            // The name lists are created only when the additional table exists; callers must
            // handle null lists when the server does not return it.
            if (nodesAdd != null)
            {
                cdsViewNames = new List<KeyValuePair<string, string>>();
                serviceNames = new List<KeyValuePair<string, List<string>>>();
                foreach (IRfcStructure nodeAdd in nodesAdd)
                {
                    string objKey = nodeAdd.GetString("OBJ_KEY");
                    string cdsView = nodeAdd.GetString("CDS_VIEWNAME");
                    // Each additional row carries its own nested SERVICES table; the first column
                    // of every nested row is taken as a service name, and both lists are keyed by
                    // the same OBJ_KEY in the same order.
                    List<string> serviceName = nodeAdd.GetTable("SERVICES")
                        .Select(service => service.GetString(0)).ToList();
                    cdsViewNames.Add(new KeyValuePair<string, string>(objKey, cdsView));
                    serviceNames.Add(new KeyValuePair<string, List<string>>(objKey, serviceName));
                }
            }
            return true;
        }



        /// <summary>
        /// Get the nodes as specifed in the parameter
        /// </summary>
        /// <param name="destination">connection name</param>
        /// <param name="sessionId">session id</param>
        public static bool Call_RSOBJS_GET_NODES_NewSearch(string destination, string sessionId, string[] objectTypes, String searchString,
            bool searchInKey, bool searchInText, int maxRows, string bpcEnvironment,
            out IRfcTable nodes, out IRfcTable nodesAdd)
        {
            // Both tables start null so early returns hand back no data.
            nodes = null;
            nodesAdd = null;

            // get the function
            IRfcFunction rfcFunction = GetRfcFunction(destination, "RSOBJS_GET_NODES");
            // A missing function or an empty or null type list ends the search without a remote
            // call; the rest of the method can therefore rely on at least one object type.
            if (rfcFunction == null || objectTypes == null || objectTypes.Length == 0)
            {
                return false;
            }

            // The main parameters leave OBJ_TYPE blank because the object types are passed as
            // search attribute rows below.
            IRfcStructure parameterStructure = rfcFunction.GetStructure("I_S_PARAMS");
            parameterStructure.SetValue("OBJ_TYPE", "");
            parameterStructure.SetValue("OBJ_VIEW", "SN");
            parameterStructure.SetValue("DISP_MODE", "O");

            // Booleans are converted to the ABAP flag convention: "X" for true, a single blank for
            // false.
            var objInKey = searchInKey ? "X" : " ";

            var objInText = searchInText ? "X" : " ";

            IRfcStructure searchStruct = rfcFunction.GetStructure("I_S_SEARCH_PARAMS");
            searchStruct.SetValue("SEARCH_STRING", searchString);
            searchStruct.SetValue("SEARCH_IN_KEY", objInKey);
            searchStruct.SetValue("SEARCH_IN_TEXT", objInText);

            // A MAX_ROWS attribute row is added only for positive values; zero or negative means
            // no limit row is sent.
            if (maxRows > 0)
            {
                // Limit the number of search results to max rows
                IRfcTable searchAttr = rfcFunction.GetTable("I_T_SEARCH_ATTR");
                // In the connector, Append adds an empty row and makes it the current row, so
                // CurrentRow is the new row to fill.
                searchAttr.Append();
                IRfcStructure maxRowsAttribute = searchAttr.CurrentRow;
                maxRowsAttribute.SetValue("OBJ_TYPE", "");
                maxRowsAttribute.SetValue("SEARCH_ATR", "MAX_ROWS");
                maxRowsAttribute.SetValue("NAME", "");
                maxRowsAttribute.SetValue("VALUE", maxRows);
                maxRowsAttribute.SetValue("ATR_TYPE", "");
            }

            // All attribute rows go into the same I_T_SEARCH_ATTR table, in order: optional
            // MAX_ROWS, one row per object type with ATR_TYPE "O", then the optional ENVM row. For
            // example maxRows 50, two types and no environment give three rows.
            if (objectTypes.Length > 0)
            {
                IRfcTable searchAttr2 = rfcFunction.GetTable("I_T_SEARCH_ATTR");
                foreach (string objectType in objectTypes)
                {
                    searchAttr2.Append();
                    IRfcStructure objTypeAttribute = searchAttr2.CurrentRow;
                    objTypeAttribute.SetValue("OBJ_TYPE", objectType);
                    objTypeAttribute.SetValue("SEARCH_ATR", "");
                    objTypeAttribute.SetValue("NAME", "");
                    objTypeAttribute.SetValue("VALUE", "");
                    objTypeAttribute.SetValue("ATR_TYPE", "O");
                }
            }

            //Check for given BPC environment to filter queries correctly
            if (!string.IsNullOrEmpty(bpcEnvironment))
            {
                // The environment row restricts results to the given BPC environment; it is
                // appended after the type rows.
                IRfcTable searchAttr3 = rfcFunction.GetTable("I_T_SEARCH_ATTR");
                searchAttr3.Append();
                IRfcStructure bpcEnvAttribute = searchAttr3.CurrentRow;
                bpcEnvAttribute.SetValue("OBJ_TYPE", "");
                bpcEnvAttribute.SetValue("SEARCH_ATR", "ENVM");
                bpcEnvAttribute.SetValue("NAME", "");
                bpcEnvAttribute.SetValue("VALUE", bpcEnvironment);
                bpcEnvAttribute.SetValue("ATR_TYPE", "");
            }

            // invoke the call
            var retVal = InvokeRfcFunction(rfcFunction, TryGetDestination(destination), sessionId);

            // extract result nodes
            nodes = rfcFunction.GetTable("E_T_NODES");

            //Take the addition nodes as well!
            int indexOfItab = rfcFunction.Metadata.TryNameToIndex("E_TX_NODES_ADD");
            // TryNameToIndex returns a negative index when the server's function has no
            // E_TX_NODES_ADD parameter, so nodesAdd stays null in that case.
            if (indexOfItab >= 0)
            {
                nodesAdd = rfcFunction.GetTable(indexOfItab);
            }

            // Messages are passed to GetMessageType, but only the invocation result is returned.
            var returnMessages = rfcFunction.GetTable("E_T_MESSAGE");
            string msgType = GetMessageType(returnMessages, sessionId);

            // nodes is read even when the invocation failed, so callers should check the return
            // value before using it.
            return retVal;
        }

        /// <summary>
        /// Get the key of a role definition.
        /// </summary>
        /// <param name="destination">connection name</param>
        /// <param name="roleNodeId">the parent node-id in case of query view queries.</param>
        /// <param name="roleKey">OUTPUT the node-id in case of query view queries.</param>
        public static bool Call_RSOBJS_GET_NODES_GetRoleKeyOfRole(string destination, string sessionId, string workbookObjKey, string roleNodeId, out string roleKey)
        {
            // roleKey stays null if either input is empty or the function cannot be obtained.
            roleKey = null;
            // Both the workbook key and the node id to expand are required; an empty one returns
            // false without a remote call.
            if (string.IsNullOrEmpty(workbookObjKey) || string.IsNullOrEmpty(roleNodeId))
            {
                return false;
            }

            // get the function
            IRfcFunction rfcFunction = GetRfcFunction(destination, "RSOBJS_GET_NODES");
            if (rfcFunction == null)
            {
                return false;
            }

            // The call expands the given role node by setting EXPAND_NODE_ID, with the object
            // type, view and display mode fixed for this lookup.
            IRfcStructure parameterStructure = rfcFunction.GetStructure("I_S_PARAMS");
            parameterStructure.SetValue("OBJ_TYPE", "AAOE");
            parameterStructure.SetValue("OBJ_VIEW", "RO");
            parameterStructure.SetValue("DISP_MODE", "O");
            parameterStructure.SetValue("EXPAND_NODE_ID", roleNodeId);

            // invoke the call
            var retVal = InvokeRfcFunction(rfcFunction, TryGetDestination(destination), sessionId);

            // extract result nodes
            IRfcTable nodes = rfcFunction.GetTable("E_T_NODES");
            // The helper searches the returned nodes for the row whose OBJ_KEY equals the workbook
            // key and reads its ROLE_KEY.
            roleKey = TlogoProxyHelper.GetCellValue(nodes, "OBJ_KEY", workbookObjKey, "ROLE_KEY");

            var returnMessages = rfcFunction.GetTable("E_T_MESSAGE");
            string msgType = GetMessageType(returnMessages, sessionId);

            // The return value only reports whether the invocation succeeded, not whether a
            // matching row and role key were found.
            return retVal;
        }

        /// <summary>
        /// Looks up the role key of a query view folder node by expanding that node and reading the
        /// ROLE_KEY of the row for the node itself.
        /// </summary>
        public static bool Call_RSOBJS_GET_NODES_GetRoleKeyOfQueryViewFolder(string destinationName, string sessionId, 
            string roleNodeId, out string roleKey)
        {
            roleKey = null;
            if (string.IsNullOrEmpty(roleNodeId))
            {
                return false;
            }

            // get the function
            IRfcFunction rfcFunction = GetRfcFunction(destinationName, "RSOBJS_GET_NODES");
            if (rfcFunction == null)
            {
                return false;
            }

            IRfcStructure parameterStructure = rfcFunction.GetStructure("I_S_PARAMS");
            parameterStructure.SetValue("OBJ_TYPE", "VW3X");
            parameterStructure.SetValue("OBJ_VIEW", "RO");
            // Differs from the query view lookup only in display mode "S" and in which column is
            // matched.
            parameterStructure.SetValue("DISP_MODE", "S");
            parameterStructure.SetValue("EXPAND_NODE_ID", roleNodeId);

            // invoke the call
            var retVal = InvokeRfcFunction(rfcFunction, TryGetDestination(destinationName), sessionId);

            // extract result nodes
            IRfcTable nodes = rfcFunction.GetTable("E_T_NODES");
            // The match is on NODE_ID equal to the expanded node id, so the role key belongs to
            // the folder node rather than to a child object.
            roleKey = TlogoProxyHelper.GetCellValue(nodes, "NODE_ID", roleNodeId, "ROLE_KEY");

            var returnMessages = rfcFunction.GetTable("E_T_MESSAGE");
            GetMessageType(returnMessages, sessionId);

            return retVal;
        }

        /// <summary>
        /// Looks up the role key of one query view below a parent node; it returns false without a
        /// remote call when either input is empty.
        /// </summary>
        public static bool Call_RSOBJS_GET_NODES_GetRoleKeyOfQueryView(string destination, string sessionId, 
           string queryView, string parentNodeId, out string roleKey)
        {
            roleKey = null;
            if (string.IsNullOrEmpty(parentNodeId) || string.IsNullOrEmpty(queryView))
            {
                return false;
            }

            // get the function
            IRfcFunction rfcFunction = GetRfcFunction(destination, "RSOBJS_GET_NODES");
            if (rfcFunction == null)
            {
                return false;
            }

            IRfcStructure parameterStructure = rfcFunction.GetStructure("I_S_PARAMS");
            parameterStructure.SetValue("OBJ_TYPE", "VW3X");
            parameterStructure.SetValue("OBJ_VIEW", "RO");
            parameterStructure.SetValue("DISP_MODE", "O");
            parameterStructure.SetValue("EXPAND_NODE_ID", parentNodeId);

            // invoke the call
            var retVal = InvokeRfcFunction(rfcFunction, TryGetDestination(destination), sessionId);

            // extract result nodes
            IRfcTable nodes = rfcFunction.GetTable("E_T_NODES");
            // The helper finds the row whose OBJ_KEY equals the query view name and reads its
            // ROLE_KEY.
            roleKey = TlogoProxyHelper.GetCellValue(nodes, "OBJ_KEY", queryView, "ROLE_KEY");

            var returnMessages = rfcFunction.GetTable("E_T_MESSAGE");
            GetMessageType(returnMessages, sessionId);

            return retVal;
        }

        /// <summary>
        /// Deletes a query view, or only checks whether it could be deleted. A non-null isUsed asks
        /// for a where-used check; passing null skips it and leaves isUsed null.
        /// </summary>
        public static bool Call_RSOBJS_DELETE(string destination, string sessionId, string queryViewTechName,
            bool checkOnly, ref bool? isUsed)
        {
            bool result = false;

            // A requested flag is reset to false first, so it becomes true only through the
            // where-used check below.
            if (isUsed != null)
            {
                isUsed = false;
            }

            // get the function
            IRfcFunction rfcFunction = GetRfcFunction(destination, "RSOBJS_DELETE");
            if (rfcFunction == null)
            {
                return false;
            }

            IRfcStructure parameterStructure = rfcFunction.GetStructure("I_S_PARAMS");
            // The same technical name serves as both the object key and the technical name, with
            // the object type fixed to query view.
            parameterStructure.SetValue("OBJ_KEY", queryViewTechName);
            parameterStructure.SetValue("OBJ_TECHNAME", queryViewTechName);
            parameterStructure.SetValue("OBJ_TYPE", "VWQV");

            IRfcStructure deleteOptionsStructure = rfcFunction.GetStructure("I_DELETE_OPTIONS");
            // Only the check-only option can be switched on; deleting locked or used objects is
            // always sent as blank (not allowed).
            deleteOptionsStructure.SetValue("CHECK_ONLY", checkOnly ? "X" : " ");
            deleteOptionsStructure.SetValue("DELETE_IF_LOCKED", " ");
            deleteOptionsStructure.SetValue("DELETE_IF_USED", " ");

            bool rfcCallResult = InvokeRfcFunction(rfcFunction, TryGetDestination(destination), sessionId);
            // On a failed invocation the method returns before reading results, so the message
            // table is not passed to GetMessageType on this path.
            if (!rfcCallResult)
            {
                return false;
            }

            IRfcStructure resultStructure = rfcFunction.GetStructure("E_S_CHECK_RESULT");
            if (resultStructure != null)
            {
                // The result is true only for an exact "X" in OVERALL_OK; a blank or any other
                // value keeps it false.
                string overallOk = resultStructure.GetString("OVERALL_OK");
                if (!string.IsNullOrEmpty(overallOk) && overallOk.Equals("X"))
                {
                    result = true;
                    if (isUsed != null)
                    {
                        // Usage is reported only when the check passed and the where-used list has
                        // at least one row.
                        IRfcTable whereUsedTable = rfcFunction.GetTable("E_T_WHERE_USED_LIST");
                        if (whereUsedTable.Count > 0)
                        {
                            isUsed = true;
                        }
                    }
                }
            }

            var returnMessages = rfcFunction.GetTable("E_T_MESSAGE");
            GetMessageType(returnMessages, sessionId);

            // Unlike most methods here, the result comes from the server's check outcome, not from
            // the invocation status alone.
            return result;
        }

        /// <summary>
        /// Closes an opened object; a missing function returns false without a remote call.
        /// </summary>
        public static bool Call_RSAO_BICS_CLOSE(string destination, string sessionId, string techName, string objectType)
        {
            // get the function
            IRfcFunction rfcFunction = GetRfcFunction(destination, "RSAO_BICS_CLOSE");
            if (rfcFunction == null)
            {
                return false;
            }
            // set import fields   
            TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_TECHNAME", techName);
            // A missing function returns false above before any field is set.
            TlogoProxyHelper.SetValueIfNotEmpty(rfcFunction, "IV_OBJTYPE", objectType);
            // The result reflects only the invocation; the message type from E_T_MESSAGES does not
            // change it.
            var retval = InvokeRfcFunction(rfcFunction, TryGetDestination(destination), sessionId);

            // E_T_MESSAGES is used here as for open, save and delete, while the node functions
            // read E_T_MESSAGE.
            var returnMessages = rfcFunction.GetTable("E_T_MESSAGES");
            string msgType = GetMessageType(returnMessages, sessionId);

            return retval;
        }

        /// <summary>
        /// Sends one alter action for a repository node and returns the server's E_SUBRC through
        /// subRc.
        /// </summary>
        public static bool Call_RSOBJS_ALTER_NODE_REFS(string destination, string sessionId,
            InputParam inParams, RsObjDeleteOptions? deleteOptions,
            out int subRc)
        {
            // -1 is the value left in subRc when the function is missing or the invocation fails,
            // since E_SUBRC is read only on success.
            subRc = -1;

            // get the function
            IRfcFunction rfcFunction = GetRfcFunction(destination, "RSOBJS_ALTER_NODE_REFS");
            if (rfcFunction != null)
            {
                IRfcStructure parameterStructure = rfcFunction.GetStructure("I_S_PARAMS");
                parameterStructure.SetValue("ACTION", inParams.Action);
                parameterStructure.SetValue("OBJ_KEY", inParams.ObjKey);
                parameterStructure.SetValue("OBJ_TECHNAME", inParams.ObjTechName);
                parameterStructure.SetValue("OBJ_TYPE", inParams.ObjType);
                parameterStructure.SetValue("OBJ_VIEW", inParams.ObjView);
                parameterStructure.SetValue("ROLE_KEY", inParams.RoleKey);
                parameterStructure.SetValue("OBJ_TEXT", inParams.ObjText);

                // Delete options are optional; when the nullable struct has no value the
                // delete-options structure is left at its initial values.
                if (deleteOptions != null)
                {
                    RsObjDeleteOptions delOptions = deleteOptions.Value;
                    // The options are written into the fetched delete-options structure, separate
                    // from the main parameters.
                    IRfcStructure deleteOptionsStructure = rfcFunction.GetStructure("RSOBJS_S_DELETE_OPTIONS");
                    deleteOptionsStructure.SetValue("CHECK_ONLY", delOptions.CheckOnly);
                    deleteOptionsStructure.SetValue("DELETE_IF_LOCKED", delOptions.DeleteIfLocked);
                    deleteOptionsStructure.SetValue("DELETE_IF_USED", delOptions.DeleteIfUsed);
                }
            }

            // InvokeRfcFunction is reached here whether or not a function handle was found.
            var retVal = InvokeRfcFunction(rfcFunction, TryGetDestination(destination), sessionId);

            if (retVal && rfcFunction != null)
            {
                // The server's return code is read only after a successful invocation with a valid
                // handle.
                subRc = rfcFunction.GetInt("E_SUBRC");
            }

            IRfcTable returnMessages = rfcFunction?.GetTable("E_T_MESSAGE");
            if (returnMessages != null)
            {
                // The message table is searched for message class RSOBJS number 050 before the
                // messages are evaluated.
                for (int i = 0; i < returnMessages.Count; i++)
                {
                    var returnMessage = returnMessages[i];
                    if (returnMessage.GetString("MSGID") == "RSOBJS" && returnMessage.GetString("MSGNO") == "050")
                    {
                        // Only the first matching message is removed; the break also stops the
                        // loop before the shifted indexes after Delete could be read.
                        returnMessages.Delete(i);
                        // mute wrong error for SAP GUI ("No dependent objects")
                        break;
                    }
                }
            }

            GetMessageType(returnMessages, sessionId);

            return retVal;
        }

        /// <summary>
        /// Requests a reentry ticket from the server; the ticket is returned only when the server
        /// reports no error and sends a non-empty value.
        /// </summary>
        public static bool Call_RSAO_GET_REENTRY_TICKET(string destination, string sessionId, out string ticket)
        {
            bool executedSuccessful = false;
            ticket = null;

            IRfcFunction rfcFunction = GetRfcFunction(destination, "RSAO_GET_REENTRY_TICKET");
            if (rfcFunction != null)
            {
                executedSuccessful = InvokeRfcFunction(rfcFunction, TryGetDestination(destination), sessionId);
            }

            // A missing function or failed invocation returns false with ticket null.
            if (!executedSuccessful)
            {
                return false;
            }

            // E_HAS_ERROR "X" selects the error branch; the two error flags are checked
            // independently, so both can be logged for one call.
            string errorCode = rfcFunction.GetString("E_HAS_ERROR");
            if (!string.IsNullOrEmpty(errorCode) && errorCode.Equals("X"))
            {
                string ticketLogonDisabled = rfcFunction.GetString("E_TICKET_LOGON_DISABLED");
                if (!string.IsNullOrEmpty(ticketLogonDisabled) && ticketLogonDisabled.Equals("X"))
                {
                    CoLogger.Write("FM RSAO_GET_REENTRY_TICKET failed with Error Code  E_TICKET_LOGON_DISABLED",
                        CoLogger.Severity.Error, null);
                }
                // Neither error flag sets the return value; they are written to the log only.
                string ticketCreationFailed = rfcFunction.GetString("E_TICKET_CREATION_FAILED");
                if (!string.IsNullOrEmpty(ticketCreationFailed) && ticketCreationFailed.Equals("X"))
                {
                    CoLogger.Write("FM RSAO_GET_REENTRY_TICKET failed with Error Code E_TICKET_CREATION_FAILED",
                        CoLogger.Severity.Error, null);
                }
            }
            else
            {
                // An empty E_TICKET leaves ticket null even though the call is treated as
                // successful.
                string resultTicket = rfcFunction.GetString("E_TICKET");
                if (!string.IsNullOrEmpty(resultTicket))
                {
                    ticket = resultTicket;
                }
            }

            // True means only that the invocation succeeded; callers must check ticket for null to
            // know whether a ticket was issued.
            return true;
        }
    }
}
