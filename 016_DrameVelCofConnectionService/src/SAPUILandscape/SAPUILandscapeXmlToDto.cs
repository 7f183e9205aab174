using DrameVel.Cof.ConnectionService.SAPUILandscape.SapUiLandscapeDTOs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DrameVel.Cof.Framework.Extensions;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    /// <summary>
    /// Converts a SAP UI Landscape XML (<see cref="XElement"/>) to DTOs (Data Transfer Object). 
    /// </summary>
    public class SAPUILandscapeXmlToDto
    {
        /// <summary>
        /// Deserializes the routers XML into a dictionary object,
        /// where each key represents a router's UUID and each value  represents
        /// a <see cref="RouterDto"/> object. If there were duplicate
        /// entries(duplicate UUIDs as keys in XML), this will be returned as a HashSet.
        /// </summary>
        /// <param name="routers">An XML element representing routers.</param>
        /// <param name="duplicateEntries">A set of entry keys that were duplicates.</param>
        /// <returns>A dictionary containing the routers models.</returns>
        public Dictionary<string, RouterDto> SetupRoutersDict(XElement routers,
            out HashSet<string> duplicateEntries)
        {
            // The out parameter is assigned before the null check so callers always receive a
            // non-null set, even when no routers element exists; the helper below replaces it when
            // entries are processed.
            duplicateEntries = new HashSet<string>();
            // A missing routers element yields an empty dictionary rather than an exception, with
            // no duplicates reported.
            if (routers == null)
            {
                return new Dictionary<string, RouterDto>();
            }

            // Elements without a "uuid" attribute are filtered out before the dictionary is built,
            // so the key selector below never reads a null attribute. An empty "uuid" value is
            // still accepted and becomes the key "".
            return routers.Elements()
                .Where(element => element.Attribute("uuid") != null)
                .Select(element => new
                {
                    UuId = element.Attribute("uuid").Value,
                    TheDto = new RouterDto
                    {
                        UuId = SelectAttributeValue("uuid", element),
                        Name = SelectAttributeValue("name", element),
                        Router = SelectAttributeValue("router", element)
                    }
                }).ToDictionaryAvoidDuplicateKeyUseFirst(x => x.UuId, y => y.TheDto, out duplicateEntries);
        }

        /// <summary>
        /// Deserializes the services system XML into a dictionary object,
        /// where each key represents a SAP service's UUID and each value  represents
        /// a <see cref="ServiceDto"/> object. If there were duplicate
        /// entries(duplicate UUIDs as keys in XML), this will be returned as a HashSet.
        /// </summary>
        /// <param name="servicesSystem">An XML element representing services system.</param>
        /// <param name="duplicateEntries">A set of entry keys that were duplicates.</param>
        /// <returns>A dictionary containing the models.</returns>
        public Dictionary<string, ServiceDto> SetupServicesSystemDict(XElement servicesSystem,
            out HashSet<string> duplicateEntries)
        {
            // Assigned first so the out parameter holds an empty set on the early return for a
            // null element.
            duplicateEntries = new HashSet<string>();

            if (servicesSystem == null)
            {
                return new Dictionary<string, ServiceDto>();
            }

            // Predicates are combined in the Where clause below; the type check runs first, so
            // non-SAPGUI entries are dropped whether or not they carry a UUID.
            var hasUuidAttribute = new Predicate<XElement>(element => element.Attribute("uuid") != null);
            // The type match ignores case, so "SAPGUI", "sapgui" and "SapGui" all qualify; any
            // other type, or a missing type attribute, drops the entry even if it has a UUID.
            var isSapGuiType = new Predicate<XElement>(element =>
                element.Attribute("type") != null && element.Attribute("type").Value.ToUpper() == "SAPGUI");

            // For systems with type "SAPGUI"
            return servicesSystem.Elements()
                .Where(element => isSapGuiType(element) && hasUuidAttribute(element))
                .Select(element => new
                {
                    UuId = element.Attribute("uuid").Value,
                    TheDto = new ServiceDto
                    {
                        Dcpg = SelectAttributeValue("dcpg", element),
                        MsId = SelectAttributeValue("msid", element),
                        Name = SelectAttributeValue("name", element),
                        SapCpg = SelectAttributeValue("sapcpg", element),
                        Sncop = SelectAttributeValue("sncop", element),
                        SystemId = SelectAttributeValue("systemid", element),
                        Type = SelectAttributeValue("type", element),
                        UuId = SelectAttributeValue("uuid", element),
                        Server = SelectAttributeValue("server", element),
                        SncName = SelectAttributeValue("sncname", element),
                        RouterId = SelectAttributeValue("routerid", element),
                        Mode = SelectAttributeValue("mode", element),
                        SncNoSso = SelectAttributeValue("sncnosso", element)
                    }
                }).ToDictionaryAvoidDuplicateKeyUseFirst(x => x.UuId, y => y.TheDto, out duplicateEntries);
        }

        /// <summary>
        /// Deserializes the services reference XML into a dictionary object,
        /// where each key represents a SAP service's UUID and each value  represents
        /// a <see cref="ServiceDto"/> object. If there were duplicate
        /// entries(duplicate UUIDs as keys in XML), this will be returned as a HashSet.
        /// <para>Only references of type "REFERENCE" without a shortcut flag or with
        /// "shortcut" set to '0' are taken as favorites.</para>
        /// </summary>
        /// <param name="servicesReference">An XML element representing services reference.</param>
        /// <param name="duplicateEntries">A set of entry keys that were duplicates.</param>
        /// <returns>A dictionary containing the models.</returns>
        public Dictionary<string, ServiceDto> SetupServicesReferenceFavoriteDict(XElement servicesReference,
            out HashSet<string> duplicateEntries)
        {
            // Assigned first so the out parameter is an empty set when the reference element is
            // null.
            duplicateEntries = new HashSet<string>();

            if (servicesReference == null)
            {
                return new Dictionary<string, ServiceDto>();
            }

            // For references with no "shortcut" or "shortcut" == '0'
            var isReferenceType = new Predicate<XElement>(element =>
                element.Attribute("type") != null
                && element.Attribute("type").Value.ToUpper() == "REFERENCE");
            // A "shortcut" attribute with any value other than exactly "0" (including "1" or " 0")
            // excludes the reference; the comparison is case- and whitespace-sensitive, unlike the
            // type check above.
            var isFavorite = new Predicate<XElement>(element =>
                element.Attribute("shortcut") == null || element.Attribute("shortcut").Value == "0");
            // Entries failing any of the three checks are skipped silently and never appear in
            // duplicateEntries, which only lists keys seen more than once among accepted entries.
            var hasUuidAttribute = new Predicate<XElement>(element => element.Attribute("uuid") != null);

            // When two accepted references share a UUID, the first in document order is kept and
            // the UUID is reported as a duplicate; for example, three entries "a", "a", "b" give
            // two dictionary entries and the set {"a"}.
            return servicesReference.Elements()
                .Where(element => isReferenceType(element) && isFavorite(element) && hasUuidAttribute(element))
                .Select(element => new
                {
                    UuId = element.Attribute("uuid").Value,
                    TheDto = new ServiceDto
                    {
                        Dcpg = SelectAttributeValue("dcpg", element),
                        MsId = SelectAttributeValue("msid", element),
                        Name = SelectAttributeValue("name", element),
                        SapCpg = SelectAttributeValue("sapcpg", element),
                        Sncop = SelectAttributeValue("sncop", element),
                        SystemId = SelectAttributeValue("systemid", element),
                        Type = SelectAttributeValue("type", element),
                        UuId = SelectAttributeValue("uuid", element),
                        Server = SelectAttributeValue("server", element),
                        SncName = SelectAttributeValue("sncname", element),
                        RouterId = SelectAttributeValue("routerid", element),
                        Mode = SelectAttributeValue("mode", element),
                        Link = SelectAttributeValue("link", element),
                        SncNoSso = SelectAttributeValue("sncnosso", element)
                    }
                }).ToDictionaryAvoidDuplicateKeyUseFirst(x => x.UuId, y => y.TheDto, out duplicateEntries);
        }

        /// <summary>
        /// Deserializes the message server XML into a dictionary object,
        /// where each key represents a SAP message server's UUID and each value
        /// represents a <see cref="MessageServerDto"/> object. If there were
        /// duplicate entries(duplicate IDs as keys in XML), this will be returned
        /// as a HashSet.
        /// </summary>
        /// <param name="messageServers">An XML element representing message servers.</param>
        /// <param name="duplicateEntries">A set of entry keys that were duplicates.</param>
        /// <returns>A dictionary containing the models.</returns>
        public Dictionary<string, MessageServerDto> SetupMessageServersDict(XElement messageServers,
            out HashSet<string> duplicateEntries)
        {
            // Assigned before the null check so callers can always read the set without a null
            // test.
            duplicateEntries = new HashSet<string>();
            if (messageServers == null)
            {
                return new Dictionary<string, MessageServerDto>();
            }
            // Only direct children are read; nested elements below a message server entry are not
            // visited. Keys are compared with the default ordinal string comparer, so UUIDs
            // differing only in case are separate entries.
            return messageServers.Elements()
                .Where(element => element.Attribute("uuid") != null)
                .Select(element => new
                {
                    UuId = element.Attribute("uuid").Value,
                    TheDto = new MessageServerDto
                    {
                        Name = SelectAttributeValue("name", element),
                        Description = SelectAttributeValue("description", element),
                        Host = SelectAttributeValue("host", element),
                        Port = SelectAttributeValue("port", element),
                        UuId = SelectAttributeValue("uuid", element),
                        RouterId = SelectAttributeValue("routerid", element)
                    },
                }).ToDictionaryAvoidDuplicateKeyUseFirst(x => x.UuId, y => y.TheDto, out duplicateEntries);
        }

        /// <summary>
        /// Returns an empty string for a missing attribute so DTO fields are never null; a present
        /// but empty attribute also yields an empty string, so the two cases cannot be told apart
        /// afterwards.
        /// </summary>
        private string SelectAttributeValue(string iAttributeName, XElement singleNodeOrItem)
        {
            return singleNodeOrItem.Attribute(iAttributeName) != null ?
                singleNodeOrItem.Attribute(iAttributeName).Value : string.Empty;
        }
    }
}
