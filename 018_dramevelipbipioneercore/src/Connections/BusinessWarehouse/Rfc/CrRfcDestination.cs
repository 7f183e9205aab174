/*
 * Describes an RFC connection to a BW system. Nearly every property reads and writes straight
 * through to the IBwRfcSystemInfo passed in, so changes are visible to every holder of that
 * object. Equality and the hash code use Name, SystemId, Client and Language, and both compare
 * Language without regard to case. The authentication type is derived from IsSecure and the SNC
 * no-SSO flag each time it is read.
 */
namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc
{
    using System;
    using System.Diagnostics;
    using BusinessWarehouse;
    using DrameVel.Cof.FrameworkExt.Extensions;
    using DrameVel.Cof.Interfaces.Connection;
    using DrameVel.Cof.Interfaces.Connection.Authentication;
    using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

    /// <summary>
    /// Object describing a Rfc connection to SAP BW
    /// </summary>
    [DebuggerDisplay("Alias={_bwSystemInfo.Alias}, AuthType={AuthenticationType}, Uuid={Uuid}")]
  public class CrRfcDestination : BwDestination, IRfcDestination
  {
    /// <summary>
    /// This shared backing object holds all connection settings; the class keeps no copy of them.
    /// </summary>
    private readonly IBwRfcSystemInfo _bwSystemInfo;

    public CrRfcDestination(IBwRfcSystemInfo bwSystemInfo) :
      base(bwSystemInfo)
    {
      _bwSystemInfo = bwSystemInfo;
    }

    public string Client
    {
      get
      {
        // Null reads as an empty string, so a null client and an empty client compare equal in
        // Equals and hash alike.
        return _bwSystemInfo.Client ?? string.Empty;
      }
      set
      {
        _bwSystemInfo.Client = value;
      }
    }

    public string GatewayHost
    {
      get
      {
        return _bwSystemInfo.GatewayHost;
      }
      set
      {
        _bwSystemInfo.GatewayHost = value;
      }
    }

    public string GatewayServiceNo
    {
      get
      {
        return _bwSystemInfo.GatewayServiceNo;
      }
      set
      {
        _bwSystemInfo.GatewayServiceNo = value;
      }
    }

    public string MessageServerName
    {
      get
      {
        return _bwSystemInfo.MessageServerName;
      }
      set
      {
        _bwSystemInfo.MessageServerName = value;
      }
    }

    public string MessageServerService
    {
      get
      {
        return _bwSystemInfo.MessageServerService;
      }
      set
      {
        _bwSystemInfo.MessageServerService = value;
      }
    }

    public string Origin
    {
      get
      {
        return _bwSystemInfo.Origin;
      }
      set
      {
        _bwSystemInfo.Origin = value;
      }
    }

    public string SapRouter
    {
      get
      {
        // SapRouter is reached through the IBwSystemInfo interface rather than IBwRfcSystemInfo.
        return ((IBwSystemInfo)_bwSystemInfo).SapRouter;
      }
      set
      {
        ((IBwSystemInfo)_bwSystemInfo).SapRouter = value;
      }
    }

    public string ServerGroup
    {
      get
      {
        return _bwSystemInfo.ServerGroup;
      }
      set
      {
        _bwSystemInfo.ServerGroup = value;
      }
    }

    public string SncNoSso
    {
      get
      {
        // The boolean is shown as "1" or "0", so this getter never returns null or empty.
        return _bwSystemInfo.SncNoSso ? "1" : "0";
      }
      set
      {
        // Parsing of the string is left to the ToBool extension.
        _bwSystemInfo.SncNoSso = value.ToBool();
      }
    }

    public string SncPartnerName
    {
      get
      {
        return _bwSystemInfo.SncPartnerName;
      }
      set
      {
        _bwSystemInfo.SncPartnerName = value;
      }
    }

    public string SncQuality
    {
      get
      {
        return _bwSystemInfo.SncQuality;
      }
      set
      {
        _bwSystemInfo.SncQuality = value;
      }
    }

    public string SystemNumber
    {
      get
      {
        return _bwSystemInfo.SystemNumber;
      }
      set
      {
        _bwSystemInfo.SystemNumber = value;
      }
    }

    /// <summary>
    /// Retrieves the type of authentication used to establish the connection
    /// </summary>
    public override IAuthenticationType AuthenticationType
    {
      get
      {
        return GetAuthenticationType();
      }
    }

    /// <summary>
    /// Retrieves the type of protocol used by the connection
    /// </summary>
    public override IProtocol Protocol
    {
      get
      {
        return DrameVel.Cof.Interfaces.Connection.Protocol.Rfc;
      }
    }

    /// <summary>
    /// Uuid does not take part in Equals or GetHashCode, so two destinations with different Uuids
    /// can be equal.
    /// </summary>
    public override string Uuid
    {
      get { return _bwSystemInfo.Uuid; }
    }

    public override bool Equals(object rfcDestination)
    {
      if (rfcDestination == null)
      {
        return false;
      }

      // Any object that is not an IRfcDestination becomes null through the as cast, so the
      // comparison returns false.
      return this.Equals(rfcDestination as IRfcDestination);
    }

    public bool Equals(IRfcDestination rfcDestination)
    {
      if (rfcDestination == null)
      {
        return false;
      }

      // Name and SystemId are compared with ordinal, case-sensitive comparison, and so is Client.
      if (!string.Equals(Name, rfcDestination.Name) ||
        !string.Equals(SystemId, rfcDestination.SystemId))
      {
        return false;
      }

      // Language is compared ignoring case, so "en" equals "EN".
      return string.Equals(Client, rfcDestination.Client) &&
      string.Equals(Language, rfcDestination.Language, StringComparison.OrdinalIgnoreCase);
    }

    public override int GetHashCode()
    {
      // Language is hashed in upper invariant form, matching the case-insensitive comparison in
      // Equals.
      return new { Name, SystemId, Client, Language = Language == null ? null : Language.ToUpperInvariant() }.GetHashCode();
    }

    public override string ToString()
    {
      // AuthenticationType is computed again on every call, so the text reflects the current
      // IsSecure and SncNoSso values.
      return "SystemId: " + SystemId + ", SystemNumber: " + SystemNumber +
        ", Name: " + Name + ", Description: " + Description + ", Uuid: " + Uuid +
        ", MessageServerName: " + MessageServerName + ", MessageServerService: " +
        MessageServerService + ", ServerGroup: " + ServerGroup + ", GatewayHost: " +
        GatewayHost + ", GatewayServiceNo: " + GatewayServiceNo + ", Client: " + Client +
        ", " + string.Format("{0}: {1}, {2}: {3}, {4}: {5}, {6}: {7}, ",
          "Language", Language, "Origin", Origin, "SapRouter", SapRouter, "IsSecure", IsSecure) +
        "SncNoSso: " + SncNoSso + ", SncPartnerName: " + SncPartnerName + ", SncQuality: " + SncQuality +
        ", " +
        string.Format("{0}: {1}", "AuthenticationType", AuthenticationType);
    }

    /// <summary>Gets authentication type.</summary>
    /// <returns></returns>
    private IAuthenticationType GetAuthenticationType()
    {
      // Without a secure connection the result is always UserPassword. For example, IsSecure false
      // and SncNoSso "0" still give UserPassword.
      if (IsSecure == false)
      {
        return DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.UserPassword;
      }

      if (string.IsNullOrEmpty(SncNoSso))
      {
        return DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.Sso;
      }

      // With a secure connection, SncNoSso "1" gives UserPassword and any other value gives Sso.
      return SncNoSso.Equals("1")
        ? DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.UserPassword
        : DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.Sso;
    }
  }
}
