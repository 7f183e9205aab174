/*
 * Base for helpers that browse a hierarchy of info objects. Subclasses supply the
 * hierarchy-specific parts: which kinds are hierarchical nodes, child counts, child lists and the
 * path to the root. The base holds a platform service that is supplied after construction through
 * SetPlatformService. It also holds a set of allowed browsing type names, which
 * SetBrowsingObjectType replaces as a whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.core.boe;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.boeControls
{
    public abstract class HierarchicalNodeHelper
    {
        /// <summary>
        /// The constructor leaves this unset; SetPlatformService supplies it.
        /// </summary>
        protected CrBoePlatformServiceAbstract PlatformService;

        public void SetPlatformService(CrBoePlatformServiceAbstract service)
        {
            PlatformService = service;
        }

        public string ObjectsView { get; }
        /// <summary>
        /// Used as a set: the keys are type names and SetBrowsingObjectType stores every value as
        /// null. It is null until a non-empty list is set, and again after null or empty input.
        /// </summary>
        protected Dictionary<string, string> BrowsingObjectTypes { get; private set; }

        public abstract bool IsHierarchicalNode(String infoObjectKind);

        public abstract Int64 GetChildrenNo(String id);

        public abstract List<ICrInfoObjectWrap> GetChildren(String id);

        public abstract List<ICrInfoObjectWrap> GetPathToRoot(String objectId);

        public virtual void SetBrowsingObjectType(BrowsingObjectTypes browsingObjectTypes)
        {
            CoLogger.Write($"Entering {nameof(SetBrowsingObjectType)}", CoLogger.Severity.Verbose);

            var appMsg = new System.Text.StringBuilder("");

            if (browsingObjectTypes == null || browsingObjectTypes.IsEmpty)
            {
                appMsg.Append($"{nameof(SetBrowsingObjectType)}: null or empty list of browsing types entered");
                // Null rather than an empty dictionary, so readers must check for null.
                BrowsingObjectTypes = null;
            }
            else
            {
                if (BrowsingObjectTypes == null)
                {
                    BrowsingObjectTypes = new Dictionary<string, string>(browsingObjectTypes.Count);
                }
                else
                {
                    // Reuses the existing dictionary, cleared so that no types from an earlier
                    // call remain.
                    BrowsingObjectTypes.Clear();
                }

                appMsg.Append($"{nameof(SetBrowsingObjectType)}: entered browsing types: ");
                foreach (var typeName in browsingObjectTypes.TypeNames)
                {
                    // Add would throw on a null or duplicate key, but BrowsingObjectTypes.AddType
                    // rejects null and skips duplicates.
                    BrowsingObjectTypes.Add(typeName, null);
                    // Type names are only appended when verbose logging is on. The header text is
                    // built either way.
                    if (!CoLogger.IsLogged(CoLogger.Severity.Verbose)) continue;
                    appMsg.Append(typeName);
                    appMsg.Append(" ");
                }
            }
            CoLogger.Write(appMsg.ToString(), CoLogger.Severity.Verbose);
        }

        public virtual List<ICrInfoObjectWrap> LoadTopLevelHierarchicalNode()
        {
            // Without an override, no top-level nodes are returned.
            return new List<ICrInfoObjectWrap>();
        }

        protected HierarchicalNodeHelper(string objectsView) : base()
        {
            this.ObjectsView = objectsView;
        }
    }
}
