/*
 * Serves the public folder tree. Top-level folders and each folder's children are fetched through
 * PlatformService and passed through InternalGetChildren. It keeps kinds listed in the inherited
 * BrowsingObjectTypes, resolves shortcuts to their target kind and always keeps folders. Child
 * counts push the filter kinds into the server query and then apply the same local filter.
 * GetPathToRoot follows parent links to the top, including every ancestor it can fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Framework.Extensions;
using dramevel.ip.bi.pioneer.core;
using dramevel.ip.bi.pioneer.controls.opendialogs.boeControls;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    public class BoeFolderHelper : HierarchicalNodeHelper
    {
        public BoeFolderHelper(string objectsView) : base(objectsView)
        {
        }

        public override List<ICrInfoObjectWrap> LoadTopLevelHierarchicalNode()
        {
            List<ICrInfoObjectWrap> list = PlatformService.GetTopLevelFolders();

            // Top-level entries are filtered too, so non-folder objects at the top level appear
            // only if their kind is listed.
            return InternalGetChildren(list);
        }

        public override Boolean IsHierarchicalNode(String infoObjectKind)
        {
            return infoObjectKind != null && infoObjectKind.Equals("Folder");
        }

        public override Int64 GetChildrenNo(String id)
        {
            List<String> browsingObjectTypes = BrowsingObjectTypes == null ? null : new List<String>(BrowsingObjectTypes.Keys);
            // With a filter, the kinds go to the server as an array, and the result is then
            // filtered again locally by the same rules GetChildren uses.
            List<ICrInfoObjectWrap> list = browsingObjectTypes == null ? PlatformService.GetFolderInfoObjectIds(id) : PlatformService.GetFolderInfoObjectIds(id, browsingObjectTypes.ToArray());
            
            return InternalGetChildren(list).Count;
        }
        
        private List<ICrInfoObjectWrap> InternalGetChildren(List<ICrInfoObjectWrap> list)
        {
            CoLogger.Write("Entering InternalGetChildren", CoLogger.Severity.Verbose);
            List<ICrInfoObjectWrap> cuidList;
            if (BrowsingObjectTypes == null)
            {
                CoLogger.Write("InternalGetChildren BrowsingObjectTypes == null, returning all objects", CoLogger.Severity.Verbose);
                cuidList = list;
            }
            else
            {

                // The guard keeps the key list from being joined into a string unless verbose
                // logging is on.
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write("InternalGetChildren: Supported BrowsingObjectTypes: " + string.Join(", ", BrowsingObjectTypes.Select(b => { return b.Key; })), CoLogger.Severity.Verbose);
                }

                // Where keeps the list order and ToList builds a new list; without a filter, the
                // caller's list itself is returned.
                cuidList = list.Where(IsBrowsableObject).ToList();

            }

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose) && cuidList.Count > 0)
            {
                // The log lists the children in a table sorted by name, labelled with the first
                // child's ParentCuid; the returned list keeps its original order.
                string strList = cuidList.OrderBy(o => o.Name).ToTabularString("Name", "Kind", "CUID", "Description");
                CoLogger.Write($"InternalGetChildren: Found {cuidList.Count} browsable children for " + "Parent " + cuidList[0].ParentCuid + "\r\n\r\n" + strList, CoLogger.Severity.Verbose);
            }

            return cuidList;
        }

        public override List<ICrInfoObjectWrap> GetChildren(String id)
        {
            List<ICrInfoObjectWrap> list = PlatformService.GetFolderInfoObjects(id);
            return InternalGetChildren(list);
        }

        private Boolean IsBrowsableObject(ICrInfoObjectWrap infoObject)
        {
            Boolean isBrowsable = false;

            String kind = infoObject.Kind;
            // Shortcuts are judged by their target kind. The cast assumes any object with the
            // shortcut kind string implements ICrBoeShortcutInfoObjectWrap.
            if (kind == new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Shortcut))
            {
                kind = ((ICrBoeShortcutInfoObjectWrap)infoObject).TargetKind;                
            }

            if (BrowsingObjectTypes.ContainsKey(kind))
            {
                isBrowsable = true;
            }
            else if (infoObject.Kind.Equals("Folder"))
            {
                // Folders are always allowed as they can contain the objects we are
                // searching for
                isBrowsable = true;
            }

            return isBrowsable;
        }

        public override List<ICrInfoObjectWrap> GetPathToRoot(string objectId)
        {
            List<ICrInfoObjectWrap> pathToRoot = new List<ICrInfoObjectWrap>();
            ICrInfoObjectWrap objectInfo = PlatformService.GetInfoObject(objectId);
            if (objectInfo != null)
            {
                pathToRoot.Add(objectInfo);
                // No root is skipped here. The walk ends only at an object with no ParentCuid or
                // when a parent cannot be fetched. Example: O in F under top-level T gives [O, F,
                // T], reversed to [T, F, O]; an unknown objectId gives an empty list.
                while (objectInfo != null && objectInfo.ParentCuid != null)
                {
                    objectInfo = PlatformService.GetInfoObject(objectInfo.ParentCuid);
                    if (objectInfo != null)
                    {
                        pathToRoot.Add(objectInfo);
                    }
                    else
                    {
                        objectInfo = null;
                    }
                }   
            }
             pathToRoot.Reverse();
            return pathToRoot;
        }
    }
}
