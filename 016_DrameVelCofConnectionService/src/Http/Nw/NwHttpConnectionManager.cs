/*
 * Opens ticket-based NW HTTP sessions for a given destination, for one produced by a callback, or
 * for one the user picks in a landscape dialog. Every path ends in the first overload, which
 * builds an NwHttpSession and calls Initialize on it. Initialize runs the browser logon and throws
 * OperationCanceledException when the user closes it. Only the dialog overload catches that
 * exception, turning it into wasCancelled = true with a null result; the other two overloads let
 * it reach the caller.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.ConnectionService.SAPUILandscape.V2;
using DrameVel.Cof.ConnectionService.View;
using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.ConnectionService.ViewModel.Model;
using DrameVel.Cof.Framework;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Connection.Http.Nw;
 using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.ConnectionService.View.Dialogs;
using DrameVel.Cof.ConnectionService.Interfaces;
using DrameVel.Cof.ConnectionService.Utils;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.ConnectionService.Http.Nw
{
  internal class NwHttpConnectionManager : INwHttpConnectionManager
  {
    public INwHttpSession CreateSession(IHttpDestination destination, bool promptForCertificate = true)
    {
      if (destination == null)
      {
        // A null destination yields null rather than an exception, so callers must null-check the
        // result.
        return null;
      }
      NwHttpSession session = new NwHttpSession(destination, promptForCertificate);
      // Initialize must run before the session is returned, because it performs the logon and
      // fills the session cookie; a cancelled logon throws here.
      session.Initialize();
      return session;
    }

    public INwHttpSession CreateSession(Func<IHttpDestination> destinationGetter, bool promptForCertificate = true)
    {
      // The callback is invoked once; a null result falls through to the null return of the
      // overload it delegates to.
      IHttpDestination destination = destinationGetter.Invoke();
      return this.CreateSession(destination, promptForCertificate);
    }

    public INwHttpSession CreateSession(List<IHttpDestination> destinations, out bool wasCancelled, bool promptForCertificate = true)
    {
      // The factory copies the picked entry into a fresh NwHttpDestination with the same uuid,
      // message server id, name, description, scheme, host and port.
      ISAPUILandscapeMainViewModel viewModel = new SAPUILandscapeMainViewModel(destinations, true, dest => new NwHttpDestination(dest.Uuid)
      {
        Msid = dest.Msid,
        Name = dest.Name,
        Description = dest.Description,
        Scheme = dest.Scheme,
        Host = dest.Host,
        Port = dest.Port
      });
      var dialog = new SAPUILandscapeDialog(viewModel);
      dialog.SetNativeOfficeWindowAsOwner(FrameworkGlobals.CofOfficeApplication?.OfficeWindowHelper);
      dialog.CenterWindowOnOwner();

      // A false dialog result, a non-true DialogResult or no selected destination each count as
      // cancellation.
      if (dialog.ShowDialog() == false || dialog.DialogResult != true || viewModel.SelectedDestination == null)
      {
        wasCancelled = true;
        return null;
      }

      try
      {
        INwHttpSession nwHttpSession = this.CreateSession(viewModel.SelectedDestination, promptForCertificate);
        wasCancelled = false;
        return nwHttpSession;
      }
      catch(OperationCanceledException ex)
      {
        TraceLog.Debug(FrameworkLogCategory.Default, ex, @"Couldn't Initialize NwHttpSession.");
        wasCancelled = true;
        return null;
      }
    }

    public IProtocol Protocol => DrameVel.Cof.Interfaces.Connection.Protocol.NwHttp;

    /// <summary>
    /// Always reports not connected, whatever destination is passed.
    /// </summary>
    public bool IsConnected(IDestination destination) => false;

    public void Dispose()
    {
    }
  }
}
