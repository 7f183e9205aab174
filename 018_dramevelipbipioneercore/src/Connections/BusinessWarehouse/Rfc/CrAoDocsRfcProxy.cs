/*
 * Static gateway to three RFC function modules: two read and write documents attached to
 * master-data values, and one fetches the values of a characteristic. Each public call resolves
 * the destination and registers the three function names for that destination once. It then fills
 * the function's import parameters or tables from the C# row classes, invokes the function and
 * maps the export tables back into lists. A missing destination, a missing function or a failed
 * invoke ends the call with null. Document content crosses the RFC boundary as UTF-8 bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;

using SAP.Middleware.Connector;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;


namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc
{
  /// <summary>
  /// The private constructor leaves only static members, so all state lives in the two static lists
  /// below.
  /// </summary>
  public class CrAoDocsRfcProxy : CrRfcProxy
  {
  #region Constants

    ////////////
    // RSAO_DOC_GET_FOR_MASTER_DATA
    ////////////
    public const string RFC_RSAO_DOC_GET_FOR_MASTER_DATA = "RSAO_DOC_GET_FOR_MASTER_DATA";
    /// <summary>
    /// Input row for the document read; each field is written to the RFC table column of the same
    /// name.
    /// </summary>
    public class RSNDI_S_CHAVL
    {
      public int RECORD_NO;
      public string IOBJNM;
      public string VALUE;
    }
    /// <summary>
    /// Document row used in both directions. DOC_CONTENT is a string here and becomes UTF-8 bytes
    /// on the wire. DOC_LENGTH is read from results but is not sent on writes.
    /// </summary>
    public class RSAO_S_DOC_RESOURCE
    {
      public string IOBJNM;
      public string VALUE;
      public string DOC_CLASS;
      public string DOC_ID;
      public string DOC_NAME;
      public string DOC_DESCRIPTION;
      public string DOC_MIMETYPE;
      public string DOC_ENCODING;
      public string DOC_CONTENT;
      public int DOC_LENGTH;
    }

    ////////////
    // RSAO_DOC_SET_FOR_MASTER_DATA
    ////////////
    public const string RFC_RSAO_DOC_SET_FOR_MASTER_DATA = "RSAO_DOC_SET_FOR_MASTER_DATA";

    ////////////
    // RSSEM_CHA_VALUES_GET
    ////////////
    public const string RFC_RSSEM_CHA_VALUES_GET = "RSSEM_CHA_VALUES_GET";

    /// <summary>
    /// Result row of the characteristic-value query; it is only ever filled from an RFC table.
    /// </summary>
    public class RSSEM_YS_CHAVL
    {
      public int LFDNR;
      public string IOBJNM;
      public string VALUE;
    }

    #endregion


    /// <summary>
    /// Function names handed to the base Init for each new destination; the static constructor
    /// fills it before any call can run.
    /// </summary>
    private static List<string> msRfcFunctions;
    /// <summary>
    /// Destinations already initialised; entries are never removed, so each name is registered at
    /// most once per process.
    /// </summary>
    private static List<string> msDestinations = new List<string>();

    // Prevent Instantiation of this class
    private CrAoDocsRfcProxy() { }

    static CrAoDocsRfcProxy()
    {
      msRfcFunctions = new List<String>();
      msRfcFunctions.Add(RFC_RSAO_DOC_GET_FOR_MASTER_DATA);
      msRfcFunctions.Add(RFC_RSAO_DOC_SET_FOR_MASTER_DATA);
      msRfcFunctions.Add(RFC_RSSEM_CHA_VALUES_GET);
    }


    /// <summary>
    /// Only the first call for a given destination name reaches the base Init. Later calls with the
    /// same name do nothing, because the name is already in msDestinations.
    /// </summary>
    protected static void Init(String iDestinationName)
    {
      if (msRfcFunctions.Count > 0 && !msDestinations.Contains(iDestinationName))
      {
        CrRfcProxy.Init(iDestinationName, msRfcFunctions);
        msDestinations.Add(iDestinationName);
      }
    }

    /// <summary>Gets an IRfcFunction for the given Destination name and function name</summary>
    /// <param name="destinationName">Destination name</param>
    /// <param name="functionName">RFC function name</param>
    /// <returns>An IRfcFunction</returns>
    protected static IRfcFunction getRFCFunction(string destinationName, string functionName)
    {
      // Init must run before the lookup, so that the function names are registered for this
      // destination.
      Init(destinationName);
      return CrRfcProxy.GetInternalRfcFunction(destinationName, functionName);
    }


    /////////////////////////////////////////////////////////
    // RSAO_DOC_GET_FOR_MASTER_DATA
    //////////////////////////////////////////////////////////
    public static List<RSAO_S_DOC_RESOURCE> call_RSAO_DOC_GET_FOR_MASTER_DATA(string iDestinationName,
      string iSessionId, bool iReadTextContentOnly, List<RSNDI_S_CHAVL> I_T_CHAVL)
    {
      RfcDestination lRfcDestination = TryGetDestination(iDestinationName);
      if (lRfcDestination == null)
        return null;
      IRfcFunction lRfcFunction;
      lRfcFunction = getRFCFunction(iDestinationName, RFC_RSAO_DOC_GET_FOR_MASTER_DATA);
      if (lRfcFunction == null)
        return null;
      // ABAP has no boolean type, so the flag is converted to its ABAP string form by the helper.
      lRfcFunction.SetValue("I_READ_TEXT_CONTENT_ONLY", TlogoProxyHelper.BoolToAbapString(iReadTextContentOnly));

      IRfcTable lRfcTable = lRfcFunction.GetTable("I_T_CHAVL");
      // If I_T_CHAVL is null, the table is left empty and the call still goes ahead.
      setTo_RSNDI_S_CHAVL(I_T_CHAVL, lRfcTable);


      // The export table is read only after a successful invoke; before that it holds no server
      // data.
      if (!InvokeRfcFunction(lRfcFunction, lRfcDestination, iSessionId))
        return null;

      IRfcTable lRfcTableResult = lRfcFunction.GetTable("E_T_DOC_INFO");
      List<RSAO_S_DOC_RESOURCE> lResult = getFrom_RSAO_S_DOC_RESOURCE(lRfcTableResult);

      return lResult;
    }


    //////////////////////////////////////////////////////////
    // RSAO_DOC_SET_FOR_MASTER_DATA
    //////////////////////////////////////////////////////////
    public static List<RSAO_S_DOC_RESOURCE> call_RSAO_DOC_SET_FOR_MASTER_DATA(string iDestinationName,
      string iSessionId, List<RSAO_S_DOC_RESOURCE> I_T_DOC_FOR_DELETE, List<RSAO_S_DOC_RESOURCE> I_T_DOC_FOR_CREATE,
      List<RSAO_S_DOC_RESOURCE> I_T_DOC_FOR_UPDATE, out string E_MAX_MESSAGE_TYPE)
    {
      // An out parameter must be assigned on every return path, so it starts as null and stays
      // null on any early return.
      E_MAX_MESSAGE_TYPE = null;
      RfcDestination lRfcDestination = TryGetDestination(iDestinationName);
      if (lRfcDestination == null)
        return null;
      IRfcFunction lRfcFunction;
      lRfcFunction = getRFCFunction(iDestinationName, RFC_RSAO_DOC_SET_FOR_MASTER_DATA);
      if (lRfcFunction == null)
        return null;

      IRfcTable lRfcTable = lRfcFunction.GetTable("I_T_DOC_FOR_DELETE");
      // Each of the three lists may be null, which leaves the matching import table empty.
      setTo_RSAO_S_DOC_RESOURCE(I_T_DOC_FOR_DELETE, lRfcTable);
      lRfcTable = lRfcFunction.GetTable("I_T_DOC_FOR_CREATE");
      setTo_RSAO_S_DOC_RESOURCE(I_T_DOC_FOR_CREATE, lRfcTable);
      lRfcTable = lRfcFunction.GetTable("I_T_DOC_FOR_UPDATE");
      setTo_RSAO_S_DOC_RESOURCE(I_T_DOC_FOR_UPDATE, lRfcTable);


      if (!InvokeRfcFunction(lRfcFunction, lRfcDestination, iSessionId))
        return null;

      IRfcTable lRfcTableResult = lRfcFunction.GetTable("E_T_DOC_FOR_CREATE");
      List<RSAO_S_DOC_RESOURCE> lResult = getFrom_RSAO_S_DOC_RESOURCE(lRfcTableResult);
      // When the result table is null, the messages are not read and E_MAX_MESSAGE_TYPE stays
      // null.
      if (lResult == null)
        return null;

      IRfcTable lRfcTableMessages = lRfcFunction.GetTable("E_T_MESSAGE");
      E_MAX_MESSAGE_TYPE = CrRfcProxy.GetMessageType(lRfcTableMessages, iSessionId);

      return lResult;
    }


    /// <summary>
    /// Returns null for a null table and an empty list for a table with zero rows.
    /// </summary>
    private static List<RSAO_S_DOC_RESOURCE> getFrom_RSAO_S_DOC_RESOURCE(IRfcTable rfcTable)
    {
      if (rfcTable == null)
        return null;
      List<RSAO_S_DOC_RESOURCE> lResult = new List<RSAO_S_DOC_RESOURCE>();
      for (int i = 0; i < rfcTable.Count; i++)
      {
        IRfcStructure lRfcStructure = rfcTable[i];

        RSAO_S_DOC_RESOURCE lDocResource = new RSAO_S_DOC_RESOURCE();
        lDocResource.DOC_CLASS = lRfcStructure.GetString("DOC_CLASS");
        lDocResource.DOC_DESCRIPTION = lRfcStructure.GetString("DOC_DESCRIPTION");
        lDocResource.DOC_ENCODING = lRfcStructure.GetString("DOC_ENCODING");
        lDocResource.DOC_ID = lRfcStructure.GetString("DOC_ID");
        lDocResource.DOC_MIMETYPE = lRfcStructure.GetString("DOC_MIMETYPE");
        lDocResource.DOC_NAME = lRfcStructure.GetString("DOC_NAME");
        lDocResource.IOBJNM = lRfcStructure.GetString("IOBJNM");
        lDocResource.VALUE = lRfcStructure.GetString("VALUE");
        lDocResource.DOC_LENGTH = lRfcStructure.GetInt("DOC_LENGTH");

        // Content arrives as raw bytes and is decoded as UTF-8, the same encoding used when
        // saving. Trailing
        // and leading NUL padding from the fixed-length field is trimmed.
        var encodedContent = lRfcStructure.GetByteArray("DOC_CONTENT");
        // For example, the bytes "ab" followed by two zero bytes decode to "ab\0\0", which trims
        // to "ab".
        lDocResource.DOC_CONTENT = Encoding.UTF8.GetString(encodedContent).Trim('\0');
        
        lResult.Add(lDocResource);
      }
      return lResult;
    }


    /// <summary>
    /// Rows are addressed by index i right after Append, so the table must be empty on entry. The n
    /// items then fill rows 0 to n-1.
    /// </summary>
    private static void setTo_RSAO_S_DOC_RESOURCE(List<RSAO_S_DOC_RESOURCE> iDocResources, IRfcTable iRfcTable)
    {
      if (iDocResources == null)
        return;
      if (iRfcTable == null)
        return;
      for (int i = 0; i < iDocResources.Count; i++)
      {
        iRfcTable.Append();
        IRfcStructure lRfcStructure = iRfcTable[i];
        RSAO_S_DOC_RESOURCE lDocResource = iDocResources[i];
        lRfcStructure.SetValue("DOC_CLASS", lDocResource.DOC_CLASS);
        lRfcStructure.SetValue("DOC_DESCRIPTION", lDocResource.DOC_DESCRIPTION);
        lRfcStructure.SetValue("DOC_ENCODING", lDocResource.DOC_ENCODING);
        lRfcStructure.SetValue("DOC_ID", lDocResource.DOC_ID);
        lRfcStructure.SetValue("DOC_MIMETYPE", lDocResource.DOC_MIMETYPE);
        lRfcStructure.SetValue("DOC_NAME", lDocResource.DOC_NAME);
        lRfcStructure.SetValue("IOBJNM", lDocResource.IOBJNM);
        lRfcStructure.SetValue("VALUE", lDocResource.VALUE);
        var utf8 = new UTF8Encoding();
        // UTF8Encoding.GetBytes throws ArgumentNullException for a null string, so every item
        // needs a non-null DOC_CONTENT.
        var encodedBytes = utf8.GetBytes(lDocResource.DOC_CONTENT);
        lRfcStructure.SetValue("DOC_CONTENT", encodedBytes);
        iRfcTable[i] = lRfcStructure;
      }
    }

    /// <summary>
    /// Uses the same append-then-index pattern as setTo_RSAO_S_DOC_RESOURCE, with the same need for
    /// an empty table on entry.
    /// </summary>
    private static void setTo_RSNDI_S_CHAVL(List<RSNDI_S_CHAVL> iChavls, IRfcTable iRfcTable)
    {
      if (iChavls == null)
        return;
      if (iRfcTable == null)
        return;
      for (int i = 0; i < iChavls.Count; i++)
      {
        iRfcTable.Append();
        IRfcStructure lRfcStructure = iRfcTable[i];
        RSNDI_S_CHAVL lChavl = iChavls[i];
        lRfcStructure.SetValue("RECORD_NO", lChavl.RECORD_NO);
        lRfcStructure.SetValue("IOBJNM", lChavl.IOBJNM);
        lRfcStructure.SetValue("VALUE", lChavl.VALUE);
        iRfcTable[i] = lRfcStructure;
      }
    }


    //////////////////////////////////////////////////////////
    // RSSEM_CHA_VALUES_GET
    //////////////////////////////////////////////////////////
    public static List<RSSEM_YS_CHAVL> call_RSSEM_CHA_VALUES_GET(string iDestinationName,
   string iSessionId, string iCharacteristicName, int iMaxValues)
    {
      RfcDestination lRfcDestination = TryGetDestination(iDestinationName);
      if (lRfcDestination == null)
        return null;
      IRfcFunction lRfcFunction;
      lRfcFunction = getRFCFunction(iDestinationName, RFC_RSSEM_CHA_VALUES_GET);
      if (lRfcFunction == null)
        return null;
      lRfcFunction.SetValue("I_CHANM", iCharacteristicName);
      // The iMaxValues value is passed through unchanged; its meaning is set by the function
      // module.
      lRfcFunction.SetValue("I_MAX_VALUES", iMaxValues);


      if (!InvokeRfcFunction(lRfcFunction, lRfcDestination, iSessionId))
        return null;

      IRfcTable lRfcTableResult = lRfcFunction.GetTable("ETH_CHAVL");
      List<RSSEM_YS_CHAVL> lResult = getFrom_RSSEM_YT_CHAVL(lRfcTableResult);

      return lResult;
    }
    /// <summary>
    /// Maps each row into an RSSEM_YS_CHAVL. Returns null for a null table and an empty list for an
    /// empty one.
    /// </summary>
    private static List<RSSEM_YS_CHAVL> getFrom_RSSEM_YT_CHAVL(IRfcTable rfcTable)
    {
      if (rfcTable == null)
        return null;
      List<RSSEM_YS_CHAVL> lResult = new List<RSSEM_YS_CHAVL>();
      for (int i = 0; i < rfcTable.Count; i++)
      {
        IRfcStructure lRfcStructure = rfcTable[i];

        RSSEM_YS_CHAVL lChavl = new RSSEM_YS_CHAVL();
        lChavl.IOBJNM = lRfcStructure.GetString("IOBJNM");
        lChavl.VALUE = lRfcStructure.GetString("VALUE");
        lChavl.LFDNR = lRfcStructure.GetInt("LFDNR");

        lResult.Add(lChavl);
      }
      return lResult;
    }
  }
}
