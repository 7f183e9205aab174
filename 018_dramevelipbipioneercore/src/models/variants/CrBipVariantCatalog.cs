/*
 * Keeps the user and public variants of one server document in memory and ties them to the server
 * objects that store them. CrBipVariantCatalog loads each list lazily on first request. It pairs
 * every loaded variant with three strings held in parallel maps: the server CUID, the variant XML
 * and the variables XML. CrBipVariantLifeCycleManager is created by the catalog and handed to
 * every variant it builds. It writes variants to the server, creates and removes their folders,
 * and calls back into the catalog to read and update those maps. Saving a variant with no CUID
 * creates a server object; saving one with a CUID updates it.
 */
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.variants;
using System;
using System.Collections.Generic;
using System.Text;

using java.util;

/*
* Following class holds variants for a given bip document
* It is needed because BIP does not provide one single BICS variant catalog class
*/
namespace dramevel.ip.bi.pioneer.core.models.variants {
    /// <summary>
    /// The three dictionaries are keyed by the variant object and are filled together when a
    /// variant is loaded or added. A variant with no CUID entry has not been stored on the server,
    /// and the life cycle manager uses exactly that test to tell a new variant from an existing
    /// one.
    /// </summary>
    class CrBipVariantCatalog : IBipVariantCatalog, IVariantCatalog, IVariantTypeConverter {
        /// <summary>
        /// Read once from the active connection. When false, no public variants are fetched, and
        /// public create and convert calls return null.
        /// </summary>
        private readonly bool _areGlobalVariantsEnabled;
        private readonly CrModelApplication _modelApplication;

        private VariantContextType _contextType;
        private string _contextName;
        /// <summary>
        /// Both lists stay null until the first get call or AddVariant. Null means not yet loaded
        /// from the server; once a list exists, the get calls only prune it and never fetch again.
        /// </summary>
        private ModifiableList _userVariants;
        private ModifiableList _publicVariants;

        private readonly CrBoeConnectionsHelper _boeConnectionsHelper;
        private readonly IVariantLifeCycleManager _variantLifeCycleManager;

        /// <summary>
        /// Variant XML per variant. GetVariantContent returns it, and saveVariant compares against
        /// it to decide whether the content changed.
        /// </summary>
        private readonly Dictionary<IVariant, string> _bicsVariantXmlDictionary;
        /// <summary>
        /// Server CUID per variant; its presence marks a variant as stored on the server.
        /// </summary>
        private readonly Dictionary<IVariant, string> _bicsVariantBipCuidDictionary;
        /// <summary>
        /// Variables XML per variant, either as loaded from the server or as produced by
        /// CreateVariablesXml.
        /// </summary>
        private readonly Dictionary<IVariant, string> _bicsVariantBIPVariablesXmllDictionary;

        public CrBipVariantCatalog(
            CrModelApplication iModelApplication,
            VariantContextType iContextType,
            string iContextName
            ) {
           // The constructor throws when the active system's connection does not support variants
           // or does not enable them, so no catalog is built for such a connection.
           string alias = CrSession.Instance.BoeHandler.GetActiveBoeSystem().Alias;
            CrBoeConnection boeConnection = CrSession.Instance.ConnectionManager.GetConnection(alias) as CrBoeConnection;

            if (!boeConnection.AreVariantsSupported) {
                throw new Exception("BIP Variants are not supported");
            }
            if (!boeConnection.AreVariantsEnabled) {
                throw new Exception("BIP Variants are not enabled");
            }
            

            _areGlobalVariantsEnabled = boeConnection.AreGlobalVariantsEnabled;

            _modelApplication = iModelApplication;
            _contextType = iContextType;
            _contextName = iContextName;

            // The helper and the life cycle manager are bound to the system active at construction
            // time. The manager reads this catalog's context name as the document CUID, which is
            // why the context fields are assigned above.
            _boeConnectionsHelper = new CrBoeConnectionsHelper(CrSession.Instance.BoeHandler.GetActiveBoeSystem());
            _variantLifeCycleManager = new CrBipVariantLifeCycleManager(this, iModelApplication.VariableContainer, _boeConnectionsHelper);

            _bicsVariantXmlDictionary = new Dictionary<IVariant, string>();
            _bicsVariantBipCuidDictionary = new Dictionary<IVariant, string>();
            _bicsVariantBIPVariablesXmllDictionary = new Dictionary<IVariant, string>();
        }

        public CrModelApplication ModelApplication {
            get {
                return _modelApplication;
            }
        }

        /// <summary>
        /// On the first call, fetches the current user's variants for the document from the server
        /// and records their CUID and both XML strings. Later calls return the cached list after
        /// dropping entries whose variants report themselves deleted, so server objects added
        /// elsewhere after the first call do not appear here.
        /// </summary>
        public IUnmodifiableList getUserVariants() {
            if (_userVariants == null) {
                _userVariants = new ModifiableList();
                string alias = CrSession.Instance.BoeHandler.GetActiveBoeSystem().Alias;
                CrBoeConnection boeConnection = CrSession.Instance.ConnectionManager.GetConnection(alias) as CrBoeConnection;

                // Merged mode depends on the context type alone; any other type queries the
                // unmerged document.
                bool mergedModelMode = (_contextType == VariantContextType.AO_DOCUMENT_MERGED);
                // getPublicVariants makes the same query with null in place of the current user.
                List<ICrBiVariantInfoObjectWrap> listOfBIVariantInfosObjects = _boeConnectionsHelper.GetListOfBIVariantInfoObjects(mergedModelMode, ModelApplication.ServerDocumentId, boeConnection.CurrentUser);
                if ((listOfBIVariantInfosObjects != null) && (listOfBIVariantInfosObjects.Count > 0)) {
                    foreach (ICrBiVariantInfoObjectWrap wrap in listOfBIVariantInfosObjects) {
                        // The name comes from the server object, unlike createUserVariant, which
                        // generates a GUID.
                        IVariant bicsVariant = CreateBicsVariant(true, wrap.Name, wrap.Description);

                        _userVariants.add(bicsVariant);

                        _bicsVariantXmlDictionary[bicsVariant] = wrap.VariantXml;
                        _bicsVariantBIPVariablesXmllDictionary[bicsVariant] = wrap.VariablesXml;
                        _bicsVariantBipCuidDictionary[bicsVariant] = wrap.Cuid;
                    }
                }
            }
            else {
                // The list is unlocked only while deleted entries are removed through the
                // iterator, then locked again before it is returned.
                _userVariants.setLocked(false);

                Iterator it = _userVariants.iterator();
                while (it.hasNext()) {
                    IVariant var = it.next() as IVariant;
                    if ((var != null) && (var.isDeleted())) {
                        it.remove();
                    }
                }
                _userVariants.setLocked(true);
            }
            return _userVariants;
        }


        /// <summary>
        /// Uses the same lazy load and pruning as getUserVariants. When global variants are
        /// disabled, the list is created empty and stays empty unless AddVariant adds to it.
        /// </summary>
        public IUnmodifiableList getPublicVariants() {
            if (_publicVariants == null) {
                _publicVariants = new ModifiableList();

                bool mergedModelMode = (_contextType == VariantContextType.AO_DOCUMENT_MERGED);

                List<ICrBiVariantInfoObjectWrap> listOfBIVariantInfosObjects = null;
                if (_areGlobalVariantsEnabled) {
                    listOfBIVariantInfosObjects = _boeConnectionsHelper.GetListOfBIVariantInfoObjects(mergedModelMode, ModelApplication.ServerDocumentId, null);
                }
                if ((listOfBIVariantInfosObjects != null) && (listOfBIVariantInfosObjects.Count > 0)) {
                    foreach (ICrBiVariantInfoObjectWrap wrap in listOfBIVariantInfosObjects) {
                        IVariant bicsVariant = CreateBicsVariant(false, wrap.Name, wrap.Description);
                        _publicVariants.add(bicsVariant);

                        _bicsVariantXmlDictionary[bicsVariant] = wrap.VariantXml;
                        _bicsVariantBIPVariablesXmllDictionary[bicsVariant] = wrap.VariablesXml;
                        _bicsVariantBipCuidDictionary[bicsVariant] = wrap.Cuid;
                    }
                }
            }
            else {
                _publicVariants.setLocked(false);

                Iterator it = _publicVariants.iterator();

                while (it.hasNext()) {
                    IVariant var = it.next() as IVariant;
                    if ((var != null) && (var.isDeleted())) {
                        it.remove();
                    }
                }

                _publicVariants.setLocked(true);
            }

            return _publicVariants;
        }

        /// <summary>
        /// The technical name is a fresh GUID string, for example 36 characters with hyphens, so
        /// callers never supply one. The variant exists only in memory and gets a CUID once
        /// saveVariant stores it.
        /// </summary>
        public IVariant createUserVariant(string iDescription) {
            string name = Guid.NewGuid().ToString();
            return CreateBicsVariant(true, name, iDescription);
        }


        /// <summary>
        /// Returns null when global variants are disabled; otherwise builds an unsaved public
        /// variant with the given name.
        /// </summary>
        public IVariant createPublicVariant(string iName, string iDescription) {
            if (!_areGlobalVariantsEnabled) {
                return null;
            }
            return CreateBicsVariant(false, iName, iDescription);
        }

        public VariantContextType getContextType() {
            return _contextType;
        }

        public string getContextName() {
            return _contextName;
        }

        /// <summary>
        /// Changing the context switches merged mode for later loads and saves. It does not change
        /// the document CUID that the life cycle manager copied at construction.
        /// </summary>
        public void setContextType(VariantContextType iVariantContextType) {
            _contextType = iVariantContextType;
        }

        public void setContextName(string iVariantContextName) {
            _contextName = iVariantContextName;
        }

        /// <summary>
        /// Delegates entirely to the variant; the catalog plays no part in applying it.
        /// </summary>
        public bool applyVariant(IVariant iVariant, Map iVariableProcessors) {
            return iVariant.apply(iVariableProcessors);
        }

        /// <summary>
        /// Called by the life cycle manager after a new server object is created. The user flag
        /// picks the list, which is created if not yet loaded, unlocked just for the add and then
        /// locked again.
        /// </summary>
        public void AddVariant(IVariant iVariant, string iCuid, string iVariantXml, string iVariablesXml) {
            if (iVariant.isUserVariant()) {
                if (_userVariants == null) {
                    _userVariants = new ModifiableList();
                }
                _userVariants.setLocked(false);
                _userVariants.add(iVariant);
                _userVariants.setLocked(true);
            }
            else {
                if (_publicVariants == null) {
                    _publicVariants = new ModifiableList();
                }
                _publicVariants.setLocked(false);
                _publicVariants.add(iVariant);
                _publicVariants.setLocked(true);
            }
            _bicsVariantBipCuidDictionary[iVariant] = iCuid;
            _bicsVariantXmlDictionary[iVariant] = iVariantXml;
            _bicsVariantBIPVariablesXmllDictionary[iVariant] = iVariablesXml;
        }

        /// <summary>
        /// Returns false only when the variant is in none of the three maps. If it is in any of
        /// them, all three values are overwritten with the given arguments, nulls included.
        /// </summary>
        public bool UpdateVariant(IVariant iVariant, string iCuid, string iVariantXml, string iVariablesXml) {
            if (!_bicsVariantBipCuidDictionary.ContainsKey(iVariant) && 
                    !_bicsVariantXmlDictionary.ContainsKey(iVariant) && 
                        !_bicsVariantBIPVariablesXmllDictionary.ContainsKey(iVariant)) {
                return false;
            }
            _bicsVariantBipCuidDictionary[iVariant] = iCuid;
            _bicsVariantXmlDictionary[iVariant] = iVariantXml;
            _bicsVariantBIPVariablesXmllDictionary[iVariant] = iVariablesXml;
            return true;
        }

        /// <summary>
        /// Returns the stored CUID and drops the CUID and variant XML entries, or returns null when
        /// no CUID is recorded. deleteVariant uses a null or empty result to skip the server
        /// delete.
        /// </summary>
        public string RemoveVariant(IVariant iVariant) {
            if (_bicsVariantBipCuidDictionary.ContainsKey(iVariant)) {
                string cuid = _bicsVariantBipCuidDictionary[iVariant];
                _bicsVariantBipCuidDictionary.Remove(iVariant);
                if (_bicsVariantXmlDictionary.ContainsKey(iVariant)) {
                    _bicsVariantXmlDictionary.Remove(iVariant);
                }
                return cuid;
            }
            return null;
        }


        /// <summary>
        /// This lookup and the two below return null for a variant with no entry, so callers can
        /// tell an unsaved or unknown variant from a stored one.
        /// </summary>
        public string GetVariantContent(IVariant iVariant) {
            if (_bicsVariantXmlDictionary.ContainsKey(iVariant)) {
                return _bicsVariantXmlDictionary[iVariant];
            }
            return null;
        }

        public string GetBIPVariablesXml(IVariant iVariant) {
            if (_bicsVariantBIPVariablesXmllDictionary.ContainsKey(iVariant)) {
                return _bicsVariantBIPVariablesXmllDictionary[iVariant];
            }
            return null;
        }

        public string GetVariantCuid(IVariant iVariant) {
            if (_bicsVariantBipCuidDictionary.ContainsKey(iVariant)) {
                return _bicsVariantBipCuidDictionary[iVariant];
            }
            return null;
        }

        /// <summary>
        /// Builds a new user variant with the same description and a new GUID name, copies both XML
        /// strings onto it, and saves it. Because the copy has no CUID, saveVariant takes its
        /// new-variant path, reuses the copied variables XML instead of rebuilding it, and records
        /// the new CUID. The source variant is deleted only after that save returns.
        /// </summary>
        public IVariant ConvertToUserVariant(IVariant iVariant) {
            IVariant toVariant = createUserVariant(iVariant.getText());

            string fromVariantXml = GetVariantContent(iVariant);
            string fromBipVariableXml = GetBIPVariablesXml(iVariant);

            _bicsVariantXmlDictionary[toVariant] = fromVariantXml;
            _bicsVariantBIPVariablesXmllDictionary[toVariant] = fromBipVariableXml;

            _variantLifeCycleManager.saveVariant(toVariant, fromVariantXml);
            iVariant.delete();
            return toVariant;
        }

        /// <summary>
        /// Follows the same steps as ConvertToUserVariant, except that the caller supplies the
        /// public name. Returns null without touching the source when global variants are disabled.
        /// </summary>
        public IVariant ConvertToPublicVariant(IVariant iVariant, string iName) {
            if (!_areGlobalVariantsEnabled) {
                return null;
            }
            IVariant toVariant = createPublicVariant(iName, iVariant.getText());

            string fromVariantXml = GetVariantContent(iVariant);
            string fromBipVariableXml = GetBIPVariablesXml(iVariant);

            _bicsVariantXmlDictionary[toVariant] = fromVariantXml;
            _bicsVariantBIPVariablesXmllDictionary[toVariant] = fromBipVariableXml;

            _variantLifeCycleManager.saveVariant(toVariant, fromVariantXml);
            iVariant.delete();
            return toVariant;
        }


        /// <summary>
        /// Each variant is instantiated through the object factory from a service description. The
        /// description binds the variant to this application's session anchor, its variable
        /// processor, this catalog and the shared life cycle manager. Name and text are set after
        /// instantiation.
        /// </summary>
        private IVariant CreateBicsVariant(bool iUserVariant, string iName, string iDescription) {
            ISessionAnchor sessionAnchor = ModelApplication.BicsApplication.getSessionAnchor();

            IVariantObjectDescription description = (IVariantObjectDescription)IVariant.__Fields.VARIANT_OBJECT_TYPE.createServiceDescription(sessionAnchor);
            description.setVariableProcessor(ModelApplication.VariableContainer.VariableContainer);
            
            description.setVariantCatalog(this);
            description.setUserVariant(iUserVariant);
            description.setVariantLifeCycleManager(_variantLifeCycleManager);

            IVariant bicsVariant = (IVariant)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, description, true);
            
            bicsVariant.setName(iName);
            bicsVariant.setText(iDescription);

            return bicsVariant;
        }
    }

    /// <summary>
    /// Bridges variant save and delete requests to the server. It caches the document CUID, both
    /// folder CUIDs and the current user CUID, creates folders on demand before a save, and removes
    /// them once the last variant in them is deleted.
    /// </summary>
    public class CrBipVariantLifeCycleManager : IVariantLifeCycleManager {
        private IBipVariantCatalog _variantCatalog;
        private CrVariableContainer _variableContainer;

        private CrBoeConnectionsHelper _boeConnectionsHelper;

        private string _documentCuid;
        private string _documentVariantFolderCuid;
        private string _userVariantFolderCuid;
        private string _currentUserCuid;

        public CrBipVariantLifeCycleManager(IBipVariantCatalog iVariantCatalog, CrVariableContainer iVariableContainer, CrBoeConnectionsHelper iBoeConnectionsHelper) {
            _variantCatalog = iVariantCatalog;
            _variableContainer = iVariableContainer;
            _boeConnectionsHelper = iBoeConnectionsHelper;

            // The document CUID is taken from the catalog's context name once, here; later context
            // changes on the catalog do not reach it.
            _documentCuid = iVariantCatalog.getContextName();
        }


        /// <summary>
        /// Chooses between create and update by whether the catalog holds a CUID for the variant.
        /// Folders are ensured first, so the parent folder CUID is resolved before a new variant is
        /// created.
        /// </summary>
        public bool saveVariant(IVariant iVariant, string iVariantXml) {
            bool isUserVariant = iVariant.isUserVariant();

            EnsureBIPVariantFoldersExist(isUserVariant);

            string bipVariablesXml = null;

            string cuid = _variantCatalog.GetVariantCuid(iVariant);
            if (string.IsNullOrEmpty(cuid)) {
                // new variant: save
                string parentCuid = iVariant.isUserVariant() ? _userVariantFolderCuid : _documentVariantFolderCuid;
                bipVariablesXml = _variantCatalog.GetBIPVariablesXml(iVariant);
                if (string.IsNullOrEmpty(bipVariablesXml)) {
                    bipVariablesXml = CreateVariablesXml(_variableContainer);
                }
                bool mergedModelMode = _variantCatalog.getContextType() == VariantContextType.AO_DOCUMENT_MERGED;
                // Loading the list first matters. AddVariant below creates an empty list when none
                // exists, and a non-null list is never fetched from the server again, so skipping
                // this step would hide the variants already stored.
                if (isUserVariant) {
                    // Loads the existing user variants before the new server object is created.
                    _variantCatalog.getUserVariants();
                }
                else {
                    _variantCatalog.getPublicVariants();
                }
                // Only user variants are tied to the current user CUID; public variants pass null
                // and go into the document folder.
                cuid = _boeConnectionsHelper.CreateBIVariantInfoObject(iVariant.getName(), iVariant.getText(), iVariantXml, bipVariablesXml, mergedModelMode,
                    parentCuid, _documentCuid, (isUserVariant) ? _currentUserCuid : null);
                _variantCatalog.AddVariant(iVariant, cuid, iVariantXml, bipVariablesXml);
            }
            else {
                // existing variant: update
                string existingVariantXml = _variantCatalog.GetVariantContent(iVariant);
                // Unchanged XML leaves both changed values null. For example, resaving identical
                // XML sends the CUID, name, text, null and null, and leaves the catalog maps
                // untouched. Changed XML also sends variables XML freshly built from the current
                // variable values.
                string changedVariantXml = null;

                if (!iVariantXml.Equals(existingVariantXml)) {
                    changedVariantXml = iVariantXml;
                    bipVariablesXml = CreateVariablesXml(_variableContainer);
                }

                _boeConnectionsHelper.UpdateBIVariantInfoObject(cuid, iVariant.getName(), iVariant.getText(), changedVariantXml, bipVariablesXml);
                
                if (!string.IsNullOrEmpty(changedVariantXml)) {
                    _variantCatalog.UpdateVariant(iVariant, cuid, changedVariantXml, bipVariablesXml);
                }
            }
            // The result does not depend on what the server calls above returned.
            return true;
        }

        public string getVariantContent(IVariant iVariant) {
            return _variantCatalog.GetVariantContent(iVariant);
        }

        /// <summary>
        /// The CUID mapping is dropped first. The server object is deleted only when a CUID was
        /// recorded, and folder cleanup runs only when the server delete reports success.
        /// </summary>
        public bool deleteVariant(IVariant iVariant) {
            // delete the given variant from the BIP server
            bool deleted = false;
            string cuid = _variantCatalog.RemoveVariant(iVariant);
            if (!string.IsNullOrEmpty(cuid)) {
                deleted = _boeConnectionsHelper.DeleteBIVariantInfoObject(cuid);
            }

            if (deleted) {
                if (iVariant.isUserVariant()) {
                    IUnmodifiableList variants = _variantCatalog.getUserVariants();
                    // if we have removed the last user variant, also remove the variant folders
                    // if they are empty
                    // We need to check against '1' here, as this method is being called before
                    // the variant is removed from the user variants list
                    if ((variants.size() == 0) || ((variants.size() == 1) && variants.get(0) == iVariant)) {
                        // The user folder is created inside the document folder, so the document
                        // folder is tried only after the user folder was actually deleted.
                        if (RemoveUserVariantFolderIfEmpty()) {
                            RemoveDocumentVariantFolderIfEmpty();
                        }
                    }
                }
                else {
                    IUnmodifiableList variants = _variantCatalog.getPublicVariants();
                    // if we have removed the last group variant, also delete the document variant 
                    // folder if it is empty. We need to check against '1' below, as the variant has 
                    // not yet been removed from the group variants list.
                    if ((variants.size() == 0) || ((variants.size() == 1) && variants.get(0) == iVariant)) {
                        RemoveDocumentVariantFolderIfEmpty();
                    }
                }
            }
            return deleted;
        }

        /// <summary>
        /// Clearing the cached CUID after a delete makes EnsureBIPVariantFoldersExist create the
        /// folder again on the next save.
        /// </summary>
        private bool RemoveUserVariantFolderIfEmpty() {
            if (!string.IsNullOrEmpty(_userVariantFolderCuid) && _boeConnectionsHelper.DeleteFolderIfEmpty(_userVariantFolderCuid)) {
                _userVariantFolderCuid = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works like the user folder removal, for the document folder; the cached CUID is cleared
        /// only when the helper reports the folder deleted.
        /// </summary>
        private bool RemoveDocumentVariantFolderIfEmpty() {
            if (!string.IsNullOrEmpty(_documentVariantFolderCuid) && _boeConnectionsHelper.DeleteFolderIfEmpty(_documentVariantFolderCuid)) {
                _documentVariantFolderCuid = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Skips all server calls only when the user CUID and both folder CUIDs are cached.
        /// Otherwise the document folder is created or updated, and the user folder is handled only
        /// for user variants. A session that has saved only public variants has no user CUID
        /// cached, so each public save repeats the document folder call.
        /// </summary>
        private void EnsureBIPVariantFoldersExist (bool iUserVariant) {
            if (!string.IsNullOrEmpty(_currentUserCuid) && !string.IsNullOrEmpty(_documentVariantFolderCuid) && !string.IsNullOrEmpty(_userVariantFolderCuid)) {
                return;
            }
            
            _documentVariantFolderCuid = _boeConnectionsHelper.CreateOrUpdateDocumentVariantFolder(_documentCuid, "Variants for document " + _documentCuid);

            if (iUserVariant) {
                string alias = CrSession.Instance.BoeHandler.GetActiveBoeSystem().Alias;
                CrBoeConnection boeConnection = CrSession.Instance.ConnectionManager.GetConnection(alias) as CrBoeConnection;
                // The user folder is named from the current user's CUID and placed under the
                // document folder, which is why the document folder is resolved first.
                _currentUserCuid = boeConnection.CurrentUser;

                _userVariantFolderCuid = _boeConnectionsHelper.CreateOrUpdateFolder(_currentUserCuid, "Variants for user " +  _currentUserCuid + " for document " + _documentCuid, _documentVariantFolderCuid);
            }
        }

        /// <summary>
        /// Writes one Variable element per variable, with its input string wrapped in CDATA. For
        /// example, a variable V1 with input A in data provider DP1 yields the lines
        /// &lt;Variables&gt;, &lt;Variable name="V1"
        /// datasource="DP1"&gt;&lt;![CDATA[A]]&gt;&lt;/Variable&gt; and &lt;/Variables&gt;. In
        /// merged runtime, variables are read from the container as a whole; otherwise they are
        /// read per data provider and tagged with that provider's key.
        /// </summary>
        public static string CreateVariablesXml(CrVariableContainer iVariableContainer) {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("<Variables>");

            if (iVariableContainer.MergedRuntime) {
                foreach (CrVariable variable in iVariableContainer.GetVariables(false)) {
                    builder.Append("<Variable name=\"");
                    builder.Append(variable.BicsVariable.getTechnicalName());
                    builder.Append("\" datasource=\"");

                    builder.Append("\">");

                    builder.Append("<![CDATA[");
                    builder.Append(variable.GetInputString());
                    builder.Append("]]>");

                    builder.AppendLine("</Variable>");
                }
            }
            else {
                foreach (ICrDataProvider dataProvider in iVariableContainer.ModelApplication.DataProviderManager) {
                    foreach (CrVariable variable in iVariableContainer.GetVariables(dataProvider, false)) {
                        builder.Append("<Variable name=\"");
                        builder.Append(variable.BicsVariable.getTechnicalName());
                        builder.Append("\" datasource=\"");
                        builder.Append(dataProvider.Key.StringValue);
                        builder.Append("\">");

                        builder.Append("<![CDATA[");
                        builder.Append(variable.GetInputString());
                        builder.Append("]]>");

                        builder.AppendLine("</Variable>");
                    }
                }
            }

            builder.AppendLine("</Variables>");

            return builder.ToString();
        }
    }
}
