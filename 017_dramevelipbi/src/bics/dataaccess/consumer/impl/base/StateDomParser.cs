/*
 * Applies a saved state XML document to a selector or query view through an IDomReader cursor that
 * moves with firstChild, next and childrenCompleted. parseSelector is the entry point: when the
 * reader can restart, it makes several passes over the root's children so that VARIABLES, drill
 * paths, AXES and CHARACTERISTICS are applied before the remaining nodes; otherwise it reads each
 * node once in document order. Each node is routed by name through parseQueryViewNode for query
 * views or parseSelectorNode otherwise, and these hand the subtree to the specialised readers
 * below. Most readers return whether they changed their target, and the ones that descend with
 * firstChild close that level with childrenCompleted so the caller's cursor stays where it was. In
 * the restarting path, variables are submitted before the first node that depends on them, and a
 * failed submit makes the whole parse return false.
 */
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base {

public partial class StateDomParser : java.lang.Object, IStateDomParser {

    /// <summary>
    /// Set from the root element's version attribute at the start of every parseSelector call,
    /// before any child node is read, so it always reflects the most recent document.
    /// </summary>
    private string documentVersion;

    /// <summary>
    /// Returns false only when submitting variables fails; otherwise returns true after all child
    /// nodes are applied. Bit 512 of mode means the variables are submitted first and VARIABLES
    /// nodes are not parsed; parseSelectorNode also checks this bit, so the single-pass branch
    /// skips them too. The statistic event is ended only on the path that reaches the final return.
    /// </summary>
    public virtual bool parseSelector(ISelector selector, IDomReader domReader, bool defaultState, long mode) {
        // The boolean is carried as 0 or 1 and turned back into a bool at every call. The same
        // pattern is repeated in the other methods.
        int state = defaultState ? 1 : 0;
        IStatisticEvent @event = selector.getApplication().getStatisticManager().startProfilingEvent("Apply state Xml");
        documentVersion = domReader.getAttributeString("version");
        // Only issues a warning message; it never stops the parse, so a newer document is still
        // applied.
        checkXmlVersion(selector, domReader);
        // Submit variables already possible current design request
        if ((mode & 512L) > 0 && selector.hasVariables() && !selector.getVariableProcessor().isSubmitted()) {
            // A false result from submitVariables ends the parse immediately, before any AXES,
            // CHARACTERISTICS or other state is applied.
            if (!selector.getVariableProcessor().submitVariables()) {
                return false;
            }
        }
        // Do not set default state for query views
        int queryViewFlag = selector is IQueryViewInternal ? 1 : 0;
        // Restarting lets the reader walk the same children several times, once per pass. Each
        // pass ends with childrenCompleted, restart and firstChild, so the next pass begins again
        // at the first child of the root.
        if (domReader.supportsRestart()) {
            // We have a reusable domReader. So handle nodes in certain order
            domReader.restart();
            domReader.firstChild();
            // VARIABLES come first so that variable values are set before the nodes that may
            // depend on them, and before any submit done by the later passes.
            if ((mode & 512L) == 0) {
                // First parse VARIABLES
                do {
                    if ("VARIABLES".Equals(domReader.getName())) {
                        parseSelectorNodeBase(selector, domReader, state != 0, queryViewFlag != 0, mode);
                    }
                } while (domReader.next());
                // This close, rewind and re-enter sequence puts the cursor back on the first
                // child; without it the next do/while would begin after the last child and find
                // nothing.
                domReader.childrenCompleted();
                domReader.restart();
                domReader.firstChild();
            }
            // Parse QUERY_VIEW_DRILL_PATHS for query views
            if (selector is QueryView) {
                QueryView queryView = (QueryView) selector;
                do {
                    if ("QUERY_VIEW_DRILL_PATHS".Equals(domReader.getName())) {
                        parseDrillPath(queryView, domReader, state != 0);
                    }
                } while (domReader.next());
                domReader.childrenCompleted();
                domReader.restart();
                domReader.firstChild();
            }
            // First parse AXES
            // check if characteristics that are on axis need to be parsed
            // before others to perfom a resize for all application dimensions
            int parseAxesBeforeCharacteristics = selector.getApplication().getProperties().getBooleanValue("FORCE_PARSING_CHARACTERISTICS_BEFORE_AXES", false) ? 1 : 0;
            if (parseAxesBeforeCharacteristics == 0) {
                do {
                    if ("AXES".Equals(domReader.getName())) {
                        // Variables are submitted right before the first AXES node. If they are
                        // already submitted, isSubmitted short-circuits the call, so a document
                        // with no AXES node submits nothing here.
                        if (selector.hasVariables() && !selector.getVariableProcessor().isSubmitted()) {
                            if (!selector.getVariableProcessor().submitVariables()) {
                                return false;
                            }
                        }
                        parseSelectorNodeBase(selector, domReader, state != 0, queryViewFlag != 0, mode);
                    }
                } while (domReader.next());
                domReader.childrenCompleted();
                domReader.restart();
                domReader.firstChild();
            }
            // Then parse CHARACTERISTICS
            do {
                // CHARACTERISTICS always get their own pass, after AXES unless the property above
                // moved AXES into the final pass.
                if ("CHARACTERISTICS".Equals(domReader.getName())) {
                    if (selector.hasVariables() && !selector.getVariableProcessor().isSubmitted()) {
                        if (!selector.getVariableProcessor().submitVariables()) {
                            return false;
                        }
                    }
                    parseSelectorNodeBase(selector, domReader, state != 0, queryViewFlag != 0, mode);
                }
            } while (domReader.next());
            domReader.childrenCompleted();
            domReader.restart();
            domReader.firstChild();
            // Now parse the rest
            do {
                // Skips the nodes that earlier passes already handled. For example, with the
                // property false a root of VARIABLES, AXES, SELECTION_STATE parses only
                // SELECTION_STATE here; with it true, AXES is parsed here too.
                if ("VARIABLES".Equals(domReader.getName()) || "CHARACTERISTICS".Equals(domReader.getName()) || ("AXES".Equals(domReader.getName()) && parseAxesBeforeCharacteristics == 0))
                    ; else {
                    if (selector.hasVariables() && !selector.getVariableProcessor().isSubmitted()) {
                        if (!selector.getVariableProcessor().submitVariables()) {
                            return false;
                        }
                    }
                    parseSelectorNodeBase(selector, domReader, state != 0, queryViewFlag != 0, mode);
                }
            } while (domReader.next());
            domReader.childrenCompleted();
        } else {
            // We do not have a reusable domReader so do we have to iterate over nodes only once.
            domReader.firstChild();
            // In a single pass, nodes are applied in document order and no variables are submitted
            // apart from the mode 512 case above, so the document's own order decides what is
            // applied first.
            do {
                parseSelectorNodeBase(selector, domReader, state != 0, queryViewFlag != 0, mode);
            } while (domReader.next());
            domReader.childrenCompleted();
        }
        selector.getApplication().getStatisticManager().endEvent(@event);
        return true;
    }

    /// <summary>
    /// Compares the major and then the minor part of the document version with
    /// DocumentVersion.INSTANCE, stopping at the first part that differs. Example with a library at
    /// 2.3: "2.5" matches the major part, then 5 is greater than 3, so a warning is added; "1.9"
    /// returns silently because 1 is less than 2. "2.3.7" compares equal on both parts and returns
    /// with no message, since a third part is never read.
    /// </summary>
    private void checkXmlVersion(ISelector selector, IDomReader domReader) {
        int checkXmlVersion = selector.getApplication().getProperties().getBooleanValue("CHECK_XML_VERSION", false) ? 1 : 0;
        if (checkXmlVersion == 0) {
            // version check disabled in property
            return;
        }
        if (domReader.hasAttribute("version")) {
            string documentVersion = domReader.getAttributeString("version");
            if (documentVersion != null) {
                // The pattern is a regular expression, so the dot is escaped; an unescaped dot
                // would match every character and yield no usable parts.
                string[] parts = java.lang.String.instancehelper_split(documentVersion, "\\.");
                int[] thisVersion = new int[] {DocumentVersion.INSTANCE.getMajorVersion(), DocumentVersion.INSTANCE.getMinorVersion()};
                for (int i = 0; i < parts.Length && i < 2; i++) {
                    try {
                        // A part such as "x" in "2.x" throws NumberFormatException and ends the
                        // check with no message.
                        int docVersionPart = java.lang.Integer.parseInt(parts[i]);
                        if (docVersionPart > thisVersion[i]) {
                            // document version is newer than lib version
                            ((IMessageProducer) selector.getMessageManagerBase()).addMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(StateDomParser).TypeHandle), "xml_old_version", new object[] {documentVersion,
                                    DocumentVersion.INSTANCE.ToString()});
                            return;
                        } else if (docVersionPart < thisVersion[i]) {
                            // document version is older than lib version -> everything
                            // ok
                            return;
                        }
                    } catch (java.lang.NumberFormatException) {
                        // version part is not a number, stop comparing
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The flag is fixed once per parseSelector call, so every node of one document goes down the
    /// same route.
    /// </summary>
    private bool parseSelectorNodeBase(ISelector selector, IDomReader domReader, bool defaultState, bool isQueryView, long mode) {
        int state = defaultState ? 1 : 0;
        int queryView = isQueryView ? 1 : 0;
        if (queryView != 0)
            return parseQueryViewNode((IQueryViewInternal) selector, domReader, state != 0, mode);
        return parseSelectorNode(selector, domReader, state != 0, mode);
    }

    /// <summary>
    /// Returns false when the node has no children and true otherwise, even if no drill path was
    /// added. Each MEMBER child becomes a drill path named by its name and text attributes, with
    /// one level for each CHARACTERISTIC under its LEVELS child.
    /// </summary>
    private bool parseDrillPath(IQueryView qv, IDomReader dom, bool defaultState) {
        if (!dom.hasChildren()) {
            // no child node there are not drill paths
            return false;
        }
        if (dom.hasChildren()) {
            dom.firstChild();
            do {
                if ("MEMBER".Equals(dom.getName())) {
                    // first parse characteristic
                    string memberName = dom.getAttributeString("name");
                    string memberText = dom.getAttributeString("text");
                    IQvDrillPath drillPath = qv.createDrillPath(memberName, memberText);
                    // Moves to the MEMBER's first child; only that first child is checked for
                    // being LEVELS, and the levels are read only when LEVELS has children of its
                    // own.
                    dom.firstChild();
                    // another dive into the node LEVELS
                    if ("LEVELS".Equals(dom.getName()) && dom.hasChildren()) {
                        dom.firstChild();
                        do {
                            if ("CHARACTERISTIC".Equals(dom.getName())) {
                                // The characteristic is looked up by the element's text content,
                                // not by an attribute.
                                string charAsString = dom.getString();
                                IQvCharacteristic charac = qv.getCharacteristic(charAsString);
                                drillPath.addLevel(drillPath.createLevel(charac));
                            }
                        } while (dom.next());
                        dom.childrenCompleted();
                    }
                    // Closes the MEMBER level opened above, so the following next moves to the
                    // next MEMBER sibling.
                    dom.childrenCompleted();
                    // A drill path with no resolved levels is dropped instead of added, so a
                    // MEMBER with an empty or missing LEVELS node leaves no trace.
                    if (!((List) drillPath.getLevels()).isEmpty()) {
                        qv.addDrillPath(drillPath);
                    }
                }
            } while (dom.next());
        }
        dom.childrenCompleted();
        return true;
    }

    /// <summary>
    /// Gives the shared selector nodes first try, so a name handled by parseSelectorNode never
    /// reaches the query view branches. Returns true when the node was handled. The customText
    /// branch sets the text and then reaches the final return false.
    /// </summary>
    private bool parseQueryViewNode(IQueryViewInternal queryView, IDomReader co, bool defaultState, long mode) {
        int state = defaultState ? 1 : 0;
        bool result = parseSelectorNode(queryView, co, state != 0, mode);
        if (result) {
            return true;
        } else {
            string nodeName = co.getName();
            if ("customText".Equals(nodeName)) {
                queryView.getInfoProvider().setCustomText(co.getString());
                co.childrenCompleted();
            } else {
                if ("DRILL_DOWN_CHARACTERISTICS_SORTING".Equals(nodeName)) {
                    parseObjectSorter(queryView.getQvCharacteristicsForDrillDownSorting(), co, state != 0);
                    return true;
                } else {
                    // AXES without children is not consumed here and falls through to return
                    // false.
                    if ("AXES".Equals(nodeName) && co.hasChildren()) {
                        parseAxes(queryView, co, state != 0);
                        return true;
                    } else {
                        if ("DRILL_OPERATIONS".Equals(nodeName)) {
                            parseDrillOperations(queryView, co, state != 0);
                            return true;
                        } else {
                            if ("EXCEPTIONS".Equals(nodeName)) {
                                readListObjectDetails(co, state != 0, "EXCEPTION", queryView.getExceptions());
                                return true;
                            } else {
                                if ("VISUAL_SELECTION_STATE_FOR_RESULT_SET".Equals(nodeName)) {
                                    parseVisualSelectionStateForResultSet(queryView, co, state != 0);
                                    return true;
                                } else {
                                    if ("CURRENCY_TRANSLATION".Equals(nodeName)) {
                                        // The node returns true whether or not the query view
                                        // supports currency translation, so an unsupported setting
                                        // is silently skipped.
                                        if (queryView.supportsCurrencyTranslation()) {
                                            parseQvCurrencyTranslationSetting(queryView.getCurrencyTranslationSetting(), co, state != 0);
                                        }
                                        return true;
                                    } else {
                                        if ("CONDITIONS".Equals(nodeName)) {
                                            readListObjectDetails(co, state != 0, "CONDITION", queryView.getConditions());
                                            return true;
                                        } else {
                                            if ("RESULT_SET_SIZE_LIMIT".Equals(nodeName)) {
                                                // = parameter resultSizeLimit
                                                queryView.setResultSetSizeLimit((int) co.getInt());
                                                return true;
                                            } else {
                                                if ("DATA_CELLS".Equals(nodeName)) {
                                                    parseDataCells(queryView, co, state != 0);
                                                    return true;
                                                } else {
                                                    if ("IS_INPUT_ENABLED".Equals(nodeName)) {
                                                        queryView.setDataEntryEnabled(co.getBoolean());
                                                        return true;
                                                    } else {
                                                        // A blend specification is read only when the query
                                                        // view is an IBlendedQueryView; on other views the
                                                        // node ends in return false.
                                                        if ("BLEND_SPECIFICATION".Equals(nodeName) && queryView is IBlendedQueryView) {
                                                            parseBlendSpecification((IBlendedQueryView) queryView, co, state != 0);
                                                            return true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Handles the node names common to every selector and returns true once the name is matched,
    /// even when nothing is changed; false means the caller may try other names.
    /// </summary>
    private bool parseSelectorNode(ISelector selection, IDomReader reader, bool defaultState, long mode) {
        int state = defaultState ? 1 : 0;
        string nodeName = reader.getName();
        if ("SELECTION_STATE_SORTING".Equals(nodeName)) {
            parseObjectSorter(selection.getSelectionStateSorting(), reader, state != 0);
            return true;
        } else {
            if ("SELECTION_SPACE_SORTING".Equals(nodeName)) {
                parseObjectSorter(selection.getSelectionSpaceSorting(), reader, state != 0);
                return true;
            } else {
                if ("SELECTION_STATE".Equals(nodeName)) {
                    if (reader.hasChildren()) {
                        reader.firstChild();
                        do {
                            // Only the first SELECTION child is parsed; break leaves the loop, and
                            // childrenCompleted then closes the level regardless of any later
                            // siblings.
                            if ("SELECTION".Equals(reader.getName())) {
                                parseSelection(selection.getSelectionState(), reader, state != 0);
                                break;
                            }
                        } while (reader.next());
                        reader.childrenCompleted();
                    }
                    return true;
                } else {
                    if ("CHARACTERISTICS".Equals(nodeName)) {
                        // The same CHARACTERISTICS node is read three times. Clones are created
                        // from the characteristics list first, then structure details are read,
                        // then characteristic details, and childrenCompleted(false) separates each
                        // pass over the children.
                        createClones(reader, state != 0, selection.getCharacteristicsWithoutStructures());
                        reader.childrenCompleted(false);
                        readListObjectDetails(reader, state != 0, "CHARACTERISTIC", selection.getStructures());
                        reader.childrenCompleted(false);
                        readListObjectDetails(reader, state != 0, "CHARACTERISTIC", selection.getCharacteristicsWithoutStructures());
                        return true;
                    } else {
                        // With bit 512 of mode set, the node is still treated as handled (true is
                        // not returned; it falls to false) only when the bit is clear; with the
                        // bit set, VARIABLES reaches the final return false.
                        if ("VARIABLES".Equals(nodeName) && (mode & 512L) == 0 && reader.hasChildren()) {
                            if (selection.hasVariables() && selection.getVariableProcessor().hasInputVariables()) {
                                // if there are no input variables, don't set the state of
                                // the variable processor. This would set it to not
                                // submitted.
                                parseVariableProcessor(selection.getVariableProcessor(), reader, state != 0);
                            }
                            return true;
                        } else {
                            if ("CUSTOM_PARAMETERS".Equals(nodeName)) {
                                if (selection is ICustomParameterContainerBase) {
                                    ICustomParameterContainerBase ccont = (ICustomParameterContainerBase) selection;
                                    // A node with no children and no existing container is
                                    // skipped, yet still reported as handled.
                                    if (ccont.getCustomParameterContainer() != null || reader.hasChildren()) {
                                        parseCustomParameterContainer(ccont, reader, state != 0);
                                    }
                                }
                                return true;
                            } else {
                                // Only the QueryView class hands its module manager the reader;
                                // for other selectors MODULES ends in return false.
                                if ("MODULES".Equals(nodeName) && selection is QueryView) {
                                    QueryView queryView = (QueryView) selection;
                                    queryView.getModuleManager().deserialize(reader);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }
        // nodename not found; return false
        return false;
    }

    /// <summary>
    /// An unknown type attribute yields null and returns false. A type different from the current
    /// one is set and reported as a change. OBJECT_LIST is always reset and reported as changed,
    /// even when unchanged, because changed is already 1 before the list is read and the OR cannot
    /// lower it.
    /// </summary>
    private bool parseObjectSorter(IObjectSorting sorting, IDomReader reader, bool defaultState) {
        ObjectSortingType type = ObjectSortingType.get(reader.getAttributeString("type"));
        if (type != null) {
            int changed = 0;
            if (type != sorting.getSortingType() || type == ObjectSortingType.OBJECT_LIST) {
                changed = 1;
                sorting.setSortingType(type);
                if (type == ObjectSortingType.OBJECT_LIST && reader.hasChildren()) {
                    reader.firstChild();
                    do {
                        if ("OBJECT_LIST".Equals(reader.getName())) {
                            changed |= readObjectSorterListObjectReferences(reader, sorting.getSortList(), sorting.getAvailableSortObjects()) ? 1 : 0;
                        }
                    } while (reader.next());
                    reader.childrenCompleted();
                }
            }
            return changed != 0;
        } else {
            // unknown type
            return false;
        }
    }

    /// <summary>
    /// An empty selection returns false without moving the reader; otherwise the result comes from
    /// parseSelectionComponent on the root component.
    /// </summary>
    public virtual bool parseSelection(ISelection selection, IDomReader domReader, bool defaultState) {
        int state = defaultState ? 1 : 0;
        if (selection.isEmptySelection()) {
            // nothing to do
            return false;
        }
        return parseSelectionComponent(selection.getRootComponent(), domReader, state != 0);
    }

    /// <summary>
    /// Walks the CHARACTERISTICS children for nodes with a non-empty characteristicCloneParent
    /// attribute. When that parent is found in availableChars and supports cloning, a clone is
    /// created whose alias is the node's name. Its HIERARCHY child then sets the hierarchy due date
    /// and, where a hierarchy is found, the hierarchy. Nodes whose parent is missing or cannot be
    /// cloned are skipped.
    /// </summary>
    private void createClones(IDomReader dom, bool defaultState, IModifiableList availableChars) {
        int state = defaultState ? 1 : 0;
        if (dom.hasChildren()) {
            dom.firstChild();
            do {
                if (dom.hasAttribute("characteristicCloneParent")) {
                    // found clone node
                    string cloneParentName = dom.getAttributeString("characteristicCloneParent");
                    if (cloneParentName != null && !java.lang.String.instancehelper_isEmpty(cloneParentName)) {
                        // has a parent name
                        IQvCharacteristicInternal cloneParent = (IQvCharacteristicInternal) availableChars.@get(cloneParentName);
                        if (cloneParent != null && cloneParent.supportsCloning()) {
                            // clone is possible
                            string cloneName = dom.getAttributeString("name");
                            IQvCharacteristicInternal clone = cloneParent.createClone(cloneName);
                            clone.setAliasName(cloneName);
                            if (dom.hasChildren()) {
                                dom.firstChild();
                                do {
                                    string nodeName = dom.getName();
                                    if ("HIERARCHY".Equals(nodeName)) {
                                        // the only child node of a characteristic node is a hierarchy node
                                        // hierarchy node can contain a due date attribute
                                        if (dom.hasAttribute("dueDate")) {
                                            clone.setHierarchyDueDate(dom.getAttributeCalendarDay("dueDate"));
                                        }
                                        // find the name of the hierarchy, the hierarchy will be share again later if possible
                                        string hierName = dom.getAttributeString("name");
                                        if (hierName != null && java.lang.String.instancehelper_length(hierName) > 0) {
                                            // hierarchy name found, search for hierarchy in XML meta data
                                            IMdHierarchy hier;
                                            // A missing adhoc attribute counts as false, so only
                                            // adhoc="true" takes the ad hoc path; both paths call
                                            // getHierarchy and differ only in its last argument.
                                            if (!dom.hasAttribute("adhoc") || !dom.getAttributeBoolean("adhoc")) {
                                                // hierarchy metadata found
                                                hier = getHierarchy(clone, dom, state != 0, hierName, false);
                                                if (hier != null) {
                                                    // set the shared hierarchy on the characteristic if one was found
                                                    ((ICharacteristic) clone).setHierarchy(hier);
                                                }
                                            } else {
                                                // ad hoc hierarchy transferred in XML
                                                hier = getHierarchy(clone, dom, state != 0, hierName, true);
                                                if (hier != null) {
                                                    // set the ad hoc hierarchy on the characteristic if one was found
                                                    ((ICharacteristic) clone).setHierarchy(hier);
                                                }
                                            }
                                        }
                                    }
                                } while (dom.next());
                                dom.childrenCompleted();
                            }
                        }
                    }
                }
            } while (dom.next());
            dom.childrenCompleted();
        }
    }

    /// <summary>
    /// Applies every child named nodeName to the object of the same name in list. When the list is
    /// an IStateDomListExtension, unknown names are created, matched objects are updated through
    /// the list, and objects never named in the document are reported through objectNotListedInDom.
    /// Other lists can only update objects that already exist. Returns whether anything was
    /// created, changed or reported.
    /// </summary>
    private bool readListObjectDetails(IDomReader reader, bool defaultState, string nodeName, IUnmodifiableList list) {
        int state = defaultState ? 1 : 0;
        int changed = 0;
        IStateDomListExtension stateList = null;
        ArrayList notMappedObjects;
        if (list is IStateDomListExtension) {
            // the list supports an group update, e.g a new characteristic is created
            stateList = (IStateDomListExtension) list;
            // Starts as a copy of every object in the list; each object matched by a node is
            // removed below, so what is left at the end are the objects the document does not
            // mention.
            notMappedObjects = new ArrayList((Collection) list.unmodifiableList());
        } else {
            notMappedObjects = new ArrayList();
        }
        if (reader.hasChildren()) {
            reader.firstChild();
            do {
                if (nodeName.Equals(reader.getName())) {
                    //get unique name of object
                    string name = reader.getAttributeString("name");
                    if (name != null) {
                        object obj = list.@get(name);
                        // A structure may be found by its alternative name. Example: a structure
                        // named S1 with alternative name Revenue, and a node named Revenue; the
                        // name does not match S1 but matches Revenue, so obj becomes null and a
                        // new instance is created instead of updating S1.
                        if (obj is IQvStructure) {
                            // check for existing structure with name read from dom
                            // update and create dont work with name of
                            // existing structure because they must be
                            // unique but caption could match with name just
                            // ignore create structure and add regular
                            // characteristic in this case
                            IObject qvObject = (IObject) obj;
                            // ignore case must work here
                            if (!java.lang.String.instancehelper_equalsIgnoreCase(name, qvObject.getName()) && java.lang.String.instancehelper_equalsIgnoreCase(name, qvObject.getAlternativeName())) {
                                // read name from dom is the caption of a structure remove
                                // object reference
                                obj = null;
                            }
                        }
                        // Without a list extension an unknown name is ignored and does not count
                        // as a change.
                        if (obj == null) {
                            if (stateList != null) {
                                stateList.createInstance(name, this, reader, state != 0);
                                changed = 1;
                            }
                        } else {
                            if (obj is IStateDomWriter) {
                                if (stateList != null) {
                                    // set state for group update; this will cause a
                                    // modification
                                    changed |= stateList.setStateFromDom(name, this, reader, state != 0) ? 1 : 0;
                                    // Only objects updated through the list extension are removed
                                    // from notMappedObjects; objects reached otherwise stay in it.
                                    notMappedObjects.remove(obj);
                                } else {
                                    // set error state since only modifications are allowed
                                    // for iState and ETime
                                    changed |= ((IStateDomReader) obj).readStateFromDom(reader, state != 0) ? 1 : 0;
                                }
                            }
                        }
                    }
                }
            } while (reader.next());
            reader.childrenCompleted();
        }
        if (stateList != null) {
            // group update for characteristics list
            // post processing for all characteristics whose creation was possible
            // but who were not found in the XML document
            int count;
            // Any leftover object forces changed to 1, even if every objectNotListedInDom call
            // does nothing.
            if ((count = notMappedObjects.size()) > 0) {
                // not mapped objects were found
                for (int _i = 0; _i < count; _i++) stateList.objectNotListedInDom(notMappedObjects.@get(_i), state != 0);
                changed = 1;
            }
        }
        return changed != 0;
    }

    /// <summary>
    /// Reads VARIABLE children in document order and applies each to the input variables whose
    /// technical name or name equals the node's name. When the processing priority changes between
    /// consecutive variables, checkValues(true) runs first, so values are checked group by group.
    /// Example: types with default priorities 0, 0, 1 give one check, just before the third
    /// variable. Returns whether any parseVariable call reported a change.
    /// </summary>
    public virtual bool parseVariableProcessor(IVariableProcessor processor, IDomReader domReader, bool defaultState) {
        int state = defaultState ? 1 : 0;
        int changed = 0;
        if (domReader.hasChildren()) {
            domReader.firstChild();
            var variables = processor.getInputVariables();
            int variablesSize = variables.size();
            // Starts at -1 so that the first variable only records its priority and never triggers
            // a check.
            int currentProcessingPriority = -1;
            do {
                string nodeName = domReader.getName();
                if ("VARIABLE".Equals(nodeName)) {
                    // single variable found
                    int changedSvTypeGroup = 0;
                    string variableName = domReader.getAttributeString("name");
                    // An unknown type attribute gives null and falls back to priority 0.
                    VariableType type = VariableType.get(domReader.getAttributeString("type"));
                    int priority = 0;
                    if (type != null) {
                        priority = type.getDefaultProcessingPriority();
                    }
                    if (priority != currentProcessingPriority) {
                        // switch in the variable priority, check the values of the
                        // variables in case after checking the priority of the
                        // variabnles has changed (step-by-step)
                        if (currentProcessingPriority >= 0) {
                            processor.checkValues(true);
                            changedSvTypeGroup = 1;
                        }
                        currentProcessingPriority = priority;
                    }
                    if (variableName != null && java.lang.String.instancehelper_length(variableName) > 0) {
                        // name of variable found; search for those variables since dom
                        // reader could contain a structure variable
                        IProcessorVariableBase firstVariable = null;
                        // Every input variable is scanned, not just the first match, so all
                        // variables that share the node's name receive a value.
                        for (int _i = 0; _i < variablesSize; _i++) {
                            IProcessorVariableBase currentVariable = (IProcessorVariableBase) variables.@get(_i);
                            if (variableName.Equals(currentVariable.getTechnicalName()) || variableName.Equals(currentVariable.getName())) {
                                // match found technical name has priority
                                if (firstVariable == null) {
                                    firstVariable = currentVariable;
                                    // A variable's own nonzero priority overrides the type's
                                    // default. The changedSvTypeGroup flag prevents a second
                                    // checkValues call for the same node when the type priority
                                    // already caused one.
                                    if (firstVariable.getProcessingPriority() != 0) {
                                        // priority found
                                        if (currentProcessingPriority != firstVariable.getProcessingPriority()) {
                                            // switch in the variable priority, check the values of the
                                            // variables in case after checking the priority of the
                                            // variabnles has changed (step-by-step)
                                            if (changedSvTypeGroup == 0) {
                                                processor.checkValues(true);
                                            }
                                            changedSvTypeGroup = 1;
                                            currentProcessingPriority = firstVariable.getProcessingPriority();
                                        }
                                    }
                                    IVariable variable = firstVariable.getVariable();
                                    changed |= parseVariable(variable, domReader, state != 0) ? 1 : 0;
                                } else {
                                    // One variable is already non-null thus we have a structure
                                    // variable
                                    // set the values of all structure components
                                    currentVariable.setValue(firstVariable);
                                }
                            }
                        }
                    }
                } else {
                    if ("CUSTOM_PARAMETERS".Equals(nodeName) && processor is ICustomParameterContainerBase) {
                        // found container with custom variable parameters, restore them on
                        // duplicated container
                        ICustomParameterContainerBase ccont = (ICustomParameterContainerBase) processor;
                        // A node with no children and no existing container is skipped.
                        if (ccont.getCustomParameterContainer() != null || domReader.hasChildren()) {
                            parseCustomParameterContainer(ccont, domReader, state != 0);
                        }
                    }
                }
            } while (domReader.next());
            domReader.childrenCompleted();
        }
        return changed != 0;
    }

    // Brings the target list in line with the entries read: entries missing from the document
    // are removed and new ones are appended, while the entries that stay keep their place.
    private static void performDelta(java.util.List entries, java.util.Collection target)
    {
        // The removal loop works on a snapshot array, because removing from target while iterating
        // it would disturb the iteration. Example: target A, B, C and entries C, D, A: B is
        // removed and D appended, giving A, C, D.
        object[] current = target.toArray();
        for (int i = 0; i < current.Length; i++)
        {
            if (!entries.contains(current[i]))
            {
                target.remove(current[i]);
            }
        }
        for (int i = 0; i < entries.size(); i++)
        {
            object entry = entries.get(i);
            if (!target.contains(entry))
            {
                target.add(entry);
            }
        }
    }

    public virtual bool parseDoubleVariable(IDoubleVariable variable, IDomReader domReader, bool defaultState)
    {
        // The literal NULL in the value attribute clears the variable and always reports a
        // change, as for integer variables.
        if ("NULL".Equals(domReader.getAttributeString("value")))
        {
            variable.setNullValue();
            return true;
        }
        // A variable in the null state is always set and reported as changed, even when the read
        // value equals its stored value.
        double value = domReader.getAttributeDouble("value");
        if (variable.hasNullValue() || value != variable.getValue())
        {
            variable.setValue(value);
            return true;
        }
        return false;
    }

    // Reads what serializeQvDataCellCondition writes: the operator in the type attribute, the
    // DATA_CELL reference and the base values, VALUE or LOW_VALUE and HIGH_VALUE.
    public virtual bool parseQvDataCellCondition(dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition dataCellCondition, IDomReader domReader, bool defaultState)
    {
        // The operator is applied first, because applyBaseValues below reads getBaseOperator again
        // and must see the operator from the document to decide between one value and an interval.
        bool changed = parseBaseOperator(dataCellCondition.getBaseOperator(), domReader, dataCellCondition.setBaseOperator);
        if (!domReader.hasChildren())
        {
            // Without children only the operator can change; the data cell and values stay as they
            // are.
            return changed;
        }
        double lowValue = 0.0;
        double highValue = 0.0;
        bool hasValue = false;
        bool hasInterval = false;
        domReader.firstChild();
        do
        {
            string name = domReader.getName();
            if ("DATA_CELL".Equals(name))
            {
                IQvDataCell dataCell = getDataCell(dataCellCondition.getQueryView(), domReader);
                // A reference that resolves to null or to the current data cell is not a change.
                if (dataCell != null && dataCell != dataCellCondition.getDataCell())
                {
                    dataCellCondition.setDataCell(dataCell);
                    changed = true;
                }
            }
            else
            {
                readBaseValue(domReader, ref lowValue, ref highValue, ref hasValue, ref hasInterval);
            }
        }
        while (domReader.next());
        domReader.childrenCompleted();
        // applyBaseValues is placed before the || so it always runs; written the other way round,
        // a changed operator or data cell would short-circuit it and the values would never be
        // set.
        return applyBaseValues(lowValue, highValue, hasValue, hasInterval, dataCellCondition.getBaseOperator(), dataCellCondition.getBaseValue, dataCellCondition.getBaseLowValue, dataCellCondition.getBaseHighValue, dataCellCondition.setBaseValue, dataCellCondition.setBaseIntervall) || changed;
    }

    // Reads what serializeQvThreshold writes: the operator in the type attribute, ALERT_LEVEL and
    // the base values, VALUE or LOW_VALUE and HIGH_VALUE.
    public virtual bool parseQvThreshold(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold threshold, IDomReader domReader, bool defaultState)
    {
        // Like the data cell condition, the operator is set before the values are applied, since
        // applyBaseValues asks the threshold for its operator afterwards.
        bool changed = parseBaseOperator(threshold.getBaseOperator(), domReader, threshold.setBaseOperator);
        if (!domReader.hasChildren())
        {
            return changed;
        }
        double lowValue = 0.0;
        double highValue = 0.0;
        bool hasValue = false;
        bool hasInterval = false;
        domReader.firstChild();
        do
        {
            if ("ALERT_LEVEL".Equals(domReader.getName()))
            {
                dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel alertLevel = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel.get(domReader.getString());
                // An unknown alert level string gives null and leaves the current level unchanged.
                if (alertLevel != null && alertLevel != threshold.getAlertLevel())
                {
                    threshold.setAlertLevel(alertLevel);
                    changed = true;
                }
            }
            else
            {
                readBaseValue(domReader, ref lowValue, ref highValue, ref hasValue, ref hasInterval);
            }
        }
        while (domReader.next());
        domReader.childrenCompleted();
        // Evaluated before changed, so the base values are applied even when the operator or alert
        // level already changed.
        return applyBaseValues(lowValue, highValue, hasValue, hasInterval, threshold.getBaseOperator(), threshold.getBaseValue, threshold.getBaseLowValue, threshold.getBaseHighValue, threshold.setBaseValue, threshold.setBaseIntervall) || changed;
    }

    /// <summary>
    /// Returns true only when the type attribute names a known operator that differs from current;
    /// a missing, unknown or equal operator leaves the setter uncalled.
    /// </summary>
    private static bool parseBaseOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator current, IDomReader domReader, System.Action<dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator> setBaseOperator)
    {
        dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator numberOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.get(domReader.getAttributeString("type"));
        if (numberOperator == null || numberOperator == current)
        {
            return false;
        }
        setBaseOperator(numberOperator);
        return true;
    }

    /// <summary>
    /// VALUE and LOW_VALUE share lowValue, so whichever of them appears last wins. hasValue and
    /// hasInterval record which form was seen, and names outside the three return false without
    /// changing anything.
    /// </summary>
    private static bool readBaseValue(IDomReader domReader, ref double lowValue, ref double highValue, ref bool hasValue, ref bool hasInterval)
    {
        string name = domReader.getName();
        if ("VALUE".Equals(name))
        {
            lowValue = domReader.getDouble();
            hasValue = true;
        }
        else if ("LOW_VALUE".Equals(name))
        {
            lowValue = domReader.getDouble();
            hasInterval = true;
        }
        else if ("HIGH_VALUE".Equals(name))
        {
            highValue = domReader.getDouble();
            hasInterval = true;
        }
        else
        {
            return false;
        }
        return true;
    }

    // The values are set only where the operator takes them, as the serializer writes them.
    private static bool applyBaseValues(double lowValue, double highValue, bool hasValue, bool hasInterval, dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator numberOperator, System.Func<double> getBaseValue, System.Func<double> getBaseLowValue, System.Func<double> getBaseHighValue, System.Action<double> setBaseValue, System.Action<double, double> setBaseIntervall)
    {
        // Example: a two-parameter operator with LOW_VALUE 10 and HIGH_VALUE 20, and a current
        // interval of 10 to 25, sets the interval to 10 and 20 and returns true. If interval
        // values are present but the operator takes one parameter, the else branch decides
        // instead, using VALUE only when it was also present.
        if (hasInterval && numberOperator.getNumberOfParameters() == 2)
        {
            if (lowValue != getBaseLowValue() || highValue != getBaseHighValue())
            {
                setBaseIntervall(lowValue, highValue);
                return true;
            }
        }
        else if (hasValue && numberOperator.getNumberOfParameters() == 1 && lowValue != getBaseValue())
        {
            setBaseValue(lowValue);
            return true;
        }
        return false;
    }
}
}
