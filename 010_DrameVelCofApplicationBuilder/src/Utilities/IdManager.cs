using DrameVel.Cof.ApplicationBuilder.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    /// <summary>
    /// Creates and inspects control identifiers that match one of the identifier formats
    /// (cui-{guid} and f{guid})
    /// </summary>
    internal static class IdManager
    {
        /// <summary>
        /// Cached results of <see cref="GetEmbeddedProfileArtefactPrefix"/>
        /// </summary>
        static readonly Dictionary<CofArtefact, string> ArtefactPrefix = new Dictionary<CofArtefact, string>();

        /// <summary>
        /// Generates a new identifier with the <see cref="ApplicationBuilderConstants.ControlIdentifierPrefix"/>
        /// </summary>
        /// <returns></returns>
        public static string GenerateNewIdentifier()
        {
            string guid = Guid.NewGuid().ToString();
            return ApplicationBuilderConstants.ControlIdentifierPrefix + guid;
        }
        /// <summary>
        /// Tests whether an identifier is a custom one, i.e. not a generated framework identifier.
        /// </summary>
        /// <returns></returns>
        public static bool IsCustomIdentifier(string identifier)
        {
            // Discards the parsed GUID and keeps only the yes or no answer.
            Guid guid;
            return IsCustomIdentifier(identifier, out guid);
        }

        /// <summary>
        /// Tests whether an identifier is a custom one, i.e. not a generated framework identifier.
        /// </summary>
        /// <returns></returns>
        public static bool IsCustomIdentifier(string identifier, out Guid guid)
        {
            // Anything without the "cui-" or "f" prefix counts as custom. A prefixed id counts as
            // custom only if the rest fails to parse as a GUID.
            guid = Guid.Empty;
            if (string.IsNullOrEmpty(identifier))
                return false;

            // Backstage Identifiers are excluded from being custom identifiers (see FB-19343)
            if (identifier.StartsWith(ApplicationBuilderConstants.BackstageFirstColumnIdentifierPrefix) ||
                identifier.StartsWith(ApplicationBuilderConstants.BackstageSecondColumnIdentifierPrefix))
                return false;

            //Look for the prefixes
            if (!identifier.StartsWith(ApplicationBuilderConstants.ControlIdentifierPrefix) &&
                !identifier.StartsWith(ApplicationBuilderConstants.PreviousIdentifierPrefix))
                return true;
            
            // Either prefix is stripped, so "cui-{guid}" and "f{guid}" are both parsed as a GUID.
            string idWithoutPrefix;
            if (identifier.StartsWith(ApplicationBuilderConstants.ControlIdentifierPrefix))
            {
                idWithoutPrefix = identifier.Substring(ApplicationBuilderConstants.ControlIdentifierPrefix.Length);  
            }
            else
            {
                idWithoutPrefix = identifier.Substring(ApplicationBuilderConstants.PreviousIdentifierPrefix.Length);
            }

            //If we can't parse the identifier to a GUID, it is not a custom one
            if (Guid.TryParse(idWithoutPrefix, out guid))
                return false;

            return true;
        }


        /// <summary>
        /// Gets an ImageId for the element
        /// </summary>
        /// <param name="imageName"></param>
        /// <param name="elementId"></param>
        /// <returns></returns>
        public static string GetImageId(string imageName, string elementId)
        {
            // The image id takes the form name_guid. A generated element id supplies its own GUID,
            // and a custom id gets a new random GUID on every call, so the result then differs
            // each time.
            Guid altSource;
            if (string.IsNullOrWhiteSpace(imageName))
                imageName = "Image";
            if (string.IsNullOrWhiteSpace(elementId))
                throw new ArgumentException("elementId is empty, though it not supposed to be.", "elementId");
            if (IsCustomIdentifier(elementId, out altSource) && altSource == Guid.Empty)
            {
                altSource = Guid.NewGuid();
            }
            else
            {
                // If the name already carries this element's GUID it is returned unchanged, which
                // keeps repeated calls stable.
                if (altSource != Guid.Empty && imageName.Contains(String.Format("_{0}", altSource.ToString())))
                {
                    return imageName;
                }
                if (altSource == Guid.Empty)
                {
                    altSource = Guid.NewGuid();
                }
            }

            // Shorten image name to avoid too long path lengths (FB-23937)
            if (imageName.Length > 170)
            {
                // Limits the name to 170 characters before the 36-character GUID and separator are
                // appended, giving at most 207 characters.
                char[] ca = imageName.Take(170).ToArray();
                imageName = new string(ca);
            }

            var imageID = String.Format("{0}_{1}", imageName, altSource.ToString());
            return imageID;
        }

        /// <summary>
        /// Gets a <see cref="ApplicationBuilderConstants.EmbeddedProfileControlIdPrefix"/> prefix.
        /// </summary>
        /// <param name="artefact"></param>
        /// <returns></returns>
        public static string GetEmbeddedProfileArtefactPrefix(CofArtefact artefact)
        {
            // Results are cached in a static dictionary without locking, so only single-threaded
            // use is covered. Example: the ribbon artefact gives "SapCuiRibbon.".
            string val;
            if (!ArtefactPrefix.TryGetValue(artefact, out val))
            {
                val = $"{ApplicationBuilderConstants.EmbeddedProfileControlIdPrefix}{artefact.Id}.";
                ArtefactPrefix.Add(artefact, val);
            }

            return val;
        }

        /// <summary>
        /// Gets the id of a control in an embedded profile (artefact prefix followed by the control id)
        /// </summary>
        /// <param name="controlId"></param>
        /// <param name="artefact"></param>
        /// <returns></returns>
        public static string GetEmbeddedProfileControlId(this string controlId, CofArtefact artefact)
        {
            return GetEmbeddedProfileArtefactPrefix(artefact) + controlId;
        }

        /// <summary>
        /// Returns the original element id from what we will create in embedded UI profile
        /// </summary>
        /// <param name="controlId">the Id that is in the embedded UI profile</param>
        public static string GetOriginalControlIdFromEmbeddedProfile(string controlId)
        {
            // Only ribbon, context menu and backstage prefixes are stripped. Any other id, side
            // panel included, is returned as is, and a null id throws.
            var ribbonArtefactPrefix = GetEmbeddedProfileArtefactPrefix(CofArtefact.RibbonArtefact);
            if (controlId.StartsWith(ribbonArtefactPrefix))
                return (controlId.Substring(ribbonArtefactPrefix.Length));

            var contextMenuArtefactPrefix = GetEmbeddedProfileArtefactPrefix(CofArtefact.ContextMenuArtefact);
            if (controlId.StartsWith(contextMenuArtefactPrefix))
                return (controlId.Substring(contextMenuArtefactPrefix.Length));

            var backstageArtefactPrefix = GetEmbeddedProfileArtefactPrefix(CofArtefact.BackstageArtefact);
            if (controlId.StartsWith(backstageArtefactPrefix))
                return (controlId.Substring(backstageArtefactPrefix.Length));

            return controlId;
        }

    }
}
