/*
 * Hands out one lazily created session reference per provider instance, for any scope type. The
 * session lifecycle callbacks and the reference's context callbacks do nothing. Every session ID
 * is reported alive, and the reference's ID is a fixed text.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3;

public class Nco3DefaultSessionReferenceProvider
{
  private Nco3DefaultSessionReferenceProvider.NcoSessionReference sessionReference = null;

  /// <summary>
  /// The scopeType argument is ignored. The first call creates the reference, and every later call
  /// returns that same instance.
  /// </summary>
  public Nco3DefaultSessionReferenceProvider.NcoSessionReference getCurrentSessionReference(
    string scopeType)
  {
    if (this.sessionReference == null)
      this.sessionReference = new Nco3DefaultSessionReferenceProvider.NcoSessionReference();
    return this.sessionReference;
  }

  public bool isSessionAlive(string sessionId) => true;

  public void jcoServerSessionContinued(string sessionId)
  {
  }

  public void jcoServerSessionFinished(string sessionId)
  {
  }

  public void jcoServerSessionPassivated(string sessionId)
  {
  }

  /// <summary>
  /// Returns null, so unlike getCurrentSessionReference this gives callers no reference to use.
  /// </summary>
  public Nco3DefaultSessionReferenceProvider.NcoSessionReference jcoServerSessionStarted()
  {
    return null;
  }

  public class NcoSessionReference
  {
    public void contextFinished()
    {
    }

    public void contextStarted()
    {
    }

    public string getID() => "The one and only standalone session in the VM";
  }
}
