/*
 * Performs an interactive browser logon against a destination and captures the resulting session
 * cookies. Initialize opens a logon dialog on the destination root plus the configured web GUI
 * path and subscribes Browser_OnNavigating. On each navigation the handler inspects the browser
 * cookies, and once a live SAP_SESSIONID cookie is present it stores the cookie string, follows a
 * move to another host by swapping Destination, then unsubscribes and stops the browser. A static
 * flag shared by all sessions tells the dialog whether this is the first logon in the process.
 */
using System;
using System.Linq;
using System.Net;
using System.Web;
using DrameVel.Cof.ConnectionService.View.Dialogs;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Interfaces;
using DrameVel.Cof.ConnectionService.Utils;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Connection.Http.Nw;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ConnectionService.Http.Nw
{
  internal class NwHttpSession : INwHttpSession
  {
    private bool PromptForCertificate { get; }

    /// <summary>
    /// Static, so it is shared by every session; it is cleared only after a logon that ends with
    /// DialogResult true.
    /// </summary>
    private static bool _isFirstSession = true;

    public NwHttpSession(IHttpDestination destination, bool promptForCertificate = true)
    {
      this.Destination = destination;
      this.PromptForCertificate = promptForCertificate;
    }

    public IHttpDestination Destination { get; private set; }
    public string Cookie { get; private set; }

    public void Initialize()
    {
      var configuration = new ConnectionServiceConfiguration();
      string serverUri = this.Destination.ServerRootUri + configuration.SapWebGuiPath.Value;

      using (BrowserLogonDialog browserLogonDialog = new BrowserLogonDialog(GetDialogTitle(this.Destination.Name), serverUri, _isFirstSession, this.PromptForCertificate) { Width = 565, Height = 565 })
      {
        browserLogonDialog.Navigating += this.Browser_OnNavigating;
        browserLogonDialog.ShowDialog();
        // Anything but an explicit true result, including null, is treated as a cancelled logon.
        if (browserLogonDialog.DialogResult != true)
        {
          throw new OperationCanceledException("Logon dialog was closed");
        }
        _isFirstSession = false;
      }
    }

    private void Browser_OnNavigating(object sender, NavigationEventArgs e)
    {
      try
      {
        if (!(sender is IWebClient webClient))
        {
          return;
        }

        var cookies = webClient.GetCookies();

        // Needs at least two cookies, at least one of them passing IsValidCookie; otherwise the
        // handler waits for a later navigation and Cookie keeps its previous value.
        if (cookies.Count < 2 || !cookies.Any(IsValidCookie))
        {
          return;
        }
        
        Cookie = cookies.ToCookieString();

        if (e.TryGetUri(out var uri) && !uri.GetLeftPart(UriPartial.Authority).Equals(this.Destination.ServerRootUri, StringComparison.OrdinalIgnoreCase))
        {
          var httpDestination = new NwHttpDestination(this.Destination.Uuid)
          {
            Name = this.Destination.Name,
            Description = this.Destination.Description,
            Msid = this.Destination.Msid,
            Scheme = HttpScheme.Convert(uri.Scheme),
            Host = uri.Host,
            Port = uri.Port,
          };

          this.Destination = httpDestination;
        }

        // Unsubscribing ends cookie capture for this session after the first qualifying
        // navigation.
        webClient.Navigating -= this.Browser_OnNavigating;
        webClient.Stop(true);
      }
      catch (Exception ex)
      {
        // Errors are only logged, so a failure here leaves Cookie and Destination as they were at
        // that point.
        TraceLog.Warn($"Error while handling browser navigating event: {ex}");
      }
    }

    private static bool IsValidCookie(Cookie cookie)
    {
      if (cookie.Expired)
      {
        return false;
      }

      // The match is a case-insensitive name prefix, so names that merely start with SAP_SESSIONID
      // count; expired cookies never count.
      return new[] { "SAP_SESSIONID" }.Any(s => cookie.Name.StartsWith(s, StringComparison.OrdinalIgnoreCase));
    }

    private static string GetDialogTitle(string destination)
    {
      return LocalisationGlobals.CofTexts.GetLocalizedText("tit.Logon", "Logon") + " [" + destination + "]";
    }
  }
}
