/*
 * Static helpers that query and change object nodes by calling remote functions through an
 * IRfcProxy. Most methods follow one path: map the OsNodeType to its native name with
 * NodeTypeMapper, create the named function with graceful failure, fill the importing parameters
 * (mostly the I_S_PARAMS structure), execute, then walk an exporting table row by row into result
 * objects. A function that cannot be created yields null or false instead of an exception. No
 * state is kept between calls, since each call builds its own function object. getNodes lets
 * errors from execute propagate, while the other executing methods catch them and return null or
 * false.
 */
using System;
using java;
using java.util;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.search;
using Object = java.lang.Object;
using RuntimeException = java.lang.RuntimeException;
using IRfcProxy = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy;
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc {
public class BWOsProviderRfcFunctions : Object {

  /// <summary>
  /// The constructor is private and every member is static, so the class is only used through its
  /// static methods.
  /// </summary>
  private BWOsProviderRfcFunctions() : base() {
  }

  /// <summary>
  /// Reads the child nodes of an object in the given view and display mode, with optional search
  /// criteria. In the ROLES and FAVORITES views it also drops some nodes by type. A remote failure
  /// during execute is not caught here and reaches the caller.
  /// </summary>
  public static List getNodes(IRfcProxy rfcProxy, OsNodeType objectType, string objectKey, OsMasterView objectView, OsMasterDisplayMode displayMode, string expandNodeId, IOsSearchCriteria searchCriteria) {
    if (objectType == null) {
      throw new RuntimeException("No object type is given");
    }
    string objTypeNative = NodeTypeMapper.getNativeName(objectType);
    // An OsNodeType without a native name cannot be sent, so this fails before any remote call is
    // made.
    if (objTypeNative == null) {
      throw new RuntimeException("Undefined node type: " + objectType.getName());
    }
    IRfcFunction functionRfc = rfcProxy.createFunctionWithGracefulFailure("RSOBJS_GET_NODES");
    // Null tells the caller the function could not be created, which is different from an empty
    // list returned after a successful call with no rows.
    if (functionRfc == null) {
      return null;
    }
    IRfcStructure importing = functionRfc.getImportingParameters();
    IRfcStructure srcParams = importing.getStructure("I_S_PARAMS");
    srcParams.set("OBJ_TYPE", objTypeNative);
    if (objectKey != null) {
      srcParams.set("OBJ_KEY", objectKey);
    }
    // objectView and displayMode are dereferenced without a check, so both must be non-null.
    OsMasterView objView = objectView;
    string objViewAsString = objView.getName();
    srcParams.set("OBJ_VIEW", objViewAsString);
    string displayModeAsString = displayMode.getName();
    srcParams.set("DISP_MODE", displayModeAsString);
    // OBJ_KEY is skipped when null, but EXPAND_NODE_ID is always set, including when it is null.
    srcParams.set("EXPAND_NODE_ID", expandNodeId);
    if ((searchCriteria != null) && !searchCriteria.getExpressionList().isEmpty()) {
      IRfcStructure extsearchparams = importing.getStructure("I_S_SEARCH_PARAMS");
      IRfcTable attributes = importing.getTable("I_T_SEARCH_ATTR");
      Iterator iter = searchCriteria.getExpressionList().iterator();
      while ((iter) .hasNext()) {
        IOsSearchExpression exp = (IOsSearchExpression)iter.next();
        OsAttributeType attr = exp.getAttribute();
        // TITLE and NAME share the single SEARCH_STRING field, so a later expression overwrites an
        // earlier one while both flags stay set. For example, TITLE "abc" followed by NAME "x"
        // sends SEARCH_STRING "x" with both SEARCH_IN_TEXT and SEARCH_IN_KEY true.
        if (((Object)attr == (Object)OsAttributeType.TITLE) || ((Object)attr == (Object)OsAttributeType.NAME)) {
          extsearchparams.set("SEARCH_STRING", exp.getLowValue().ToString());
          if ((Object)attr == (Object)OsAttributeType.TITLE) {
            extsearchparams.set("SEARCH_IN_TEXT", true);
          }
          else if ((Object)attr == (Object)OsAttributeType.NAME) {
            extsearchparams.set("SEARCH_IN_KEY", true);
          }
        }
        else if ((attr is OsAttributeAdvancedSearchType)) {
          attributes.appendRow();
          attributes.set("SEARCH_ATR", attr.getName());
          attributes.set("VALUE", exp.getLowValue().ToString());
        }
      }
    }
    functionRfc.execute();
    IRfcStructure exporting = functionRfc.getExportingParameters();
    IRfcTable nodes = exporting.getTable("E_T_NODES");
    List nodes_out = new ArrayList();
    // beforeFirstRow resets the table cursor so that the first nextRow call lands on the first
    // row.
    nodes.beforeFirstRow();
    while ((nodes) .nextRow()) {
      IOsMasterNodeStructureBase node = OsMasterNodeStructure.create(nodes);
      // In these views, a node is dropped only if its mapped type is known, is neither equal to
      // nor a subtype of objectType, and the node is not a folder. For example, with objectType
      // QUERY, a non-folder node that maps to an unrelated type is skipped, while folders and
      // unmapped types are kept.
      if ((OsMasterView.ROLES).Equals(objectView) || (OsMasterView.FAVORITES).Equals(objectView)) {
        OsNodeType returnedType = NodeTypeMapper.getNodeType(node.getSubobjectType());
        if ((returnedType != null) && (!returnedType.Equals(objectType)) && (!returnedType.isTypeOf(objectType)) && (!node.isFolder())) {
          continue;
        }
      }
      nodes_out.add(node);
    }
    return nodes_out;
  }

  /// <summary>
  /// Makes the same RSOBJS_GET_NODES call as getNodes, but with no expand node or search, and reads
  /// E_T_NODE_PROPERTIES. Returns null if the function is missing or if execute throws.
  /// </summary>
  public static List getProperties(IRfcProxy rfcProxy, OsNodeType objectType, string objectKey, OsMasterView objectView, OsMasterDisplayMode displayMode) {
    string objTypeNative = NodeTypeMapper.getNativeName(objectType);
    if (objTypeNative == null) {
      throw new RuntimeException("Undefined node type: " + objectType.getName());
    }
    IRfcFunction functionRfc = rfcProxy.createFunctionWithGracefulFailure("RSOBJS_GET_NODES");
    if (functionRfc == null) {
      return null;
    }
    IRfcStructure importing = functionRfc.getImportingParameters();
    IRfcStructure srcParams = importing.getStructure("I_S_PARAMS");
    srcParams.set("OBJ_TYPE", objTypeNative);
    if (objectKey != null) {
      srcParams.set("OBJ_KEY", objectKey);
    }
    srcParams.set("OBJ_VIEW", objectView.getName());
    srcParams.set("DISP_MODE", displayMode.getName());
    try {
      functionRfc.execute();
    }
    catch (Exception) {
      return null;
    }
    IRfcStructure exporting = functionRfc.getExportingParameters();
    IRfcTable properties = exporting.getTable("E_T_NODE_PROPERTIES");
    List properties_out = new ArrayList();
    properties.beforeFirstRow();
    while ((properties) .nextRow()) {
      IOsMasterNodePropertyStructureBase property = OsMasterNodePropertyStructure.create(properties);
      properties_out.add(property);
    }
    return properties_out;
  }

  /// <summary>
  /// Reports simple search as supported when the RSOBJS_INIT result holds a VIEW parameter whose
  /// value is SE. Returns false when the function is missing or if execute fails.
  /// </summary>
  public static bool isSimpleSearchSupported(IRfcProxy rfcProxy, OsNodeType objectType, bool isB4HanaSystem) {
    int paramB4HanaClient = isB4HanaSystem ? 1 : 0;
    string objTypeNative = NodeTypeMapper.getNativeName(objectType);
    if (objTypeNative == null) {
      throw new RuntimeException("Undefined node type: " + objectType.getName());
    }
    IRfcFunction functionRfc = rfcProxy.createFunctionWithGracefulFailure("RSOBJS_INIT");
    if (functionRfc == null) {
      return false;
    }
    IRfcStructure importing = functionRfc.getImportingParameters();
    IRfcStructure srcParams = importing.getStructure("I_S_PARAMS");
    srcParams.set("OBJ_TYPE", objTypeNative);
    if (paramB4HanaClient != 0) {
      // I_B4HANA_CLIENT sits at the top level of the importing parameters, not inside I_S_PARAMS.
      // It is set only when the flag is true and the field exists, so a function without that
      // parameter still runs.
      IRfcStructure func = functionRfc.getImportingParameters();
      if (func.hasField("I_B4HANA_CLIENT")) {
        func.set("I_B4HANA_CLIENT", paramB4HanaClient!=0);
      }
    }
    try {
      functionRfc.execute();
    }
    catch (Exception) {
      return false;
    }
    IRfcStructure exporting = functionRfc.getExportingParameters();
    IRfcTable @params = exporting.getTable("E_T_INIT_PARAMS_TABLE");
    @params.beforeFirstRow();
    bool isSupported = false;
    // The loop does not stop at the first match, so every row is read, and any one matching row
    // makes the result true.
    while ((@params) .nextRow()) {
      IOsMasterInitParamsStructureBase param = OsMasterInitParamsStructure.create(@params);
      if ((param.getName()).Equals("VIEW") && (param.getValue()).Equals("SE")) {
        isSupported = true;
      }
    }
    return isSupported;
  }

  /// <summary>
  /// Reads the HAS_ADV_SEARCH flag from the E_S_INIT_PARAMS structure returned by RSOBJS_INIT.
  /// Returns false when the function is missing or if execute fails.
  /// </summary>
  public static bool isAdvancedSearchSupported(IRfcProxy rfcProxy, OsNodeType objectType) {
    string objTypeNative = NodeTypeMapper.getNativeName(objectType);
    if (objTypeNative == null) {
      throw new RuntimeException("Undefined node type: " + objectType.getName());
    }
    IRfcFunction functionRfc = rfcProxy.createFunctionWithGracefulFailure("RSOBJS_INIT");
    if (functionRfc == null) {
      return false;
    }
    IRfcStructure importing = functionRfc.getImportingParameters();
    IRfcStructure srcParams = importing.getStructure("I_S_PARAMS");
    srcParams.set("OBJ_TYPE", objTypeNative);
    try {
      functionRfc.execute();
    }
    catch (Exception) {
      return false;
    }
    IRfcStructure exporting = functionRfc.getExportingParameters();
    IRfcStructure initParams = exporting.getStructure("E_S_INIT_PARAMS");
    if (initParams.getBoolean("HAS_ADV_SEARCH")) {
      return true;
    }
    return false;
  }

  /// <summary>
  /// Performs an action on a node's references and returns the return code, the check result and
  /// the where-used list. The native type name is not checked here, so a null name is sent as it
  /// is. Returns null when the function is missing or if execute fails, and throws if E_SUBRC is
  /// nonzero.
  /// </summary>
  public static IOsMasterAlterNodeRefResult alterNodeRefs(IRfcProxy rfcProxy, OsMasterAction action, OsNodeType objectType, OsMasterView objectView, string objectKey, string objectTechName, string objectText) {
    IRfcFunction functionRfc = rfcProxy.createFunctionWithGracefulFailure("RSOBJS_ALTER_NODE_REFS");
    if (functionRfc == null) {
      return null;
    }
    string objTypeNative = NodeTypeMapper.getNativeName(objectType);
    IRfcStructure importing = functionRfc.getImportingParameters();
    IRfcStructure srcParams = importing.getStructure("I_S_PARAMS");
    srcParams.set("ACTION", action.getName());
    srcParams.set("OBJ_TYPE", objTypeNative);
    srcParams.set("OBJ_VIEW", objectView.getName());
    srcParams.set("OBJ_KEY", objectKey);
    srcParams.set("OBJ_TECHNAME", objectTechName);
    srcParams.set("OBJ_TEXT", objectText);
    try {
      functionRfc.execute();
    }
    catch (Exception) {
      return null;
    }
    OsMasterAlterNodeRefResult result = new OsMasterAlterNodeRefResult();
    IRfcStructure exporting = functionRfc.getExportingParameters();
    result.setSubrc(exporting.getInt("E_SUBRC"));
    if (result.getSubrc() != 0) {
      throw new RuntimeException("Error during node alternating: " + result.getSubrc());
    }
    IRfcStructure eCheck = exporting.getStructure("E_S_CHECK_RESULT");
    IRfcTable eWhereUsed = exporting.getTable("E_T_WHERE_USED_LIST");
    OsMasterCheckResult checkResult = new OsMasterCheckResult(eCheck);
    result.setCheckResult(checkResult);
    // The array is sized from the table's row count and filled by position, one element per row.
    OsMasterWhereUsedElement[] whereUsedList = new OsMasterWhereUsedElement[eWhereUsed.size()];
    result.setWhereUsedList(whereUsedList);
    eWhereUsed.beforeFirstRow();
    int i = 0;
    while ((eWhereUsed) .nextRow()) {
      OsMasterWhereUsedElement element = new OsMasterWhereUsedElement(eWhereUsed);
      whereUsedList[i] = element;
      i++;
    }
    return result;
  }

  /// <summary>
  /// Asks RSOBJS_GET_CHILDREN for the children of a QUERY_VIEW folder node identified by techName,
  /// with type as the subobject type. Rows whose techname is null or empty are dropped. The result
  /// is an empty array when nothing remains and null on failure. A null techName throws at the
  /// uppercase step.
  /// </summary>
  public static IOsMasterNodeStructure[] getViewsForKey(IRfcProxy rfcProxy, string techName, OsNodeType type) {
    IRfcFunction functionRfc = rfcProxy.createFunctionWithGracefulFailure("RSOBJS_GET_CHILDREN");
    if (functionRfc == null) {
      return null;
    }
    IRfcStructure importing = functionRfc.getImportingParameters();
    IRfcStructure srcParams = importing.getStructure("I_S_PARENT_NODE");
    // The name is sent in uppercase, so "myQuery" is looked up as "MYQUERY".
    techName = techName.ToUpperInvariant();
    srcParams.set("OBJ_TECHNAME", techName);
    srcParams.set("OBJ_TYPE", NodeTypeMapper.getNativeName(OsNodeTypeLeaf.QUERY_VIEW));
    srcParams.set("SUBOBJECT_TYPE", NodeTypeMapper.getNativeName(type));
    srcParams.set("ISFOLDER", "1");
    try {
      functionRfc.execute();
    }
    catch (Exception) {
      return null;
    }
    IRfcStructure exporting = functionRfc.getExportingParameters();
    IRfcTable children = exporting.getTable("E_T_CHILDREN_NODES");
    List nodes_out = new ArrayList();
    children.beforeFirstRow();
    while ((children) .nextRow()) {
      IOsMasterNodeStructureBase node = OsMasterNodeStructure.create(children);
      if ((node.getObjectTechname() != null && (!("").Equals(node.getObjectTechname())))) {
        nodes_out.add(node);
      }
    }
    // The zero-length typed array makes toArray return an IOsMasterNodeStructure array holding the
    // collected nodes.
    return (IOsMasterNodeStructure[])nodes_out.toArray(new IOsMasterNodeStructure[0]);
  }

  /// <summary>
  /// Lists the object types the remote side supports that NodeTypeMapper can map. Unmapped names
  /// are skipped, and null is returned on failure.
  /// </summary>
  public static List getSupportedTypes(IRfcProxy rfcProxy) {
    List types_out = new ArrayList();
    IRfcFunction functionRfc = rfcProxy.createFunctionWithGracefulFailure("RSOBJS_GET_SUPPORTED_TYPES");
    if (functionRfc == null) {
      return null;
    }
    try {
      functionRfc.execute();
    }
    catch (Exception) {
      return null;
    }
    IRfcStructure exporting = functionRfc.getExportingParameters();
    IRfcTable types = exporting.getTable("E_T_OBJ_TYPE");
    types.beforeFirstRow();
    while ((types) .nextRow()) {
      // The table is read through its structure view, which gives the current row's OBJ_TYPE
      // field.
      string objTypeAsString = ((IRfcStructure)types).getString("OBJ_TYPE");
      // The cast assumes that every type mapped from this table is an OsNodeTypeLeaf.
      OsNodeTypeLeaf objtype = (OsNodeTypeLeaf)NodeTypeMapper.getNodeType(objTypeAsString);
      if (objtype != null) {
        types_out.add(objtype);
      }
    }
    return types_out;
  }

  /// <summary>
  /// Reads properties for many nodes in one call. It sends one row per BWOsProviderNode that has a
  /// mapped type and a non-null key, using the PROPERTIES view and OPEN mode. It then hands each
  /// consecutive run of result rows with the same OBJ_KEY to the node for that key. If two nodes
  /// share a key, the map keeps only the later one, so only that node receives properties.
  /// </summary>
  public static bool readProperties(IRfcProxy rfcProxy, List providerNodes) {
    IRfcFunction functionRfc = rfcProxy.createFunctionWithGracefulFailure("RSOBJS_GET_PROPS_FOR_NODES");
    if (functionRfc == null) {
      return false;
    }
    HashMap keyToProviderNodeMap = new HashMap();
    IRfcStructure tablesParameters = functionRfc.getTablesParameters();
    IRfcTable importTable = tablesParameters.getTable("I_T_PARAMS");
    Iterator iterator = providerNodes.iterator();
    while ((iterator) .hasNext()) {
      IOsProviderNode providerNode = (IOsProviderNode)iterator.next();
      if ((providerNode is BWOsProviderNode)) {
        BWOsProviderNode bwProviderNode = (BWOsProviderNode)providerNode;
        IRfcStructure row = importTable.createNewStructureOfTableRowType();
        string objectTypeNative = NodeTypeMapper.getNativeName(providerNode.getType());
        if (objectTypeNative == null) {
          continue;
        }
        row.set("OBJ_TYPE", objectTypeNative);
        if (bwProviderNode.getBWObjectKey() != null) {
          string key = bwProviderNode.getBWObjectKey();
          row.set("OBJ_KEY", key);
          row.set("OBJ_VIEW", OsMasterView.PROPERTIES.getName());
          row.set("DISP_MODE", OsMasterDisplayMode.OPEN.getName());
          importTable.appendRow(row);
          keyToProviderNodeMap.put(key, bwProviderNode);
        }
      }
    }
    try {
      string ret = functionRfc.execute();
      // A non-null return value from execute counts as a failure, just like an exception.
      if (ret != null) {
        return false;
      }
    }
    catch (Exception) {
      return false;
    }
    tablesParameters = functionRfc.getTablesParameters();
    IRfcTable generatedTable = tablesParameters.getTable("E_T_NODE_PROPERTIES");
    string resultKey = null;
    List properties = new ArrayList();
    generatedTable.beforeFirstRow();
    // Traced with the rows A1, A2, B1: A1 starts group A, A2 is added, B1 closes group A as [A1,
    // A2], and the step after the loop gives B [B1]. Rows for one key must be adjacent, because a
    // key that appears again later gets its properties replaced by the later run.
    while ((generatedTable) .nextRow()) {
      if (resultKey == null) {
        resultKey = generatedTable.getString("OBJ_KEY");
      }
      else if (!(resultKey).Equals(generatedTable.getString("OBJ_KEY"))) {
        BWOsProviderNode node = (BWOsProviderNode)keyToProviderNodeMap.get(resultKey);
        node.setProperties(properties);
        resultKey = generatedTable.getString("OBJ_KEY");
        properties = new ArrayList();
      }
      else if (!(generatedTable) .hasNext()) {
        IOsMasterNodePropertyStructureBase lastProperty = OsMasterNodePropertyStructure.create(generatedTable);
        properties.add(lastProperty);
        BWOsProviderNode node = (BWOsProviderNode)keyToProviderNodeMap.get(resultKey);
        node.setProperties(properties);
        resultKey = generatedTable.getString("OBJ_KEY");
        properties = new ArrayList();
        continue;
      }
      IOsMasterNodePropertyStructureBase property = OsMasterNodePropertyStructure.create(generatedTable);
      properties.add(property);
    }
    // Stores the final group when the last row started a new key or was the only row.
    if ((resultKey != null) && !properties.isEmpty()) {
      BWOsProviderNode node = (BWOsProviderNode)keyToProviderNodeMap.get(resultKey);
      node.setProperties(properties);
    }
    return true;
  }

  /// <summary>
  /// Only checks whether the function can be created, and never executes it.
  /// </summary>
  public static bool isReadPropertiesSupported(IRfcProxy rfcProxy) {
    IRfcFunction functionRfc = rfcProxy.createFunctionWithGracefulFailure("RSOBJS_GET_PROPS_FOR_NODES");
    if (functionRfc != null) {
      return true;
    }
    return false;
  }
}
}
