/*
 * Serves the connection folder tree, where folders are the only hierarchical nodes. When
 * BrowsingObjectTypes is set, the child count passes the filter kinds to the server query and then
 * filters again locally, where OLAP connections of an unsupported type are also dropped.
 * GetChildren fetches full objects and applies only the local filter. GetPathToRoot climbs parent
 * links but stops short of the connection root folder, so the path starts at the first folder
 * below it.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.Connections;
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.controls.opendialogs.boeControls;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    internal class BoeConnectionsHelper : HierarchicalNodeHelper
    {
        public FilterStates FilterState { get; set; }

        public BoeConnectionsHelper(string objectsView) : base(objectsView)
        {
            // Every instance starts in the universe filter state.
            FilterState = FilterStates.UNIVERSE_FILTER;
        }

        public override List<ICrInfoObjectWrap> LoadTopLevelHierarchicalNode()
        {
            return PlatformService.GetConnectionRootFolderContents();
        }

        public override List<ICrInfoObjectWrap> GetPathToRoot(string objectId)
        {
            List<ICrInfoObjectWrap> pathToRoot = new List<ICrInfoObjectWrap>();
            ICrInfoObjectWrap infoObject = PlatformService.GetInfoObject(objectId);
            if (infoObject != null)
            {
                pathToRoot.Add(infoObject);
                while (infoObject != null && infoObject.ParentCuid != null)
                {
                    // Walk example: connection X in folder F directly under the root R starts as
                    // [X]. F is then added, and R is recognised as the root, which ends the loop,
                    // so the reversed result is [F, X]. A failed parent lookup also ends the walk.
                    infoObject = PlatformService.GetInfoObject(infoObject.ParentCuid);
                    // skip the root folder
                    if (infoObject != null && !PlatformService.ConnectionIsFolderRoot(infoObject.Cuid))
                    {
                        pathToRoot.Add(infoObject);
                    }
                    else
                    {
                        infoObject = null;
                    }
                }
            }
             pathToRoot.Reverse();
            return pathToRoot;
        }

        public override Boolean IsHierarchicalNode(String infoObjectKind)
        {
            // A null kind yields false, and the match is case-sensitive; connections themselves
            // are leaves.
            return infoObjectKind != null && infoObjectKind.Equals("Folder");
        }

        public override Int64 GetChildrenNo(String id)
        {
            // The filter keys are copied into an array so the server can narrow the result by kind
            // before the local filter runs.
            List<String> browsingObjectTypes = BrowsingObjectTypes == null ? null : new List<String>(BrowsingObjectTypes.Keys);
            List<ICrInfoObjectWrap> list = browsingObjectTypes == null ? PlatformService.GetConnectionFolderInfoObjectIds(id) : PlatformService.GetConnectionFolderInfoObjectIds(id, browsingObjectTypes.ToArray());
            if (list == null)
            {
                // A null server result is treated as an empty folder rather than an error.
                return 0;
            }
            return InternalGetChildren(list)?.Count ?? 0;
        }      
        
        private List<ICrInfoObjectWrap> InternalGetChildren(List<ICrInfoObjectWrap> list)
        {
            List<ICrInfoObjectWrap> cuidList;

            if (BrowsingObjectTypes == null)
            {
                cuidList = list;
            }
            else
            {
                cuidList = new List<ICrInfoObjectWrap>(list.Count);
                foreach (ICrInfoObjectWrap iInfoObject in list)
                {
                    if (IsBrowsableObject(iInfoObject))
                    {
                        cuidList.Add(iInfoObject);
                    }
                }
            }
            return cuidList;
        }        

        private Boolean IsBrowsableObject(ICrInfoObjectWrap infoObject)
        {
            Boolean isBrowsable = false;
            if (infoObject != null)
            {
                // A kind listed in the filter is kept only for OLAP connection wraps whose type is
                // supported; any other object of a listed kind is dropped. Folders reach the
                // second branch only when "Folder" is not itself a filter key.
                if (BrowsingObjectTypes.ContainsKey(infoObject.Kind))
                {
                    if (infoObject is ICrOlapConnectionInfoObjectWrap connection)
                    {
                        if (connection.ConnectionType != CrConnectionTypes.Unsupported)
                        {
                            isBrowsable = true;
                        }
                    }
                }
                else if (infoObject.Kind.Equals("Folder"))
                {
                    isBrowsable = true;
                }
            }
            return isBrowsable;
        }

        public override List<ICrInfoObjectWrap> GetChildren(String id)
        {
            List<ICrInfoObjectWrap> list = PlatformService.GetConnectionFolderInfoObjects(id);
            return InternalGetChildren(list);
        }
    }
}
