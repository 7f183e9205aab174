/*
 * Turns an Analysis Office launch URL into a temporary HTML page that posts a client-prefixed
 * reentrance ticket to the server's SSO control endpoint, then starts a process on that page. The
 * constructor parses the URL and its query once, and that query feeds the parameter checks, the
 * ticket prefix and the redirect URL built for the HTTP handler. LaunchWithMySapSso2Ticket runs
 * these steps in order and returns false before writing any file if a required parameter, the
 * client or the template is missing. A background task deletes the temporary file once the started
 * process exits or the waits time out; a static wait handle, set by the launch after a one-second
 * pause, holds that task back.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.core.utils
{
  /// <summary>
  /// This class launches a given Analysis Office (AO) link. With SSO chained it lets the browser do the SSO while using an HTML page and HTTP POST to do it.
  /// This resolves the user experience since the SSO handshake is not visible anymore.
  /// </summary>
  internal class CrAoUrlLauncher
  {
    /// <summary>
    /// Path of the SSO control endpoint; it is appended to the launch URL's scheme, host and port
    /// to form the form's action URL.
    /// </summary>
    private const string MySsoCntl = "/sap/public/myssocntl";
    private const string MySapSsoName = "sap-mysapsso";
    private const string MySapRedirect = "sap-mysapred";

    /// <summary>
    /// Never null after construction; a missing key reads as an empty string through
    /// GetUrlQueryParameterValue.
    /// </summary>
    private readonly NameValueCollection _urlQueryParameters;
    private readonly Uri _url;
    /// <summary>
    /// Signalled by the launching thread after the process has been started, which releases the
    /// cleanup task to wait for that process's exit.
    /// </summary>
    private static AutoResetEvent _waitHandle;

    public CrAoUrlLauncher(string url)
    {
      // Only absolute URLs are accepted; a relative or malformed string throws ArgumentException.
      if (!Uri.TryCreate(url, UriKind.Absolute, out _url))
      {
        throw new ArgumentException("url");
      }

      _urlQueryParameters = ParseUrlQuery(_url) ?? new NameValueCollection();
    }

    internal bool LaunchWithTicket
    {
      // True only for an exact, case-sensitive "X"; a missing parameter reads as empty and yields
      // false.
      get { return GetUrlQueryParameterValue("LAUNCH_WITH_TICKET").Equals("X"); }
    }

    internal string SystemId
    {
      get { return GetUrlQueryParameterValue("SYSTEM_ID"); }
    }

    private static NameValueCollection ParseUrlQuery(Uri url)
    {
      if (string.IsNullOrWhiteSpace(url.Query))
      {
        return new NameValueCollection();
      }
      // ParseQueryString accepts the leading '?' that Uri.Query keeps and URL-decodes the values.
      NameValueCollection queryParams = HttpUtility.ParseQueryString(url.Query);
      if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        string parameters = string.Join("\r\n", queryParams.AllKeys.Select(p => p + " - " + queryParams[p]));
        CoLogger.Write("CrAoUrlLauncher: Url Query Elements\r\n" + parameters, CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
      }
      return queryParams;
    }

    public bool LaunchWithMySapSso2Ticket(string reentranceTicket, bool useAoHttpHandler, bool isRriJump)
    {
      // Returns false with no side effects when the handler is disabled or the query lacks
      // required parameters.
      if (!useAoHttpHandler || !CheckAoHttpHandlerParameters(isRriJump))
      {
        return false;
      }

      string reentranceTicketModified;
      if (!AdjustMySapSSoTicket(reentranceTicket, out reentranceTicketModified) || reentranceTicketModified == null)
      {
        return false;
      }

      // If the embedded template is missing or empty, the launch ends here before any file is
      // written.
      string htmlPageContent = LoadHtmlTemplateContent();
      if (htmlPageContent == null || string.IsNullOrEmpty(htmlPageContent))
      {
        return false;
      }

      // The action keeps only the scheme, host and port of the launch URL, with its path and query
      // dropped before MySsoCntl is appended; the ticket and the redirect URL travel under the two
      // field names.
      string htmlContent = GenerateHtmlContent(htmlPageContent, 
                                                GetRootUrlAuthority()+ MySsoCntl, 
                                                MySapSsoName, 
                                                reentranceTicketModified, 
                                                MySapRedirect, 
                                                CreateUrlForHttpHandler());

      string targetFileName = GetTargetFileName();
      File.WriteAllText(targetFileName, htmlContent, Encoding.UTF8);

      //Start the Browser in a process and handle the launch and cleanup runtime
      Process proc = new Process() { StartInfo = new ProcessStartInfo(targetFileName) };
      // Assigned before Task.Run, so the cleanup task finds this launch's handle still
      // unsignalled.
      _waitHandle = new AutoResetEvent(false);
      // The task receives proc before Start; if no process ends up associated with it, WaitForExit
      // throws InvalidOperationException, which the task treats as not waited.
      Task.Run(() => TryDeleteFile(targetFileName, proc));

      if (proc.Start())
      {
        // Refresh discards cached process information before Id is read for the log.
        proc.Refresh();
        CoLogger.Write($"Browser Process started with Id: {proc.Id}", CoLogger.Severity.Verbose);
      }
      // Gives the started process a second before the cleanup task is released.
      Thread.Sleep(1000);
      _waitHandle.Set();
      return true;
    }

    // waits for the process to exit (max 3 minutes), then tries up to 3 times to delete the file
    private static void TryDeleteFile(string file, Process proc)
    {
      bool start;
      try
      {
        // Waits up to 2 minutes for the signal and then up to 3 minutes for the process to exit;
        // the result is false if either wait times out or no process is associated.
        start = _waitHandle.WaitOne(120000) && proc.WaitForExit(180000);
      }
      catch (InvalidOperationException)
      {
        start = false;
      }
      Trace.WriteLine($"Wait for process to exit: {start}");

      // Pre-decrement allows at most 3 delete attempts (i is 3, 2, 1), each failure sleeping 2
      // seconds; the loop also stops as soon as the file is gone.
      int i = 4;
      while (--i > 0 && File.Exists(file))
      {
        try
        {
          File.Delete(file);
        }
        catch (Exception)
        {
          Thread.Sleep(2000);
        }
      }
    }

    /// <summary>
    /// String.Replace fills every occurrence of each brace-delimited placeholder; a placeholder
    /// absent from the template simply leaves its value out.
    /// </summary>
    private static string GenerateHtmlContent(string templateContent, string actionUrl, string reentranceTicketName, string reentranceTicketValue, string redirectUrlType, string redirectUrl)
    {
      // Values are HTML encoded before they are inserted into the template.
      templateContent = templateContent
                        .Replace("{actionUrl}", HttpUtility.HtmlEncode(actionUrl))
                        .Replace("{reentranceTicketName}", HttpUtility.HtmlEncode(reentranceTicketName))
                        .Replace("{reentranceTicketValue}", HttpUtility.HtmlEncode(reentranceTicketValue))
                        .Replace("{redirectUrlType}", HttpUtility.HtmlEncode(redirectUrlType))
                        .Replace("{redirectUrl}", HttpUtility.HtmlEncode(redirectUrl));
      return templateContent;
    }

    private static string LoadHtmlTemplateContent()
    {
      Assembly assembly = typeof(CrAoUrlLauncher).Assembly;
      string content = String.Empty;
      // Manifest names carry a namespace and folder prefix, so the match is by substring and the
      // first hit is used.
      string resourceName = assembly.GetManifestResourceNames().FirstOrDefault(n => n.Contains("TicketTemplate.html"));
      using (Stream stream = assembly.GetManifestResourceStream(resourceName))
      {
        if (stream != null)
        {
          using (StreamReader reader = new StreamReader(stream))
          {
            content = reader.ReadToEnd();
          }
        }
      }

      return content;
    }
    private string GetUrlQueryParameterValue(string element)
    {
      // The indexer gives null for a missing key, which is mapped to empty so that callers can
      // compare without null checks.
      return _urlQueryParameters[element] ?? string.Empty;
    }

    private bool CheckAoHttpHandlerParameters(bool isRriJump)
    {
      string application = GetUrlQueryParameterValue("APPLICATION");
      // The comparison is case-insensitive via ToUpper: "excel" and "PowerPoint" pass, "word"
      // fails.
      if (string.IsNullOrEmpty(application) || !(application.ToUpper() == "EXCEL" || application.ToUpper() == "POWERPOINT"))
      {
        return false;
      }
      string objectType = GetUrlQueryParameterValue("OBJECT_TYPE");
      if (string.IsNullOrEmpty(objectType) || !(objectType.ToUpper() == "DOCUMENT" || objectType.ToUpper() == "QUERY" || objectType.ToUpper() == "QUERY_VIEW" || objectType.ToUpper() == "INFOPROVIDER"))
      {
        return false;
      }
      string objectId = GetUrlQueryParameterValue("OBJECT_ID");
      if (string.IsNullOrEmpty(objectId))
      {
        return false;
      }
      // RRI_ID is required only for report-to-report jumps.
      if (isRriJump)
      {
        string rriId = GetUrlQueryParameterValue("RRI_ID");
        if (string.IsNullOrEmpty(rriId))
        {
          return false;
        }
      }
      return true;
    }

    private bool AdjustMySapSSoTicket(string reentranceTicket, out string reentranceTicketModified)
    {
      string client = GetUrlQueryParameterValue("CLIENT");
      if (string.IsNullOrEmpty(client))
      {
        reentranceTicketModified = null;
        return false;
      }

      // The client number is prefixed to the ticket, e.g. CLIENT=100 and ticket "abc" give
      // "100abc".
      reentranceTicketModified = client + reentranceTicket;          
      return true;
    }

    private string CreateUrlForHttpHandler()
    {
      string rootUrlPath = GetRootUrlPath();
      return CreateUrlForHttpHandler(rootUrlPath);
    }
    
    private string GetRootUrlAuthority()
    {
      return _url.GetLeftPart(UriPartial.Authority);
    }

    private string GetRootUrlPath()
    {
      return _url.GetLeftPart(UriPartial.Path);
    }

    private String CreateUrlForHttpHandler(string rootUrl)
    {
      // Starts from the scheme, host and path of the launch URL; the original query is replaced
      // entirely.
      UriBuilder uri = new UriBuilder(rootUrl);
      NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);

      query["APPLICATION"] = GetUrlQueryParameterValue("APPLICATION");
      query["OBJECT_TYPE"] = GetUrlQueryParameterValue("OBJECT_TYPE");
      query["OBJECT_ID"] = GetUrlQueryParameterValue("OBJECT_ID");
      // RRI_ID is forwarded under the name RRI_JUMP, and is empty when absent.
      query["RRI_JUMP"] = GetUrlQueryParameterValue("RRI_ID");

      // ToString on the collection returned by ParseQueryString produces a URL-encoded
      // key=value&... string.
      uri.Query = query.ToString();

      return uri.Uri.AbsoluteUri;
    }

    private static string GetTargetFileName()
    {
      string tempPath = Path.GetTempPath();
      // Millisecond precision gives a distinct name to launches more than a millisecond apart.
      string fileName = $"sapAoFile_{DateTime.Now:yyyMMdd_HHmmssfff}.html";
      fileName = Path.Combine(tempPath, fileName);
      try
      {
        if (File.Exists(fileName))
        {
          File.Delete(fileName);
        }
      }
      catch
      {
        // A failed delete is only logged; the name is still returned and File.WriteAllText later
        // overwrites the file.
        CoLogger.Write("CrAoUrlLauncher: Could not create launch file", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
      }

      return fileName;
    }
  }
}
