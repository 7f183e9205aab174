/*
 * Wraps the connector's RFC parameter set for one destination, naming it after the destination and
 * keeping an optional ticket provider for single sign-on. When the base class asks for a fresh
 * SSO2 ticket, the override gets one from the provider, stores it as MYSAPSSO2 and hands it back
 * through ClearTicket. The SetIfNotEmpty helpers let callers offer candidate values for a
 * parameter: blank values never overwrite what is already stored, and replacements are logged.
 */
using SAP.Middleware.Connector;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
  /// <summary>
  /// Starts from a copy of the given parameters when some are passed, otherwise from an empty set,
  /// so existing connector settings survive.
  /// </summary>
  internal class BwConfigParameters : RfcConfigParameters
  {
    public IDestination Destination { get; }

    public ITicketProvider TicketProvider { get; }

    /// <summary>
    /// Throws ArgumentNullException for a null destination; a null ticket provider is accepted and
    /// only disables ticket renewal.
    /// </summary>
    public BwConfigParameters(
      IDestination destination,
      ITicketProvider ticketProvider,
      RfcConfigParameters rfcConfigParams = null)
      : base(rfcConfigParams ?? new RfcConfigParameters())
    {
      this.Destination = destination != null ? destination : throw new ArgumentNullException(nameof (destination));
      this.TicketProvider = ticketProvider;
      // NAME is set after any copied parameters, so the destination's name always replaces a NAME
      // brought in through rfcConfigParams.
      this["NAME"] = destination.Name;
      TraceLog.Debug(FrameworkLogCategory.Connection, "Initialized RfcConfigurationParameters for destination " + destination.Name + ". Existing parameters: " + (rfcConfigParams?.Count.ToString() ?? "<none>"));
    }

    public override void UpdateSSO2Ticket()
    {
      if (this.Destination != null)
        TraceLog.Debug(FrameworkLogCategory.Connection, "TICKET: Try to update assertion ticket for Destination " + this.Destination.SystemId);
      if (this.TicketProvider == null)
      {
        TraceLog.Warn(FrameworkLogCategory.Connection, "TICKET: Unable to update the SSO ticket as the TicketUpdate is null.");
      }
      else
      {
        try
        {
          // The stored ticket is read first only for logging and stays null when MYSAPSSO2 was
          // never set.
          string previousTicket = this.TryGetValue("MYSAPSSO2", out string storedTicket) ? storedTicket : null;
          string assertionTicket = this.TicketProvider.GetAssertionTicket(this.Destination, true);
          // A blank result keeps the previous ticket in place instead of clearing it.
          if (string.IsNullOrWhiteSpace(assertionTicket))
          {
            TraceLog.Debug(FrameworkLogCategory.Connection, "TICKET: TicketUpdate returned null for systemId " + this.Destination?.SystemId + ". Leaving ticket property (Value: " + previousTicket.Mask() + ") untouched.");
          }
          else
          {
            this["MYSAPSSO2"] = assertionTicket;
            TraceLog.Debug(FrameworkLogCategory.Connection, "TICKET: NCO ticket replacement: '" + previousTicket?.Mask() + "' => '" + assertionTicket.Mask() + "'");
            // ClearTicket runs only after the ticket is stored in MYSAPSSO2; any exception in this
            // block is logged and not rethrown.
            this.TicketProvider?.ClearTicket(assertionTicket);
          }
        }
        catch (Exception ex)
        {
          TraceLog.Error(FrameworkLogCategory.Connection, string.Format("TICKET: Exception while getting ticket: {0}", ex));
        }
      }
    }

    public void SetIfNotEmpty(string paramName, params string[] values)
    {
      if (values == null || !values.Any<string>())
        return;
      TraceLog.Debug(FrameworkLogCategory.Connection, "Try to set " + paramName + " to one of [" + string.Join(", ", values.Select<string, string>(v => "'" + v + "'")) + "]");
      // Picks the last non-blank candidate: for ["a", "", "b", " "] it sets "b"; if all are blank,
      // LastOrDefault yields null and the call below does nothing.
      this.SetIfNotEmpty(paramName, values.LastOrDefault<string>(v => !string.IsNullOrWhiteSpace(v)));
    }

    public void SetIfNotEmpty(string paramName, string value)
    {
      if (string.IsNullOrWhiteSpace(value))
        return;
      // The value is checked before the name, so a blank value with a blank name returns quietly
      // instead of throwing.
      if (string.IsNullOrWhiteSpace(paramName))
        throw new ArgumentException(nameof (paramName));
      string previousValue;
      if (this.TryGetValue(paramName, out previousValue))
        TraceLog.Debug(FrameworkLogCategory.Connection, "Replacing RFC param " + paramName + " = '" + previousValue + "' -> '" + value + "'");
      this[paramName] = value;
    }
  }
}
