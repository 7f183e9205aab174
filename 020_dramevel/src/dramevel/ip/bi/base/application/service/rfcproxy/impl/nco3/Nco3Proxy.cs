/*
 * Connects the RFC proxy layer to an NCo RfcDestination. isApplicable accepts a description whose
 * connection is an RfcDestination and caches it with its repository, so it must run before
 * initialization. initialization batch-loads metadata for a fixed set of function modules,
 * skipping names already recorded as missing for the same system alias. The create methods wrap
 * repository objects in Nco3 types. executeFunction runs calls inside the session provider's
 * session and reports failures through a static event before rethrowing.
 */
using System;
using System.Collections.Generic;
using java.globals;
using JavaBicsImpl.dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.service.rfcproxy.@base;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;
using SAP.Middleware.Connector;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3;

public class Nco3Proxy : 
  RfcProxy,
  IRfcProxy,
  IObjectTypeSupport,
  ISessionBoundObject
{
  private RfcRepository repository;
  private RfcDestination ncoClient;
  private string lastThroughputString;
  private IRfcProxyObjectDescription proxyDescription;
  /// <summary>
  /// Pre-incremented by getNewComponentId, so issued IDs start at 1 and never equal -1.
  /// </summary>
  private int componentCounter;
  /// <summary>
  /// Static and shared by all proxies. Entries are "alias/function", so a function missing on one
  /// system is skipped only for that alias.
  /// </summary>
  private static List<string> mFuNotFoundList = new List<string>();
  /// <summary>
  /// Static; initialization adds both names on every call, so the list collects duplicates.
  /// Contains checks in executeFunction are unaffected.
  /// </summary>
  private static readonly List<string> CancelableFunctionList = new List<string>();
  private bool useMultiThreads;
  private string systemAlias;

  /// <summary>
  /// Static, so subscribers receive errors from every proxy, and destroy on any proxy removes all
  /// subscribers.
  /// </summary>
  public static event EventHandler<RfcErrorEventArgs> RfcErrorOccurred;

  internal int getNewComponentId() => ++this.componentCounter;

  public override bool isApplicable(IObjectDescription objectDescription)
  {
    // The destination is stored before the Repository read. If that read fails, the error is
    // wrapped in a BIBaseRuntimeException instead of returning false.
    if (((IRfcProxyObjectDescription) objectDescription).getConnectionContainer().getConnection() is RfcDestination connection)
    {
      this.ncoClient = connection;
      try
      {
        this.repository = this.ncoClient.Repository;
        return true;
      }
      catch (Exception ex)
      {
        throw new BIBaseRuntimeException((java.lang.Exception) new java.lang.RuntimeException($"Oha!: {ex.ToString()}"));
      }
    }
    else
      return false;
  }

  public override void initialization(IObjectDescription objectDescription)
  {
    Nco3Proxy.CancelableFunctionList.Add("BICS_PROV_GET_RESULT_SET");
    Nco3Proxy.CancelableFunctionList.Add("BICS_PROV_GET_RESULTSET_DETAIL");
    this.proxyDescription = (IRfcProxyObjectDescription) objectDescription;
    // The system alias keys both the missing-function list and the NCo session used in
    // executeFunction.
    this.systemAlias = this.proxyDescription.getConnectionContainer().getSystemDescription().getSystemAlias();
    this.useMultiThreads = this.proxyDescription.getUseMultiThreading();
    try
    {
      List<string> stringList = new List<string>();
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/BICS_CONS_GET_RSADMIN_PARAM"))
        stringList.Add("BICS_CONS_GET_RSADMIN_PARAM");
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/BICS_CONS_SET_GET_SESSION_PROP"))
        stringList.Add("BICS_CONS_SET_GET_SESSION_PROP");
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/BICS_PROV_GET_INITIAL_STATE"))
        stringList.Add("BICS_PROV_GET_INITIAL_STATE");
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/BICS_PROV_GET_RESULT_SET"))
        stringList.Add("BICS_PROV_GET_RESULT_SET");
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/BICS_PROV_SET_STATE"))
        stringList.Add("BICS_PROV_SET_STATE");
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/BICS_PROV_OPEN"))
        stringList.Add("BICS_PROV_OPEN");
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/BICS_PROV_MASS_OPEN"))
        stringList.Add("BICS_PROV_MASS_OPEN");
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/BICS_PROV_GET_MEMBERS"))
        stringList.Add("BICS_PROV_GET_MEMBERS");
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/RSBOLAP_BICS_STATISTIC_INFO"))
        stringList.Add("RSBOLAP_BICS_STATISTIC_INFO");
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/BICS_PROV_GET_CAPABILITIES"))
        stringList.Add("BICS_PROV_GET_CAPABILITIES");
      if (!Nco3Proxy.mFuNotFoundList.Contains($"{this.systemAlias}/RSAO_BICS_SESSION_INITIALIZE"))
        stringList.Add("RSAO_BICS_SESSION_INITIALIZE");
      // One batch query loads metadata for every listed function. Only lookup errors whose message
      // contains FU_NOT_FOUND are remembered; other errors are ignored. A null result means no
      // errors. Any exception is rethrown as a java.lang.Exception keeping only its message.
      RfcLookupErrorList rfcLookupErrorList = this.ncoClient.Repository.MetadataBatchQuery(stringList.ToArray(), (string[]) null, (string[]) null, (string[]) null);
      if (rfcLookupErrorList == null)
        return;
      foreach (RfcLookupError rfcLookupError in (List<RfcLookupError>) rfcLookupErrorList)
      {
        if (rfcLookupError.Message.Contains("FU_NOT_FOUND"))
          Nco3Proxy.mFuNotFoundList.Add($"{this.systemAlias}/{rfcLookupError.Name}");
      }
    }
    catch (Exception ex)
    {
      throw new java.lang.Exception(ex.Message);
    }
  }

  public override IObjectDescription getObjectDescription() => (IObjectDescription) this.proxyDescription;

  /// <summary>
  /// Returns null when the repository raises an RfcBaseException. createFunctionWithGracefulFailure
  /// delegates here, while createFunctionWithoutGracefulFailure lets the exception propagate.
  /// </summary>
  public override IRfcFunction createFunction(string name)
  {
    try
    {
      return (IRfcFunction) new Nco3Function(this, this.repository.CreateFunction(name));
    }
    catch (RfcBaseException)
    {
      return null;
    }
  }

  public override IRfcFunction createFunctionWithGracefulFailure(string name)
  {
    return this.createFunction(name);
  }

  public override IRfcFunction createFunctionWithoutGracefulFailure(string name)
  {
    return (IRfcFunction) new Nco3Function(this, this.repository.CreateFunction(name));
  }

  public override IRfcStructure createStructure(string name)
  {
    try
    {
      return (IRfcStructure) new Nco3Structure(this.repository.GetStructureMetadata(name).CreateStructure(), this);
    }
    catch (RfcBaseException)
    {
      return null;
    }
  }

  /// <summary>
  /// Wraps already known metadata directly, without a repository lookup by name.
  /// </summary>
  internal IRfcStructure createStructure(RfcStructureMetadata structureMetadata)
  {
    return (IRfcStructure) new Nco3Structure(structureMetadata.CreateStructure(), this);
  }

  public override IRfcTable createTable(string name)
  {
    try
    {
      return (IRfcTable) new Nco3Table(this.repository.GetTableMetadata(name).CreateTable(), this);
    }
    catch (RfcBaseException)
    {
      return null;
    }
  }

  /// <summary>
  /// The session ID is the system alias, so all proxies for one alias share a session. The using
  /// block disposes the switch result even when the call throws. The function name defaults to ""
  /// when metadata is null.
  /// </summary>
  internal void executeFunction(SAP.Middleware.Connector.IRfcFunction ncoFunction)
  {
    try
    {
      string sessionId = this.proxyDescription.getConnectionContainer().getSystemDescription().getSystemAlias();
      using (RfcProxyGlobals.Nco3SessionProvider.SwitchSession(sessionId))
      {
        RfcFunctionMetadata metadata = ncoFunction.Metadata;
        string str = "";
        if (metadata != null)
          str = metadata.Name;
        // Only the listed functions get a cancel delegate. It destroys the alias's session and
        // throws Nco3CancelException; all others pass null.
        if (Nco3Proxy.CancelableFunctionList.Contains(str))
          JavaGlobals.Instance.RunCancelableAction("Executing server function \"" + str + "\"", (ExecuteFunction) (() => ncoFunction.Invoke(this.ncoClient)), (ExecuteFunction) (() =>
          {
            RfcProxyGlobals.Nco3SessionProvider.DestroySession(sessionId);
            throw new Nco3CancelException("NCo was canceled.");
          }));
        else
          JavaGlobals.Instance.RunCancelableAction("Executing server function \"" + str + "\"", (ExecuteFunction) (() => ncoFunction.Invoke(this.ncoClient)), (ExecuteFunction) null);
      }
    }
    catch (RfcBaseException ex)
    {
      this.OnRfcErrorOccurred(ex);
      throw;
    }
    catch (Nco3CancelException ex)
    {
      this.OnRfcErrorOccurred(ex);
      throw;
    }
    catch (Exception ex)
    {
      this.OnRfcErrorOccurred(ex);
      java.lang.Exception exception;
      // For an AggregateException, the innermost exception is used: an RFC exception is rethrown
      // as-is, and anything else becomes a LocalizedMessageException. Other exceptions keep their
      // full ToString text. All are wrapped with the "call_exception" key, the function name and
      // the system alias.
      if ((ex as AggregateException)?.GetBaseException() != null)
      {
        Exception baseException = ex.GetBaseException();
        if (baseException is RfcBaseException)
          throw baseException;
        exception = new java.lang.LocalizedMessageException(baseException.Message, baseException.ToString());
      }
      else
        exception = new java.lang.Exception(ex.ToString());
      throw new BIBaseRuntimeException(java.lang.Object.instancehelper_getClass((object) new Localization()), "call_exception", new object[2]
      {
        (object) ncoFunction.Metadata.Name,
        (object) this.systemAlias
      }, exception);
    }
  }

  internal string getLastThroughputString() => this.lastThroughputString;

  /// <summary>
  /// Drops the destination and clears the static error event for every proxy; the repository
  /// reference stays.
  /// </summary>
  public override void destroy()
  {
    this.ncoClient = null;
    Nco3Proxy.RfcErrorOccurred = null;
  }

  /// <summary>
  /// Only functions whose metadata the repository has already cached count, so a function never
  /// loaded reports false.
  /// </summary>
  public override bool hasFunction(string name)
  {
    foreach (RfcFunctionMetadata functionMetadata in this.repository.CachedFunctionMetadata)
    {
      if (functionMetadata.Name.Equals(name))
        return true;
    }
    return false;
  }

  public Nco3Proxy()
  {
  }

  /// <summary>
  /// Copies the event to a local before the null check, so a concurrent unsubscribe cannot null it
  /// between the check and the call. Passes the destination's system ID with the exception.
  /// </summary>
  private void OnRfcErrorOccurred(Exception e)
  {
    EventHandler<RfcErrorEventArgs> rfcErrorOccurred = Nco3Proxy.RfcErrorOccurred;
    if (rfcErrorOccurred == null)
      return;
    rfcErrorOccurred(this, new RfcErrorEventArgs(e, this.ncoClient.SystemID));
  }
}
