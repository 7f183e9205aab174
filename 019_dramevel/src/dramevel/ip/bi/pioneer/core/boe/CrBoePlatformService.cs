/*
 * Queries and edits a BusinessObjects Enterprise repository through a wrapped session, extending
 * CrBoePlatformServiceBase with connection-folder lookups, ticket and credential retrieval, and
 * creation or update of AO workbook, presentation and BI variant info objects. Feature flags are
 * read from the base's AO plugin info object wrap and fall back to false when reading throws.
 * Session calls run inside an optional profiling scope, and their exceptions go to
 * CrBoeUtil.RaiseException. New and updated objects carry custom property bags that list
 * repository IDs as items named "1" to "n" followed by an SI_TOTAL count, and are then handed to
 * InternalCreateInfoObject or Update.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BusinessObjects.DSWS;
using BusinessObjects.DSWS.BIPlatform;
using BusinessObjects.DSWS.BIPlatform.Desktop;
using BusinessObjects.DSWS.Session;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;
using Connection = BusinessObjects.DSWS.BIPlatform.Desktop.Connection;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// Adds the connection-folder, ticket and AO-specific behaviour; generic info object handling,
    /// querying and creation helpers come from the base class.
    /// </summary>
    public class CrBoePlatformService : CrBoePlatformServiceBase
    {
        /// <summary>
        /// Repository CUID of the connections root folder, used as the parent filter in
        /// GetConnectionRootFolderContents and matched in ConnectionIsFolderRoot; the same literal
        /// also appears inline in the GetConnectionsRootFolder query, so both must change together.
        /// </summary>
        private const string ConnRootFolderId = "AZVXOgKIBEdOkiXzUuybja4";
        /// <summary>
        /// Cache behind ConnectionsRootFolder; it stays null until the first successful lookup.
        /// </summary>
        private BusinessObjects.DSWS.BIPlatform.Desktop.Folder _connectionsRootFolder;

        public CrBoePlatformService(CrSessionWrap session) : base(session)
        {
        }

        /// <summary>
        /// Lazy lookup: a null result is not cached, so every later access runs the repository
        /// query again until a folder is found.
        /// </summary>
        protected BusinessObjects.DSWS.BIPlatform.Desktop.Folder ConnectionsRootFolder => _connectionsRootFolder ?? (_connectionsRootFolder = GetConnectionsRootFolder());


        /// <summary>
        /// Each flag getter treats a null plugin wrap as false and turns any exception raised while
        /// reading it into a warning plus false, so callers never see a failure from these
        /// properties.
        /// </summary>
        public override bool IsDocumentCachingEnabled
        {
            get
            {
                try
                {
                    return AoPluginInfoObjectWrap != null && GetIsDocumentCachingEnabled(AoPluginInfoObjectWrap);
                }
                catch (Exception)
                {
                    CoLogger.Write("Unable to retrieve AO.PLUGIN infoObject", CoLogger.Severity.Warning);
                    return false;
                }
            }
        }

        /// <summary>
        /// Same pattern as IsDocumentCachingEnabled, reading the variants-supported flag.
        /// </summary>
        public override bool AreVariantsSupported
        {
            get
            {
                try
                {
                    return AoPluginInfoObjectWrap != null && GetAreVariantsSupported(AoPluginInfoObjectWrap);
                }
                catch (Exception)
                {
                    CoLogger.Write("Unable to retrieve AO.PLUGIN infoObject", CoLogger.Severity.Warning);
                    return false;
                }
            }
        }

        /// <summary>
        /// Same pattern, reading whether variants are switched on.
        /// </summary>
        public override bool AreVariantsEnabled
        {
            get
            {
                try
                {
                    return AoPluginInfoObjectWrap != null && GetAreVariantsEnabled(AoPluginInfoObjectWrap);
                }
                catch (Exception)
                {
                    CoLogger.Write("Unable to retrieve AO.PLUGIN infoObject", CoLogger.Severity.Warning);
                    return false;
                }
            }
        }

        /// <summary>
        /// Same pattern, reading whether global variants are switched on.
        /// </summary>
        public override bool AreGlobalVariantsEnabled
        {
            get
            {
                try
                {
                    return AoPluginInfoObjectWrap != null && GetAreGlobalVariantsEnabled(AoPluginInfoObjectWrap);
                }
                catch (Exception)
                {
                    CoLogger.Write("Unable to retrieve AO.PLUGIN infoObject", CoLogger.Severity.Warning);
                    return false;
                }
            }
        }

        /// <summary>
        /// sidSafe only labels the profiling scope and log lines; the raw sid, null included, is
        /// what gets sent to the session.
        /// </summary>
        public override string GetSapAssertionTicket(string sid)
        {
            var sidSafe = sid ?? "NULL";
            try
            {
                // A using statement accepts a null resource, so when no application or profiling
                // service exists the body runs unprofiled.
                using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.WebService, " GetSapAssertionTicket(systemId: " + sidSafe + ")"))
                {
                    // A missing session becomes an InvalidOperationException, which the catch
                    // below hands to RaiseException like any other failure.
                    var session = SessionWrap.GetBoeSession() ?? throw new InvalidOperationException("Could not get a valid BOE Session");

                    CoLogger.Write("Try to get ticket for SID '" + sid + "' from " + session.Connection?.URL, CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

                    var assertionTicket = session.getSAPAssertionTicket(sid);

                    // Only the ticket's length and its masked form are logged; if the session
                    // returned null, reading Length throws and control moves to the catch block.
                    TraceLog.Debug(AoPluginLogCategory.Connection, $"Successfully retrieved SAPAssertionTicket ({assertionTicket.Length}) for {sidSafe}: {assertionTicket.Mask()}");

                    return assertionTicket;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(AoPluginLogCategory.Connection, "Exception when retrieving SAPAssertionTicket for " + sidSafe + ":\r\n");
                // The return null below is reached only if RaiseException returns without
                // throwing.
                CrBoeUtil.RaiseException(ex, AoPluginLogCategory.Connection);
                return null;
            }
        }

        /// <summary>
        /// Same flow as GetSapAssertionTicket, but the session is used without a null check, so a
        /// missing session surfaces as an exception that the catch hands to RaiseException.
        /// </summary>
        public override string GetSamlAssertionTicket(string host, int port)
        {
            var hostSafe = host ?? "NULL";
            try
            {
                using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.WebService, $"GetSAMLAssertionTicket(host: {hostSafe} port: {port})"))
                {
                    var assertionTicket = SessionWrap.GetBoeSession().getSAMLSSOAssertionTicket(host, port);

                    CoLogger.Write($"Successfully retrieved GetSAMLAssertionTicket for {hostSafe}:{port}");

                    // The XML ticket is logged only in masked form via MaskXml.
                    TraceLog.Debug(AoPluginLogCategory.Connection, "SAML / SSO AssertionTicket from BOE " + hostSafe + ":" + Environment.NewLine + assertionTicket.MaskXml());
                    return assertionTicket;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Debug(AoPluginLogCategory.Connection, $"Exception when retrieving GetSAMLAssertionTicket for {hostSafe}:{port}: {ex.Message}");
                CrBoeUtil.RaiseException(ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the ticket getters, the "NULL" substitute replaces the key itself, so a null key
        /// requests the credential stored under the literal key "NULL".
        /// </summary>
        public override string GetSecondaryCredential(string key)
        {
            key = key ?? "NULL";
            try
            {
                using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.WebService, " GetSecondaryCredential(iKey: " + key + ")"))
                {
                    var retVal = SessionWrap.GetBoeSession().getSecondaryCredential(key);
                    CoLogger.Write("Successfully retrieved credentials for " + key);
                    // The null-conditional keeps a null credential from throwing; it is logged as
                    // an empty value.
                    CoLogger.Write("    Credentials are " + retVal?.Mask());
                    return retVal;
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("Exception when retrieving credentials for" + key, CoLogger.Severity.Warning);
                CrBoeUtil.RaiseException(ex);
                return null;
            }
        }

        /// <summary>
        /// Checks the session first, then returns the direct children of the connections root
        /// folder, limited to connection and folder kinds.
        /// </summary>
        public override List<ICrInfoObjectWrap> GetConnectionRootFolderContents()
        {
            InternalCheckSession(true);

            var infoObjectWrapList = new List<ICrInfoObjectWrap>(0);

            // Because of short-circuiting, the lazy connections-root lookup runs only when
            // RootFolder is null; when both are null an empty list comes back with no query run.
            if (RootFolder == null && ConnectionsRootFolder == null)
            {
                return infoObjectWrapList;
            }

            try
            {
                //MDS - Replace Star search start with explicit column searches if user has enabled (product performance improvement)
                var columnNames = "*";
                // The explicit column list is meant to return the same wrappable objects as "*";
                // any column the wraps read must be kept in it.
                if (BoeConfiguration.Instance.ExplicitColumnSelection.Value)
                {
                    columnNames = "SI_CUID,SI_ID,SI_NAME,SI_DESCRIPTION,SI_CREATION_TIME,SI_UPDATE_TIME,SI_KIND,SI_PARENT_CUID,SI_OWNER_CUID,SI_OWNER,SI_CONNECTION_PARAMETERS,SI_CONNECTION_TYPE,SI_CONNECTION_DATABASE, SI_SERVER,SI_CONNECTION_CONNECTSTRING";
                }
                // The parent CUID comes from the constant rather than from the fetched folder, so
                // the query runs even when that folder could not be read.
                var query = "query://{SELECT " + columnNames + " FROM CI_APPOBJECTS WHERE SI_PARENT_CUID = '" + ConnRootFolderId + "' AND (SI_KIND = 'CommonConnection' OR SI_KIND = 'CCIS.DataConnection' OR SI_KIND = 'Folder')}";

                var responseHolder = PlatformServiceGet(query, null);

                // The list is replaced only after a successful query, so if RaiseException
                // returns, the caller receives the empty list.
                infoObjectWrapList = CreateInfoObjectList(responseHolder);
            }
            catch (Exception ex)
            {
                CrBoeUtil.RaiseException(ex);
            }

            return infoObjectWrapList;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison; a null cuid gives false.
        /// </summary>
        public override bool ConnectionIsFolderRoot(string cuid)
        {
            return ConnRootFolderId.Equals(cuid);
        }

        public override string CreatePqueryObject(string name, string description, string parentId)
        {
            // Uses the base CreateInfoObject path with a fresh pQuery object and the given base
            // values.
            return CreateInfoObject(new pQuery(), name, description, parentId);
        }

        /// <summary>
        /// When the folder lookup yields null, a second hardcoded CUID is fetched through
        /// GetInfoObject instead of wrapping the folder.
        /// </summary>
        public override ICrInfoObjectWrap GetConnectionsRootInfoObject()
        {
            //hardcode cuid if folder is unavaiable => means the user is not allowed to access this folder
            if (ConnectionsRootFolder == null)
            {
                return GetInfoObject("ASHnC0S_Pw5LhKFbZ.iA_j4");
            }

            ICrInfoObjectWrap folderWrap = new CrInfoObjectWrap(ConnectionsRootFolder);
            return folderWrap;
        }

        /// <summary>
        /// Same base creation path as CreatePqueryObject, with a desktop Connection object.
        /// </summary>
        public override string CreateConnectionInfoObject(string name, string description, string parentId)
        {
            return CreateInfoObject(new Connection(), name, description, parentId);
        }

        /// <summary>
        /// Unlike GetConnectionRootFolderContents, this query ignores the parent folder and returns
        /// connections from the whole repository.
        /// </summary>
        public override List<ICrOlapConnectionInfoObjectWrap> GetOlapConnections()
        {
            var olapWrapList = new List<ICrOlapConnectionInfoObjectWrap>();

            // The session check comes after the list is allocated, but it still runs before any
            // query is sent.
            InternalCheckSession(true);

            try
            {
                //MDS - Replace Star search start with explicit column searches if user has enabled (product performance improvement)
                var columnNames = "*";
                if (BoeConfiguration.Instance.ExplicitColumnSelection.Value)
                {
                    columnNames = "SI_CUID,SI_ID,SI_Name,SI_Description,SI_CreationTime,SI_UpdateTime,SI_Kind,SI_ParentCUID,SI_OwnerCUID,SI_Owner,SI_ChildrenObjects,SI_CONNECTION_PARAMETERS";
                }
                var query = "query://{SELECT " + columnNames + " FROM CI_APPOBJECTS WHERE SI_KIND = 'CommonConnection' OR SI_KIND = 'CCIS.DataConnection'}";

                var responseHolder = PlatformServiceGet(query, null);

                // Wraps that do not implement ICrOlapConnectionInfoObjectWrap are dropped
                // silently, so the result can be shorter than the query response.
                foreach (var infoObjectWrap in CreateInfoObjectList(responseHolder))
                {
                    if (infoObjectWrap is ICrOlapConnectionInfoObjectWrap connection)
                    {
                        olapWrapList.Add(connection);
                    }
                }
            }
            catch (Exception ex)
            {
                CrBoeUtil.RaiseException(ex);
            }
            return olapWrapList;
        }

        /// <summary>
        /// Collects every change on the wrap and calls Update once at the end, only if something
        /// changed; it returns without saving for a null ID, a wrap that is not an AO object, or a
        /// kind other than AOWorkbook or AOPresentation.
        /// </summary>
        public override void UpdateAoInfoObject(CrBoeIdsOfChangedElements boeIDsOfChangedElement, string infoObjectId, string description, bool mergeVariables, string clientVersion)
        {
            if (infoObjectId == null)
            {
                return;
            }

            var infoObjectWrap = GetInfoObject(infoObjectId);
            if (!(infoObjectWrap is ICrAoInfoObjectWrap aoInfoObjectWrap))
            {
                return;
            }

            string customPropertiesUpdateCommonConnectionAddNameId;
            string customPropertiesUpdateCommonConnectionRemoveNameId;

            var kindMapper = new CrInfoObjectKindMapper();
            // Kind is compared as a string produced by the kind mapper, and that string selects
            // the kind-specific add and remove property names.
            if (aoInfoObjectWrap.Kind == kindMapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.AOWorkbook))
            {
                customPropertiesUpdateCommonConnectionAddNameId = "SI_ADM_ADD_SI_AOWORKBOOK_COMMONCONNECTION";
                customPropertiesUpdateCommonConnectionRemoveNameId = "SI_ADM_DEL_SI_AOWORKBOOK_COMMONCONNECTION";
            }
            else if (aoInfoObjectWrap.Kind == kindMapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.AOPresentation))
            {
                customPropertiesUpdateCommonConnectionAddNameId = "SI_ADM_ADD_SI_AOPRESENTATION_COMMONCONNECTION";

                customPropertiesUpdateCommonConnectionRemoveNameId = "SI_ADM_DEL_SI_AOPRESENTATION_COMMONCONNECTION";
            }
            else
            {
                return;
            }

            var changed = false;
            // Removals are queued before additions; null or empty ID lists add nothing and do not
            // mark the object as changed.
            if ((boeIDsOfChangedElement.DeletedIDs != null) && (boeIDsOfChangedElement.DeletedIDs.Count > 0))
            {
                UpdateBoeIDsOfChangedElement(boeIDsOfChangedElement.DeletedIDs, customPropertiesUpdateCommonConnectionRemoveNameId, aoInfoObjectWrap);
                changed = true;
            }

            if (boeIDsOfChangedElement.AddedIDs != null && boeIDsOfChangedElement.AddedIDs.Count > 0)
            {
                UpdateBoeIDsOfChangedElement(boeIDsOfChangedElement.AddedIDs, customPropertiesUpdateCommonConnectionAddNameId, aoInfoObjectWrap);
                changed = true;
            }

            // A null or empty description never clears the stored one; only a different non-empty
            // text replaces it.
            if (!string.IsNullOrEmpty(description) && !description.Equals(aoInfoObjectWrap.Description))
            {
                aoInfoObjectWrap.Description = description;
                changed = true;
            }

            if (aoInfoObjectWrap.MergeVariables != mergeVariables)
            {
                // SI_MERGE_VARIABLES is added as a one-item custom property bag, and only when the
                // stored value differs.
                var customProperties = new CustomProperties { Items = new object[1] };
                var customPropertiesMergeVariables = new CustomPropertiesBool { nameID = "SI_MERGE_VARIABLES", Value = mergeVariables };
                customProperties.Items[0] = customPropertiesMergeVariables;
                aoInfoObjectWrap.CustomPropertiesAdd(customProperties);
                changed = true;
            }

            // The client version is compared through the document wrap interface but written
            // through the AO wrap, and only for wraps that implement both interfaces.
            if (infoObjectWrap is ICrDocumentInfoObjectWrap docInfoObjectWrap && !string.IsNullOrEmpty(clientVersion) && !clientVersion.Equals(docInfoObjectWrap.ClientVersion))
            {
                aoInfoObjectWrap.CustomPropertyAddOrUpdate("SI_CLIENT_VERSION", clientVersion);
                changed = true;
            }

            if (changed)
            {
                Update(aoInfoObjectWrap);
            }
        }

        /// <summary>
        /// Builds one bag named by the given property name, holding items "1" to "n" with the IDs
        /// in list order, then SI_TOTAL = n; for example, [42, 77] becomes "1"=42, "2"=77 and
        /// SI_TOTAL=2. Unlike SetCustomPropertiesForDataSourceIDs, zero and duplicate IDs are kept.
        /// </summary>
        private static void UpdateBoeIDsOfChangedElement(List<int> idsToApply, string customPropertiesUpdateCommonConnectionNameId, ICrAoInfoObjectWrap infoObjectWrap)
        {
            var infoObjectCustomPropertiesWrapper = new List<object>();

            var commonConnectionCustomProperties = new CustomProperties();
            var totalCounter = 0;
            commonConnectionCustomProperties.nameID = customPropertiesUpdateCommonConnectionNameId;
            foreach (var changedElement in idsToApply)
            {
                var commonConnectionCustomPropertyInteger = new CustomPropertiesInteger();
                totalCounter = totalCounter + 1;
                commonConnectionCustomPropertyInteger.nameID = Convert.ToString(totalCounter);
                commonConnectionCustomPropertyInteger.Value = changedElement;
                infoObjectCustomPropertiesWrapper.Add(commonConnectionCustomPropertyInteger);
            }

            var commonConnectionCustomPropertyTotal = new CustomPropertiesInteger();
            commonConnectionCustomPropertyTotal.nameID = "SI_TOTAL";
            commonConnectionCustomPropertyTotal.Value = totalCounter;
            infoObjectCustomPropertiesWrapper.Add(commonConnectionCustomPropertyTotal);

            commonConnectionCustomProperties.Items = infoObjectCustomPropertiesWrapper.ToArray();
            // The bag is added to the wrap's existing custom properties; it is saved only when the
            // caller later calls Update.
            infoObjectWrap.CustomPropertiesAdd(commonConnectionCustomProperties);
        }

        /// <summary>
        /// The new format creates an AOWorkbook carrying connection IDs, client version and merge
        /// flag; the old format goes to the base Excel path and ignores boeIdsOfDataSources and
        /// mergeVariables.
        /// </summary>
        public override string CreateAoWorkbookInfoObject(string name, string description, string parentId, Dictionary<string, int> boeIdsOfDataSources, bool useNewInfoObjectFormat, bool mergeVariables)
        {
            if (useNewInfoObjectFormat)
            {
                InternalCheckSession(true);
                AOWorkbook aoWorkbook = new AOWorkbook();
                SetBaseValues(name, description, parentId, aoWorkbook);
                SetCustomPropertyValuesForAoObject(boeIdsOfDataSources, aoWorkbook, mergeVariables);
                return InternalCreateInfoObject(aoWorkbook);
            }

            return CreateExcelInfoObject(name, description, parentId);
        }

        /// <summary>
        /// Mirrors CreateAoWorkbookInfoObject for presentations, with the old format going to the
        /// base PowerPoint path.
        /// </summary>
        public override string CreateAoPresentationInfoObject(string name, string description, string parentId, Dictionary<string, int> boeIdsOfDataSources, bool useNewInfoObjectFormat, bool mergeVariables)
        {
            if (!useNewInfoObjectFormat)
            {
                return CreatePowerpointInfoObject(name, description, parentId);
            }

            InternalCheckSession(true);
            AOPresentation aoPresentation = new AOPresentation();
            SetBaseValues(name, description, parentId, aoPresentation);
            SetCustomPropertyValuesForAoObject(boeIdsOfDataSources, aoPresentation, mergeVariables);
            return InternalCreateInfoObject(aoPresentation);
        }

        /// <summary>
        /// userCuid is optional and defaults to null; when it is null or empty, userId stays at -1
        /// and the variant gets no user link. documentCuid is always resolved to an ID.
        /// </summary>
        public override string CreateBiVariantInfoObject(string name, string description, string variantXml, string variablesXml, bool mergeVariables, string parentCuid, string documentCuid, [Optional] string userCuid)
        {
            InternalCheckSession(true);
            // A BI variant has no dedicated SDK type, so a GenericInfoObject is created and its
            // Kind string is set through the kind mapper.
            var genericInfoObject = new GenericInfoObject { Kind = new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.BIVariant) };
            SetBaseValues(name, description, parentCuid, genericInfoObject);

            var userId = -1;
            var documentId = GetIdFromCuid(documentCuid);

            if (!string.IsNullOrEmpty(userCuid))
            {
                userId = GetIdFromCuid(userCuid);
            }

            SetCustomPropertyValuesForBiVariant(genericInfoObject, variantXml, variablesXml, mergeVariables, documentId, userId);

            return InternalCreateInfoObject(genericInfoObject);
        }

        /// <summary>
        /// Only AOWorkbook and AOPresentation get properties; a null or other object is left
        /// untouched.
        /// </summary>
        private static void SetCustomPropertyValuesForAoObject(Dictionary<string, int> boeIdsOfDataSources, InfoObject infoObject, bool mergeVariables)
        {
            if (infoObject == null)
            {
                return;
            }

            string customPropertiesAddCommonConnectionNameId;
            CustomProperties aoCustomProperties;
            if (infoObject is AOWorkbook aoWorkbook)
            {
                if (aoWorkbook.CustomProperties == null)
                {
                    aoWorkbook.CustomProperties = new CustomProperties();
                }

                aoCustomProperties = aoWorkbook.CustomProperties;
                customPropertiesAddCommonConnectionNameId = "SI_ADM_ADD_SI_AOWORKBOOK_COMMONCONNECTION";
            }
            else if (infoObject is AOPresentation aoPresentation)
            {
                if (aoPresentation.CustomProperties == null)
                {
                    aoPresentation.CustomProperties = new CustomProperties();
                }

                aoCustomProperties = aoPresentation.CustomProperties;
                customPropertiesAddCommonConnectionNameId = "SI_ADM_ADD_SI_AOPRESENTATION_COMMONCONNECTION";
            }
            else
            {
                return;
            }

            // Replaces any existing items with exactly three entries: the connection bag,
            // SI_CLIENT_VERSION fixed to "2.0", and SI_MERGE_VARIABLES.
            aoCustomProperties.Items = new object[3];

            var aoPluginCcEditItem = new CustomProperties { nameID = customPropertiesAddCommonConnectionNameId };

            var customProperties = SetCustomPropertiesForDataSourceIDs(boeIdsOfDataSources);

            aoPluginCcEditItem.Items = customProperties.ToArray();
            aoCustomProperties.Items[0] = aoPluginCcEditItem;

            var clientVersionItem = new CustomPropertiesString { nameID = "SI_CLIENT_VERSION", Value = "2.0" };
            aoCustomProperties.Items[1] = clientVersionItem;
            var mergeVariablesItem = new CustomPropertiesBool { nameID = "SI_MERGE_VARIABLES", Value = mergeVariables };
            aoCustomProperties.Items[2] = mergeVariablesItem;
        }

        /// <summary>
        /// Data sources whose ID is 0 are skipped and do not use up a number; for example, {a:5,
        /// b:0, c:9} gives "1"=5, "2"=9 and SI_TOTAL=2. Numbering follows the dictionary's
        /// enumeration order, and the keys are never written.
        /// </summary>
        private static List<object> SetCustomPropertiesForDataSourceIDs(Dictionary<string, int> boeIdsOfDataSources)
        {
            var totalCounter = 0;
            var customProperties = new List<object>();
            foreach (KeyValuePair<string, int> aoCommonConnectionDataSourceItem in boeIdsOfDataSources)
            {
                if (aoCommonConnectionDataSourceItem.Value == 0)
                {
                    continue;
                }

                var dataSourceItem = new CustomPropertiesInteger();
                totalCounter = totalCounter + 1;
                dataSourceItem.nameID = Convert.ToString(totalCounter);
                dataSourceItem.Value = aoCommonConnectionDataSourceItem.Value;
                customProperties.Add(dataSourceItem);
            }
            var dataSourceCountItem = new CustomPropertiesInteger { nameID = "SI_TOTAL", Value = totalCounter };
            customProperties.Add(dataSourceCountItem);

            return customProperties;
        }

        /// <summary>
        /// Fills four slots (variant XML, variables XML, merge flag, document link bag) and a fifth
        /// user link bag only when userId is positive, so a userId of 0 or less means no user link.
        /// </summary>
        private static void SetCustomPropertyValuesForBiVariant(GenericInfoObject infoObject, string variantXml, string variablesXml, bool mergeVariables, int documentId, int userId = -1)
        {
            if (infoObject == null)
            {
                return;
            }

            if (infoObject.CustomProperties == null)
            {
                infoObject.CustomProperties = new CustomProperties();
            }

            var customProperties = infoObject.CustomProperties;

            var customPropertiesList = new List<object> { };

            // The array size must match the early return below; a size of 5 without a user would
            // leave slot 4 null.
            customProperties.Items = userId > 0 ? new object[5] : new object[4];

            var variantXmlItem = new CustomPropertiesString { nameID = "SI_VARIANT_XML", Value = variantXml };
            customProperties.Items[0] = variantXmlItem;

            var variablesXmlItem = new CustomPropertiesString { nameID = "SI_VARIABLES_XML", Value = variablesXml };
            customProperties.Items[1] = variablesXmlItem;

            var mergeVariablesItem = new CustomPropertiesBool { nameID = "SI_MERGE_VARIABLES", Value = mergeVariables };
            customProperties.Items[2] = mergeVariablesItem;

            //add variant object document
            var variantObjectDocument = new CustomProperties();
            // One list is reused for both link bags; ToArray copies its contents, so clearing it
            // afterwards does not change the bag already built.
            customPropertiesList.Clear();
            variantObjectDocument.nameID = "SI_ADM_ADD_SI_DOCUMENT_OF_BIVARIANT";

            // Each link bag holds a single ID under the item name "1", followed by SI_TOTAL = 1,
            // the same layout as the connection ID bags.
            var variantObjectDocumentCount = new CustomPropertiesInteger { nameID = "1", Value = documentId };
            customPropertiesList.Add(variantObjectDocumentCount);

            var variantObjectDocumentCountTotal = new CustomPropertiesInteger { nameID = "SI_TOTAL", Value = 1 };
            customPropertiesList.Add(variantObjectDocumentCountTotal);

            variantObjectDocument.Items = customPropertiesList.ToArray();

            customProperties.Items[3] = variantObjectDocument;

            if (userId <= 0)
            {
                return;
            }

            //add variant object user
            var variantObjectUser = new CustomProperties();
            customPropertiesList.Clear();
            variantObjectUser.nameID = "SI_ADM_ADD_SI_USER_OF_BIVARIANT";

            var variantObjectUserCount = new CustomPropertiesInteger { nameID = "1", Value = userId };
            customPropertiesList.Add(variantObjectUserCount);

            var variantObjectUserCountTotal = new CustomPropertiesInteger { nameID = "SI_TOTAL", Value = 1 };
            customPropertiesList.Add(variantObjectUserCountTotal);

            variantObjectUser.Items = customPropertiesList.ToArray();

            customProperties.Items[4] = variantObjectUser;
        }

        /// <summary>
        /// Reads FileProperties from each supported concrete SDK type; a null object throws at
        /// once, and any other type logs a warning and then throws.
        /// </summary>
        protected override FileProperties GetFileProperties(InfoObject infoObject)
        {
            FileProperties fileProperties;
            switch (infoObject)
            {
                case null:
                    throw new Exception("InfoObject is not found");

                case Excel excel:
                    fileProperties = excel.FileProperties;
                    break;

                case Powerpoint powerpoint:
                    fileProperties = powerpoint.FileProperties;
                    break;

                case AOWorkbook aoExcel:
                    fileProperties = aoExcel.FileProperties;
                    break;

                case AOPresentation aoPowerpoint:
                    fileProperties = aoPowerpoint.FileProperties;
                    break;

                case GenericInfoObject genericInfoObject:
                    fileProperties = genericInfoObject.FileProperties;
                    break;

                default:
                    var message = "InfoObject Type '" + infoObject.GetType().Name + "' is not supported";
                    CoLogger.Write(message, CoLogger.Severity.Warning);
                    throw new Exception(message);
            }


            return fileProperties;
        }

        /// <summary>
        /// AO workbooks and presentations get dedicated wraps and are logged here; every other
        /// non-null type is wrapped by the base class.
        /// </summary>
        protected override ICrInfoObjectWrap CreateInfoObjectWrap(InfoObject infoObject)
        {
            if (infoObject == null)
            {
                // A null object returns null without calling the base implementation.
                CoLogger.Write("iInfoObject == null", CoLogger.Severity.Error);
                return null;
            }

            ICrInfoObjectWrap infoObjectWrap = null;

            if (infoObject is AOWorkbook aoExcel)
            {
                infoObjectWrap = new CrAoWorkbookInfoObjectWrap(aoExcel);
            }
            else if (infoObject is AOPresentation aoPowerpoint)
            {
                infoObjectWrap = new CrAoPresentationInfoObjectWrap(aoPowerpoint);
            }

            if (infoObjectWrap != null)
            {
                LogInfoObjectWrap(infoObjectWrap, infoObject);

                return infoObjectWrap;
            }

            infoObjectWrap = base.CreateInfoObjectWrap(infoObject);
            return infoObjectWrap;
        }

        public override ICrInfoObjectWrap GetMultiLanguageInformation(string id)
        {
            // When multilingual retrieval is switched off, null is returned and no query is run.
            if (new BoeConfiguration().RetrieveMultilingualTexts.Value)
            {
                // Only the multilingual name and description columns are requested, and only from
                // CI_INFOOBJECTS.
                return GetInfoObject(id, "SI_ML_NAME,SI_ML_DESCRIPTION", "CI_INFOOBJECTS");
            }

            return null;
        }

        /// <summary>
        /// Searches the three repository tables for the connections root CUID and returns the first
        /// hit cast to a folder. If RaiseException returns instead of throwing, responseHolder
        /// stays null and the method returns null.
        /// </summary>
        private BusinessObjects.DSWS.BIPlatform.Desktop.Folder GetConnectionsRootFolder()
        {
            ResponseHolder responseHolder = null;
            try
            {
                var query = "query://{Select SI_NAME,SI_KIND From CI_INFOOBJECTS, CI_APPOBJECTS, CI_SYSTEMOBJECTS where SI_CUID = 'AZVXOgKIBEdOkiXzUuybja4'}";
                responseHolder = PlatformServiceGet(query, null);
            }
            catch (Exception ex)
            {
                CrBoeUtil.RaiseException(ex);
            }

            InfoObject tmp = null;
            if (responseHolder?.InfoObjects.InfoObject != null)
            {
                tmp = responseHolder.InfoObjects.InfoObject[0];
            }

            return (BusinessObjects.DSWS.BIPlatform.Desktop.Folder)tmp;
        }

        //documentCaching
        private static bool GetIsDocumentCachingEnabled(ICrAoPluginInfoObjectWrap iAoPluginInfoObject)
        {
            // Each helper repeats the null check, so it returns false for a null wrap even when
            // called directly.
            return iAoPluginInfoObject != null && iAoPluginInfoObject.IsDocumentCachingEnabled;
        }

        private static bool GetAreVariantsSupported(ICrAoPluginInfoObjectWrap iAoPluginInfoObject)
        {
            // Returns false for a null wrap; otherwise returns the wrap's variants-supported flag.
            return iAoPluginInfoObject != null && iAoPluginInfoObject.AreVariantsSupported;
        }

        private static bool GetAreVariantsEnabled(ICrAoPluginInfoObjectWrap iAoPluginInfoObject)
        {
            // Returns false for a null wrap; otherwise returns the wrap's variants-enabled flag.
            return iAoPluginInfoObject != null && iAoPluginInfoObject.AreVariantsEnabled;
        }

        private static bool GetAreGlobalVariantsEnabled(ICrAoPluginInfoObjectWrap iAoPluginInfoObject)
        {
            // Returns false for a null wrap; otherwise returns the wrap's global-variants flag.
            return iAoPluginInfoObject != null && iAoPluginInfoObject.AreGlobalVariantsEnabled;
        }
    }
}
