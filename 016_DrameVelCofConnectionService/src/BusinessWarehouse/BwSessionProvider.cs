/*
 * Gives the SAP connector one process-wide session id that callers can change for the length of a
 * using block, and tracks whether each session id is alive. The provider registers itself with
 * RfcSessionManager when it is created and unregisters in Dispose. SwitchSession returns a
 * SessionSwitch that sets the new id at once and restores the previous id when disposed. Status
 * entries feed IsAlive, and DestroySession reports destroyed sessions through the SessionChanged
 * event.
 */
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using SAP.Middleware.Connector;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
  /// <summary>
  /// The old id is captured before the new one is set, so nested switches restore in reverse order
  /// as their using blocks end.
  /// </summary>
  [DebuggerDisplay("CurrentSession: {_sessionProvider?._sessionId}, OldSession: {_oldSessionId}")]
  internal class SessionSwitch : IDisposable
  {
    private readonly BwSessionProvider _sessionProvider;
    private readonly string _oldSessionId;

    public SessionSwitch(BwSessionProvider sessionProvider, string sessionId)
    {
      this._sessionProvider = sessionProvider;
      this._oldSessionId = sessionProvider.GetCurrentSession();
      this._sessionProvider.Set(sessionId);
    }

    public void Dispose() => this._sessionProvider.Set(this._oldSessionId);
  }

  [DebuggerDisplay("SessionId: {_sessionId}, StatusCount: {_sessionStatus.Count}")]
  internal class BwSessionProvider : ISessionProvider, IBwSessionProvider, IDisposable
  {
    private readonly Dictionary<string, bool> _sessionStatus = new Dictionary<string, bool>();
    /// <summary>
    /// A single shared field, not per thread, so a switch on one thread changes the id seen by all
    /// threads.
    /// </summary>
    private string _sessionId = "default";

    internal BwSessionProvider() => RfcSessionManager.RegisterSessionProvider((ISessionProvider) this);

    public event RfcSessionManager.SessionChangeHandler SessionChanged;

    public void Dispose() => RfcSessionManager.UnregisterSessionProvider((ISessionProvider) this);

    public IDisposable SwitchSession(string sessionId) => (IDisposable) new SessionSwitch(this, sessionId);

    public void Set(string sessionId) => this._sessionId = sessionId;

    /// <summary>
    /// Adds or overwrites, so the last status set for a session wins.
    /// </summary>
    public void SetStatus(string sessionId, bool status)
    {
      if (this._sessionStatus.ContainsKey(sessionId))
        this._sessionStatus[sessionId] = status;
      else
        this._sessionStatus.Add(sessionId, status);
    }

    public string GetCurrentSession() => this._sessionId;

    /// <summary>
    /// The connector gets an empty id here; session ids are set by callers through Set or
    /// SwitchSession instead.
    /// </summary>
    public string CreateSession() => string.Empty;

    public void PassivateSession(string sessionId)
    {
    }

    public void ActivateSession(string sessionId)
    {
    }

    public void DestroySession(string sessionId)
    {
      // The handler is copied to a local before the null check, so an unsubscribe between check
      // and call cannot leave a null invoke.
      RfcSessionManager.SessionChangeHandler sessionChanged = this.SessionChanged;
      if (sessionChanged == null)
        return;
      sessionChanged(new RfcSessionEventArgs(RfcSessionManager.EventType.DESTROYED, sessionId));
    }

    /// <summary>
    /// Unknown sessions count as alive: after SetStatus("A", false), IsAlive("A") is false and
    /// IsAlive("B") is true.
    /// </summary>
    public bool IsAlive(string sessionId) => !this._sessionStatus.TryGetValue(sessionId, out bool isAlive) || isAlive;

    public bool ChangeEventsSupported() => true;

    public void ContextFinished()
    {
    }

    public void ContextStarted()
    {
    }
  }
}
