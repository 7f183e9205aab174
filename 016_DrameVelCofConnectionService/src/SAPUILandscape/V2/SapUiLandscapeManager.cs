/*
 * Builds the list of message-server destinations and edits AO service entries in the local
 * landscape held by SAPUILandscapeHelper. The message-server list comes either from the
 * SAPUILandscape COM API or from merging the local and server Landscape objects, and it is cached
 * on first read. The add, update and remove methods share one pattern: read LocalLandscape, change
 * its Services array, then assign the landscape back to SAPUILandscapeHelper.LocalLandscape.
 * Callers reach everything through the single Instance, so the cached list is shared by all
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    public class SapUiLandscapeManager
    {
        /// <summary>
        /// The private constructor makes Instance the only object of this class.
        /// </summary>
        private SapUiLandscapeManager() { }

        public static SapUiLandscapeManager Instance { get; } = new SapUiLandscapeManager();

        /// <summary>
        /// A new setting object is created on every read, so a changed machine-level value takes
        /// effect on the next read; it is true when nothing is configured.
        /// </summary>
        private bool UseSapUILandscapeComApi
        {
            get
            {
                bool defaultValue = true;
                ITypedSetting<bool> useSapUILandscapeComApiSetting =
                    ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                        "UseSapUILandscapeComApi",
                        defaultValue,
                        "Ao",
                        true,
                        ConfigurationLevel.Machine);

                return useSapUILandscapeComApiSetting.Value;
            }
        }

        private List<IDestination> _messageservers;
        public List<IDestination> Messageservers
        {
            get
            {
                // Only a null field triggers loading, so an empty result is also cached and never
                // reloaded.
                if (_messageservers == null)
                {
                    _messageservers = GetMessageservers();
                }

                return _messageservers;
            }
        }

        private List<IDestination> GetMessageservers()
        {
            // The COM API is used only when both the helper flag and the machine setting are true;
            // otherwise the XML landscapes are read.
            if (SAPUILandscapeHelper.IsComLandscapeEnabled == true && UseSapUILandscapeComApi == true)
            {
                return LoadMessageServersFromSapUiLandscapeComApi();
            }
            TraceLog.Debug(
                FrameworkLogCategory.Default,
                $"SapUiLandscapeComApi is not used. IsComLandscapeEnabled={SAPUILandscapeHelper.IsComLandscapeEnabled}, UseSapUILandscapeComApi={UseSapUILandscapeComApi}");

            var localMessageServers = new List<IDestination>();
            if (SAPUILandscapeHelper.LocalLandscape?.Messageservers != null)
            {
                // Each local Messageserver becomes a SapGuiDestination with the protocol fixed to
                // Rfc and authentication fixed to UserPassword.
                localMessageServers = SAPUILandscapeHelper.LocalLandscape.Messageservers
                   .Select(server => 
                   new SapGuiDestination() 
                   { 
                       Uuid = server.uuid, 
                       Name = server.name,
                       Description = server.description,
                       Host = server.host,
                       Protocol = Protocol.Rfc,
                       AuthenticationType = AuthenticationType.UserPassword
                   }).ToList<IDestination>();
                TraceLog.Debug(FrameworkLogCategory.Default, $"Loaded {localMessageServers.Count} MessageServers from local landscape");
            }

            // Splice in the MessageServers from the "program" SAPUILandscape.xml
            var serverMessageservers = new List<IDestination>();
            if (SAPUILandscapeHelper.ServerLandscape?.Messageservers != null)
            {
                serverMessageservers = SAPUILandscapeHelper.ServerLandscape.Messageservers
                    .Select(server => 
                    new SapGuiDestination()
                    {
                        Uuid = server.uuid,
                        Name = server.name,
                        Description = server.description,
                        Host = server.host,
                        Protocol = Protocol.Rfc,
                        AuthenticationType = AuthenticationType.UserPassword
                    }).ToList<IDestination>();
                TraceLog.Debug(FrameworkLogCategory.Default, $"Loaded {serverMessageservers.Count} MessageServers from server landscape");
            }

            // Local entries come first, followed by server entries whose Uuid matches no local
            // one. For example, local {A,B} and server {B,C} give A,B,C, and the local B wins.
            // Duplicate Uuids within a single source are not removed.
            return localMessageServers
                .Concat(
                    serverMessageservers
                        .Where(serverMS => !localMessageServers.Any(localMS => localMS.Uuid == serverMS.Uuid)))
                .ToList();
        }

        /// <summary>
        /// Loads the messageserver list via the SAPUILandscape COM API.
        /// </summary>
        private static List<IDestination> LoadMessageServersFromSapUiLandscapeComApi()
        {
            List<IDestination> toReturn = new List<IDestination>();

            SAPUILandscapeLib.ILandscape landscape = new SAPUILandscapeLib.Landscape();
            // Load must run before MessageServers is read.
            landscape.Load();

            // A null collection yields an empty list, which is logged as 0 and then cached by the
            // Messageservers property.
            if (landscape.MessageServers != null)
            {
                foreach (SAPUILandscapeLib.MessageServer messageServer in landscape.MessageServers)
                {
                    toReturn.Add(new SapGuiDestination
                    {
                        Uuid = messageServer.Uuid,
                        Name = messageServer.Name,
                        Description = messageServer.Description,
                        Host = messageServer.Host,
                        Protocol = Protocol.Rfc,
                        AuthenticationType = AuthenticationType.UserPassword
                    });
                }
            }

            TraceLog.Debug(FrameworkLogCategory.Default, $"Loaded {toReturn.Count} messageservers via SapUiLandscapeComApi");

            return toReturn;
        }

        public void AddAoService(IHttpDestination destination)
        {
            if (destination == null)
            {
                throw new ArgumentNullException("destinations");
            }

            // Throws when there is no local landscape. For an empty Services array, see the resize
            // step below.
            Landscape localSapUiLandscape = SAPUILandscapeHelper.LocalLandscape
            ?? throw new InvalidOperationException("The Local SapUiLandscape unavailable");

            Service[] allServices = SAPUILandscapeHelper.LocalLandscape.Services;
            // A null Services array gives length 1; otherwise the array grows by one. For example,
            // 3 services give length 4, and the new entry goes at index 3.
            int resArrLength = allServices == null ? 1 : allServices.Length + 1;

            // Array.Resize allocates a new array, or creates one when the input is null. The
            // landscape keeps its old array until it is assigned at the end. The new entry is
            // added without checking whether an entry with the same uuid already exists.
            Array.Resize(ref allServices, resArrLength);
            allServices[resArrLength - 1] = new Service
            {
                uuid = destination.Uuid,
                name = destination.Name,
                description = destination.Description,
                scheme = destination.Scheme.Value,
                host = destination.Host,
                port = destination.Port.ToString(),
                msid = destination.Msid,
                servertype = SAPUILandscapeHelper.ConvertToServerTypeAO(destination.ServerTypes),
                auth = destination.AuthenticationType.Name,
                type = ServiceType.AO,
            };

            // The new array is set on the landscape and handed back to the helper's setter.
            localSapUiLandscape.Services = allServices;
            SAPUILandscapeHelper.LocalLandscape = localSapUiLandscape;
        }

        public void UpdateAoService(IHttpDestination destination)
        {
            if (destination == null)
            {
                throw new ArgumentNullException("destinations");
            }

            Landscape localSapUiLandscape = SAPUILandscapeHelper.LocalLandscape;
            // A missing landscape and a null Services array both throw, so an empty repository
            // cannot be updated.
            if (localSapUiLandscape == null || localSapUiLandscape.Services == null)
            {
                throw new InvalidOperationException("The Local SapUiLandscape Service repository is unavailable");
            }

            bool found = false;
            for (int i = 0; i < localSapUiLandscape.Services.Length; i++)
            {
                // Only the first entry with a matching uuid is changed; the break leaves any later
                // duplicates untouched.
                if (localSapUiLandscape.Services[i].uuid == destination.Uuid)
                {
                    found = true;
                    localSapUiLandscape.Services[i].name = destination.Name;
                    localSapUiLandscape.Services[i].description = destination.Description;
                    localSapUiLandscape.Services[i].scheme = destination.Scheme.Value;
                    localSapUiLandscape.Services[i].host = destination.Host;
                    localSapUiLandscape.Services[i].port = destination.Port.ToString();
                    localSapUiLandscape.Services[i].msid = destination.Msid;
                    localSapUiLandscape.Services[i].servertype = SAPUILandscapeHelper.ConvertToServerTypeAO(destination.ServerTypes);
                    localSapUiLandscape.Services[i].auth = destination.AuthenticationType.Name;
                    localSapUiLandscape.Services[i].type = ServiceType.AO;

                    break;
                }
            }

            // When no entry matches, the method throws and LocalLandscape is not reassigned.
            if (!found)
            {
                throw new InvalidOperationException("The Local SapUiLandscape Service repository does not contain item with uuid " + destination.Uuid);
            }

            SAPUILandscapeHelper.LocalLandscape = localSapUiLandscape;
        }

        public void RemoveAoService(IHttpDestination destination)
        {
            if (destination == null)
            {
                throw new ArgumentNullException("destinations");
            }

            Landscape localSapUiLandscape = SAPUILandscapeHelper.LocalLandscape;
            if (localSapUiLandscape == null || localSapUiLandscape.Services == null)
            {
                throw new InvalidOperationException("The Local SapUiLandscape Service repository is unavailable");
            }
            // Keeps every service whose uuid differs, so all entries with the matching uuid are
            // removed. For example, 5 services with 2 matches leave 3.
            List<Service> foundServices = localSapUiLandscape.Services.Where(service => service.uuid != destination.Uuid).ToList();

            // An unchanged count means nothing matched, so the method throws before anything is
            // written.
            if (foundServices.Count == localSapUiLandscape.Services.Length)
            {
                throw new InvalidOperationException("The Local SapUiLandscape Service repository does not contain item with uuid " + destination.Uuid);
            }

            // The kept services are copied into a new array of exactly the remaining size, then
            // the landscape is handed back to the helper.
            localSapUiLandscape.Services = new Service[foundServices.Count];
            for (int i = 0; i < foundServices.Count; ++i)
            {
                localSapUiLandscape.Services[i] = foundServices[i];
            }
            SAPUILandscapeHelper.LocalLandscape = localSapUiLandscape;
        }
    }
}
