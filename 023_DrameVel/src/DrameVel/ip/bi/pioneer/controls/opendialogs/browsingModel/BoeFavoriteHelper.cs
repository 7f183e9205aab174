/*
 * Serves the My Favorites tree. The top level and each folder's children come from PlatformService
 * and are narrowed by the inherited BrowsingObjectTypes. Shortcuts are judged by the kind of
 * object they point to, and folders are always kept. Counting treats the favorites root specially;
 * for other folders it converts the filter's kind strings to CrInfoObjectKindEnum values for the
 * server query. GetPathToRoot walks parent links until it meets the favorites root or the folder
 * root, logging each step at verbose level, and returns the path with that root first.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.boe;
using System;
using System.Collections.Generic;
using System.Linq;
using static dramevel.ip.bi.pioneer.core.boe.CrInfoObjectKindMapper;
using dramevel.ip.bi.pioneer.controls.opendialogs.boeControls;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    public class BoeFavoriteHelper : HierarchicalNodeHelper
    {
        public BoeFavoriteHelper(string objectsView) : base(objectsView)
        {
        }

        public override List<ICrInfoObjectWrap> LoadTopLevelHierarchicalNode()
        {
            List<ICrInfoObjectWrap> list = PlatformService.GetMyFavoritesFolder();
            // Callers get null, not an empty list, when the favorites folder cannot be read.
            if(list == null)
            {
                return null;
            }
            return InternalGetChildren(list);
        }

        // Overridden methods

        public override Boolean IsHierarchicalNode(String infoObjectKind)
        {
            // Both ordinary folders and the favorites folder kind can be expanded; a null kind
            // yields false.
            return infoObjectKind != null && (infoObjectKind.Equals("Folder") || infoObjectKind.Equals("FavoritesFolder"));
        }

        public override Int64 GetChildrenNo(String id)
        {
            long rows = 0;

            // For the favorites root the count is the unfiltered length of the top-level favorites
            // list, not the filtered count that LoadTopLevelHierarchicalNode returns.
            if (!(PlatformService.GetFavoriteRootInfoObject().Cuid.Equals(id)))
            {
                List<CrInfoObjectKindEnum> browsingObjectTypes = new List<CrInfoObjectKindEnum>();
                // A null filter gives no keys, which leaves the enum list empty; the query below
                // then uses the unrestricted overload.
                foreach (String browsingObjectTypeVal in BrowsingObjectTypes?.Keys ?? Enumerable.Empty<String>())
                {
                    try
                    {
                        CrInfoObjectKindMapper.CrInfoObjectKindEnum CrInfoObjectKindEnum = new CrInfoObjectKindMapper().InfoObjectKindEnumFromString(browsingObjectTypeVal);
                        browsingObjectTypes.Add(CrInfoObjectKindEnum);
                    }
                    catch (Exception ex)
                    {
                        // A kind string the mapper cannot convert is logged and dropped from the
                        // server query, but the local filter still checks it by string.
                        CoLogger.Write(ex, CoLogger.Severity.Error);
                    }
                }

                // A null BrowsingObjectTypes means no kind restriction. A non-null filter sends
                // the converted kinds, and InternalGetChildren then trims the result again
                // locally.
                List<ICrInfoObjectWrap> list = BrowsingObjectTypes == null ? PlatformService.GetFavoritesFolderInfoObjectIds(id) : PlatformService.GetFavoritesFolderInfoObjectIds(id, browsingObjectTypes.ToArray());
                if (list != null)
                {
                    List<ICrInfoObjectWrap> childrenList = InternalGetChildren(list);
                    if (childrenList != null)
                    {
                        rows = childrenList.Count;
                    }
                }
            }
            else
            {
                List<ICrInfoObjectWrap> list = PlatformService.GetMyFavoritesFolder();
                if (list != null)
                {
                    rows = list.Count;
                }
            }

            return rows;
        }

        public override List<ICrInfoObjectWrap> GetChildren(String id)
        {
            // As at the top level, a null server result reaches the caller as null.
            List<ICrInfoObjectWrap> list = PlatformService.GetFavoritesFolderInfoObjects(id);
            if(list == null)
            {
                return null;
            }
            return InternalGetChildren(list);
        }

        private List<ICrInfoObjectWrap> InternalGetChildren(List<ICrInfoObjectWrap> list)
        {
            List<ICrInfoObjectWrap> cuidList;

            // Without a filter the server list instance is returned as is. Otherwise a new list
            // keeps the browsable items in order, so IsBrowsableObject is only reached with a
            // non-null BrowsingObjectTypes.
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
        
        private Boolean IsBrowsableObject(ICrInfoObjectWrap infoObjectWrap)
        {
            Boolean isBrowsable = false;

            String kind = infoObjectWrap.Kind;
            // A shortcut is judged by its TargetKind, so a shortcut to a listed kind is shown. The
            // cast requires every object with the shortcut kind string to implement
            // ICrBoeShortcutInfoObjectWrap; otherwise it throws InvalidCastException.
            if (kind == new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Shortcut))
            {
                kind = ((ICrBoeShortcutInfoObjectWrap)infoObjectWrap).TargetKind;
            }

            // The folder check below uses the object's own Kind, not the target kind, so a
            // shortcut to a folder is kept only when its target kind is a filter key.
            if (BrowsingObjectTypes.ContainsKey(kind))
            {
                isBrowsable = true;
            }
            else if (infoObjectWrap.Kind.Equals("Folder"))
            {
                // Folders are always allowed as they can contain the objects we are
                // searching for
                isBrowsable = true;
            }
            return isBrowsable;
        }

        public override List<ICrInfoObjectWrap> GetPathToRoot(string objectId)
        {
            CoLogger.Write("Entering CnBoeFavoriteHelper.GetPathToRoot", CoLogger.Severity.Verbose);
            CoLogger.Write("ObjectId: " + objectId, CoLogger.Severity.Verbose);
            List<ICrInfoObjectWrap> pathToRoot = new List<ICrInfoObjectWrap>();
            ICrInfoObjectWrap infoObject = PlatformService.GetInfoObject(objectId);
            // An unknown objectId yields an empty path and a warning, not an exception.
            if (infoObject == null)
            {
                CoLogger.Write("Failed to retrieved InfoObject", CoLogger.Severity.Warning);
                return new List<ICrInfoObjectWrap>();
            }
            // An object with no parent skips the loop entirely, so the result is empty and the
            // object itself is not included.
            if (infoObject.ParentCuid == null)
            {
                CoLogger.Write("Retrieved InfoObject has ParentCuid null", CoLogger.Severity.Warning);
                CoLogger.Write("   Object Cuid " + infoObject.Cuid, CoLogger.Severity.Verbose);
                CoLogger.Write("   Object name " + infoObject.Name, CoLogger.Severity.Verbose);
                CoLogger.Write("   Object Kind " + infoObject.Kind, CoLogger.Severity.Verbose);
            }
            // Each pass adds the current object and then either stops at a root or moves to the
            // parent. Example: object O sits in folder F, which is directly under the favorites
            // root R. Pass one adds O and moves to F. Pass two sees R as F's parent and adds F and
            // R. Reversing [O, F, R] gives [R, F, O].
            while (infoObject.ParentCuid != null)
            {
                CoLogger.Write("Successfully retrieved InfoObject", CoLogger.Severity.Verbose);
                CoLogger.Write("   Object Cuid " + infoObject.Cuid, CoLogger.Severity.Verbose);
                CoLogger.Write("   Object name " + infoObject.Name, CoLogger.Severity.Verbose);
                CoLogger.Write("   Object ParentCuid " + infoObject.ParentCuid, CoLogger.Severity.Verbose);
                CoLogger.Write("   Object Kind " + infoObject.Kind, CoLogger.Severity.Verbose);
                // The favorites root is checked before the folder root; whichever matches first
                // supplies the root object that ends the path.
                if (PlatformService.IsFavoritesRoot(infoObject.ParentCuid))
                {
                    CoLogger.Write("Parent is FavoritesRoot", CoLogger.Severity.Verbose);
                    ICrInfoObjectWrap root = PlatformService.GetFavoriteRootInfoObject();
                    if (root != null)
                    {
                        pathToRoot.Add(infoObject);
                        pathToRoot.Add(root);
                        CoLogger.Write("Found FavoritesRoot and add it to PathToRoot", CoLogger.Severity.Verbose);
                        break;
                    }
                    else
                    {
                        // If a parent is recognised as the favorites root but cannot then be
                        // fetched, the whole lookup is aborted with an exception rather than
                        // returning a partial path.
                        throw new Exception("Could not get the path to root as " + infoObject.ParentCuid + " Favourites root is not found on server");
                    }
                }
                else
                {
                    if (PlatformService.IsFolderRoot(infoObject.ParentCuid))
                    {
                        // Reaching the top of the folder tree
                        CoLogger.Write("Parent is FolderRoot", CoLogger.Severity.Verbose);
                        ICrInfoObjectWrap root = PlatformService.GetFolderRootInfoObject();
                        if (root != null)
                        {
                            pathToRoot.Add(infoObject);
                            pathToRoot.Add(root);
                            CoLogger.Write("Found FolderRoot and add it to PathToRoot", CoLogger.Severity.Verbose);
                            break;

                        }
                        else
                        {
                            throw new Exception("Could not get the path to root as " + infoObject.ParentCuid + " FolderRoot is not found on server");
                        }
                    }
                    else
                    {
                        CoLogger.Write("Add object to PathToRoot " + objectId, CoLogger.Severity.Verbose);
                        pathToRoot.Add(infoObject);
                    }
                    CoLogger.Write("Try to retrieve parent InfoObject with CUID " + infoObject.ParentCuid, CoLogger.Severity.Verbose);
                    ICrInfoObjectWrap parent = PlatformService.GetInfoObject(infoObject.ParentCuid);
                    // If the parent lookup fails, the folder root is appended in its place and the
                    // walk ends, so the path still starts at a root.
                    if (parent != null)
                    {
                        CoLogger.Write("Successfully retrieved parent InfoObject", CoLogger.Severity.Verbose);
                        infoObject = parent;
                    }
                    else
                    {
                        CoLogger.Write("Parent InfoObject is null, try to get root folder object and add it to PathToRoot", CoLogger.Severity.Verbose);
                        var root = PlatformService.GetFolderRootInfoObject();
                        if (root != null)
                        {
                            pathToRoot.Add(root);
                            CoLogger.Write("Found FolderRoot and add it to PathToRoot", CoLogger.Severity.Verbose);
                            break;
                        }
                        else
                        {
                            throw new Exception(string.Format("Could not get the path to root as GetFolderRootInfoObject() returns null", infoObject.ParentCuid));
                        }
                    }
                }
            }
            // Objects were collected from the leaf upward; reversing puts the root first and the
            // requested object last.
            pathToRoot.Reverse();
            CoLogger.Write("Leaving CnBoeFavoriteHelper.GetPathToRoot", CoLogger.Severity.Verbose);
            return pathToRoot;
        }
    }
}
