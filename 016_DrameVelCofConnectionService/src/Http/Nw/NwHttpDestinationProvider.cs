/*
 * Builds the list of NW HTTP destinations from the SAP UI landscape. Entries from the local
 * landscape come first, then entries from the server landscape whose uuid is not already present,
 * so a local entry wins over a server entry with the same uuid. Each qualifying service becomes an
 * NwHttpDestination through CreateDestination. The list is rebuilt on every read of Destinations,
 * and both missing-configuration cases surface as OperationCanceledException instead of an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.ConnectionService.SAPUILandscape.V2;

namespace DrameVel.Cof.ConnectionService.Http.Nw
{
  internal class NwHttpDestinationProvider : INwHttpDestinationProvider
  {
    /// <summary>
    /// A new single-item list is created on each access.
    /// </summary>
    public List<IProtocol> Protocols => new List<IProtocol> {DrameVel.Cof.Interfaces.Connection.Protocol.NwHttp};

    public List<IDestination> GetDestinations() => this.Destinations.Cast<IDestination>().ToList();

    public List<IHttpDestination> Destinations
    {
      get
      {
        List<IHttpDestination> httpDestinationList = new List<IHttpDestination>();
        // When the landscape format is disabled, nothing is read and the caller gets a
        // cancellation carrying a localized message.
        if (!SAPUILandscapeHelper.IsLandscapeFormatEnabled)
        {
          throw new OperationCanceledException(LocalisationGlobals.CofTexts.GetLocalizedText("msg.MissingSAPUILandscape", "Please contact your administrator: SAPUILandscape configuration unavailable"));
        }

        if (SAPUILandscapeHelper.LocalLandscape != null && SAPUILandscapeHelper.LocalLandscape.Services != null)
        {
          foreach (Service service in SAPUILandscapeHelper.LocalLandscape.Services)
          {
            if (SAPUILandscapeHelper.IsAoService(service, HttpServerTypes.SAP_NW_HTTP))
            {
              httpDestinationList.Add(this.CreateDestination(service));
            }
          }
        }
        if (SAPUILandscapeHelper.ServerLandscape != null && SAPUILandscapeHelper.ServerLandscape.Services != null)
        {
          foreach (Service service in SAPUILandscapeHelper.ServerLandscape.Services)
          {
            if (SAPUILandscapeHelper.IsAoService(service, HttpServerTypes.SAP_NW_HTTP) && httpDestinationList.All(dest => dest.Uuid != service.uuid))
            {
              httpDestinationList.Add(this.CreateDestination(service));
            }
          }
        }

        // Throws only when there is no local landscape and nothing came from the server landscape;
        // an existing but empty local landscape with no server matches returns an empty list.
        if (SAPUILandscapeHelper.LocalLandscape == null && !httpDestinationList.Any())
        {
          throw new OperationCanceledException(LocalisationGlobals.CofTexts.GetLocalizedText("msg.MissingSAPUILandscape", "Please contact your administrator: SAPUILandscape configuration unavailable"));
        }

        return httpDestinationList;
      }
    }

    private IHttpDestination CreateDestination(Service service)
    {
      int result;
      // A port that does not parse falls back to 80; for example "8000" gives 8000, while null or
      // "abc" gives 80.
      if (!int.TryParse(service.port, out result))
      {
        result = 80;
      }

      // MessageServer stays null when msid is empty or when no known message server has a matching
      // Uuid.
      return new NwHttpDestination(service.uuid)
      {
        Name = service.name,
        Description = service.description,
        Host = service.host,
        Port = result,
        Scheme = HttpScheme.Convert(service.scheme),
        Msid = service.msid,
        MessageServer = string.IsNullOrEmpty(service.msid) ? null : SapUiLandscapeManager.Instance.Messageservers.FirstOrDefault(msg => msg.Uuid == service.msid)
      };
    }
  }
}
