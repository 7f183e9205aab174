/*
 * Connects to a BW system over the InA HTTP interface: it logs on with basic authentication, keeps
 * the CSRF token and session cookies, and hands itself to a BICS connection layer. The synchronous
 * Connect blocks on the async Connect, which fills SessionCookies and the token through
 * SetXcsrfTokenAsync, marks the connection as connected and posts client capabilities.
 * ConnectionObject lazily builds the BICS connection resource from LandscapeProperties, which
 * wraps this instance in a BicsHttpConnection. GetBwRfcLauncherXml needs a prior Connect, and
 * CloneAndReplaceSystemInfo copies the session state into a new instance bound to another system
 * info.
 */
using System.Net;
using System.Threading.Tasks;
using System.Xml;
using dramevel.ip.bi.bics.poly.provider.conn;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.core.Connections.Http.Bics;
using DrameVel.Cof.ConnectionService;
using DrameVel.Cof.ConnectionService.Extensions;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using System.Globalization;
using System.Linq;
using System;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;
using System.IO;
using DrameVel.Cof.Framework.Utilities;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.ConnectionService.ViewModel.Implementation;
using Newtonsoft.Json;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.ConnectionService.Security;
using java.util;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
  public class BwInaConnection : HttpConnection, ICloneableConnection
  {
    /// <summary>
    /// Stays null until ConnectionObject is first read; after that the same resource is returned on
    /// every read.
    /// </summary>
    private MokuConnectionResource _connectionResource;
    /// <summary>
    /// Created on the first read of LandscapeProperties and reused afterwards, so every properties
    /// set carries the same wrapper around this connection.
    /// </summary>
    private BicsHttpConnection _bicsHttpConnectionImplementation;

    public override object ConnectionObject
    {
      get
      {
        // Builds the resource on first access only; later reads return the cached instance.
        CheckAndCreateBicsConnectionObject();
        return _connectionResource;
      }
    }


    public Properties LandscapeProperties
    {
      get
      {
        // A new Properties object is built on each read, but its HTTP connection entry is always
        // the one cached wrapper.
        var properties = new Properties();
        properties.put(ConnectionParameter.CONNECTION_TYPE.getName(), "BW_INA");
        if (_bicsHttpConnectionImplementation == null)
        {
          _bicsHttpConnectionImplementation = new BicsHttpConnection(this);
        }        
        properties.put(ConnectionParameter.HTTP_CONNECTION.getName(), _bicsHttpConnectionImplementation);
        return properties;
      }
    }

    public BwInaConnection(IHttpSystemInfo systemInfo) : base(systemInfo)
    {
      // This relative path is the logon target, the default CSRF token endpoint and the target of
      // the capabilities post.
      LogonAddress = "/sap/bw/ina/ao/capabilities";
    }

    private void CheckAndCreateBicsConnectionObject()
    {
      if (_connectionResource != null) return;

      var bicsConnectionFactory = new MokuStandaloneConnectionFactory();
      // The factory gets the system alias and the landscape properties, which carry this
      // connection wrapped as the HTTP connection, and its result is cast to
      // MokuConnectionResource.
      _connectionResource = (MokuConnectionResource)bicsConnectionFactory.createConnection(SystemInfo.Alias, LandscapeProperties);
    }

    public override void Connect(string user, string password)
    {
      try
      {
        // A null ticket runs the async logon, and this call blocks until it ends; any failure
        // arrives wrapped in an AggregateException.
        Connect(user, password, null).Wait();
      }
      catch (AggregateException aggregateException)
      {
        // Takes the direct inner exception if it is a CrLogonException, otherwise the first
        // CrLogonException among all inner exceptions; for example, a cancelled logon dialog
        // surfaces here as CANCELED_BY_USER.
        var logonEx = (aggregateException.InnerException as CrLogonException)
            ?? aggregateException.InnerExceptions.OfType<CrLogonException>().FirstOrDefault();
        if (logonEx != null)
        {
          // The error is shown to the user and then rethrown unwrapped, so callers catch a
          // CrLogonException instead of an AggregateException.
          LogonErrorHelper.ShowLogonErrorToUser(logonEx);
          throw logonEx;
        }
        // Any other failure keeps its AggregateException wrapper.
        throw;
      }
    }

    /// <summary>
    /// Logs on with basic authentication at the logon address. Without user and password the RFC
    /// logon dialog asks for them. The response gives the CSRF token and the session cookies, and
    /// the client's capabilities are posted once the connection stands.
    /// </summary>
    public override async Task Connect(string user, string password, string ticket)
    {
      // If either value is missing, the dialog asks for both and replaces both; the ticket
      // argument is not read.
      if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
      {
        GetLogonCredentials(out user, out password);
      }

      // Requests go to the root URL derived from the server URL, plus the relative logon address.
      var rootUrl = new Uri(SacCredentialManager.GetRootUrl(GetServerUrl()));
      var requestUri = new Uri(rootUrl, LogonAddress);
      // Each logon starts with a new cookie container, replacing any container from an earlier
      // session.
      SessionCookies = new CookieContainer();

      var request = HttpWebRequestFactory.Instance.CreateHttp(requestUri);
      request.AddBasicAuthInfo(user, password);
      EnrichWebRequest(request);
      request.Headers.Set("X-CSRF-Token", "Fetch");
      using (var response = await GetResponseAsync(request, "Connect").ConfigureAwait(false))
      {
        // The token is set before the response cookies are stored; SetXcsrfTokenAsync may fall
        // back to further endpoints.
        await SetXcsrfTokenAsync(response, rootUrl).ConfigureAwait(false);
        SessionCookies.Add(response.Cookies);
      }

      // These are set only after the logon response and token step succeeded; GetBwRfcLauncherXml
      // checks IsConnected.
      IsConnected = true;
      User = user;
      // Runs synchronously and logs its own errors, so a failed capabilities post does not undo
      // the logon.
      PostClientCapabilities();
    }

    public XmlDocument GetBwRfcLauncherXml()
    {
      if (!IsConnected) throw new InvalidOperationException("Please log in before calling this method");

      var httpSystemInfo = SystemInfo as CoBwInaSystemInfo;
      // Only a CoBwInaSystemInfo provides the launcher path; any other system info returns null
      // instead of throwing.
      if (httpSystemInfo == null) return null;

      // The launcher path is resolved against the full server URL, not against the root URL used
      // at logon.
      var bwInaLaunchUrl = new Uri(new Uri(GetServerUrl()), httpSystemInfo.BwInaRelativeLogonUrl);
      var request = HttpWebRequestFactory.Instance.CreateHttp(bwInaLaunchUrl.AbsoluteUri);
      // Reuses the cookies from Connect; no basic authentication or CSRF header is added to this
      // request.
      request.CookieContainer = SessionCookies;
      using (var response = request.GetResponse())
      {
        var result = response.GetResponseStreamContent();
        // HTTP output is received as a string, so we need to create an XML reader
        var xmlDocument = new XmlDocument();
        using (var resultReader = FortifiedXmlReaderFactory.Create(new StringReader(result)))
        {
          xmlDocument.Load(resultReader);
        }
        return xmlDocument;
      }
    }

    private void GetLogonCredentials(out string user, out string password)
    {
      // Prefills the dialog: a title with system name and host, the upper-cased two-letter UI
      // language (for example EN) and client 000.
      var vm = new RfcLoginViewModel
      {
        Title = "Log on to " + HttpSystemInfo.SystemName + " (" + HttpSystemInfo.HostName + ")",
        Language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpper(),
        Client = "000",
      };
      // Closing the dialog with a false or null result aborts the logon with CANCELED_BY_USER.
      if (!new DrameVel.Cof.ConnectionService.View.RfcLoginDialog(vm).ShowDialog().GetValueOrDefault())
        throw new CrLogonException(LogonErrorType.CANCELED_BY_USER);

      // The language and client chosen in the dialog are written back; the cast requires
      // HttpSystemInfo to be a CoBwInaSystemInfo.
      Language = vm.Language;
      ((CoBwInaSystemInfo)HttpSystemInfo).Client = vm.Client;
      user = vm.User;
      password = vm.Password;
    }

    protected override async Task SetXcsrfTokenAsync(IHttpWebResponse response, Uri rootUrl, string tokenUrl = null)
    {
      
      // Candidate token endpoints, tried in order: the given URL or LogonAddress, the BW InA
      // server info, then the HANA server info URL.
      var urls = new[]
      {
        tokenUrl ?? LogonAddress, // by default use the logonAddress to fetch the token
        "/sap/bw/ina/GetServerInfo",
       HanaServerInfoUrl
      };
      for (var index = 0; index < urls.Length; index++)
      {
        var url = urls[index];
        try
        {
          // The same response is passed for every candidate; only the token URL changes.
          await base.SetXcsrfTokenAsync(response, rootUrl, url);
          break;
        }
        catch (Exception e)
        {
          CoLogger.Write("BW_INA: Failed to set x-csrf token from token url " + url + ". Error: " + e.Message);
          // Failures of earlier endpoints are only logged. For example, if the first two fail and
          // the third succeeds, the caller sees no error; only a failure of the last endpoint is
          // rethrown.
          if (index == urls.Length - 1)
          {
            throw; //rethrow exception, because the last endpoint failed, so there is no valid XCSRF token                           
          }
        }
      }
    }

    /// <summary>
    /// Connect calls this without an argument, so the posted body is an empty string.
    /// </summary>
    private void PostClientCapabilities(string jsonCapabilities = null)
    {
      try
      {
        var rootUrl = new Uri(SacCredentialManager.GetRootUrl(GetServerUrl()));
        var tokenUrl = new Uri(rootUrl, LogonAddress);
        // A POST to the logon address, built by the base class with the current authorization.
        var request = CreateAuthorizedWebRequest(tokenUrl, WebRequestMethods.Http.Post);
        GetRequestStream(jsonCapabilities ?? string.Empty, request);
        using (var response = request.GetResponse())
        {
          // Cookies from the reply are stored for the root host.
          SetResponseCookies(response, rootUrl.Host);
        }
      }
      catch (WebException webEx)
      {
        // Both catch blocks log and swallow the error, so Connect still completes when this post
        // fails.
        webEx.LogWebException();
      }
      catch (Exception ex)
      {
        CoLogger.Write(ex, CoLogger.Severity.Error);
      }
    }



    /// <summary>
    /// Copies the cookie container, user, CSRF token, session ping and language into a new
    /// instance; the clone shares the same CookieContainer object. The connection resource and the
    /// BICS wrapper start as null in the clone and are built on demand.
    /// </summary>
    private BwInaConnection Clone()
    {
      // The cast requires the current system info to be a CoBwInaSystemInfo.
      return new BwInaConnection((CoBwInaSystemInfo)HttpSystemInfo)
      {
        SessionCookies = this.SessionCookies,
        User = this.User,
        CsrfToken = this.CsrfToken,
        SessionPing = this.SessionPing,
        Language = this.Language
      };
    }

    public ICloneableConnection CloneAndReplaceSystemInfo(ISystemInfo systemInfo)
    {
      // Rejects any system info that is not an IHttpSystemInfo before cloning.
      if (!(systemInfo is IHttpSystemInfo))
      {
        throw new ArgumentException("Parameter systemInfo must be of type IHttpSystemInfo");
      }
      var clonedConnection = Clone();
      // The clone is created with the old system info and then switched, so the copied session
      // state stays with it under the new system.
      clonedConnection.SystemInfo = systemInfo;
      return clonedConnection;
    }
  }
}
