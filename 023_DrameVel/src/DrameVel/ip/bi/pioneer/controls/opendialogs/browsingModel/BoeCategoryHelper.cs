/*
 * Serves the category tree to the open dialog's browser. Top-level categories come straight from
 * PlatformService without filtering. Child lists and child counts are fetched per category id and
 * pass through InternalGetChildren, which keeps kinds listed in the inherited BrowsingObjectTypes
 * plus categories themselves. GetPathToRoot climbs ParentCuid links one server lookup at a time.
 * The class holds no fields of its own; PlatformService and BrowsingObjectTypes come from the base
 * class.
 */
using dramevel.ip.bi.pioneer.core.boe;
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.controls.opendialogs.boeControls;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    public class BoeCategoryHelper : HierarchicalNodeHelper
    {
        public BoeCategoryHelper(string objectsView) : base(objectsView)
        {
        }

        public override List<ICrInfoObjectWrap> LoadTopLevelHierarchicalNode()
        {
            return PlatformService.GetTopLevelCategories();
        }

        public override Boolean IsHierarchicalNode(String infoObjectKind)
        {
            // Exact, case-sensitive match; a null kind yields false.
            return infoObjectKind == "Category" || 
                infoObjectKind == "PersonalCategory";
        }

        public override Int64 GetChildrenNo(String id)
        {
            // Counts use the id-only query, but they pass through the same filter as GetChildren,
            // so the count follows the same rules.
            List<ICrInfoObjectWrap> list = PlatformService.GetCategoryInfoObjectIds(id);
            return InternalGetChildren(list).Count;
        }

        public override List<ICrInfoObjectWrap> GetChildren(String id)
        {
            List<ICrInfoObjectWrap> list = PlatformService.GetCategoryInfoObjects(id);
            return InternalGetChildren(list);
        }

        private Boolean IsBrowsableObject(ICrInfoObjectWrap iInfoObject)
        {
            Boolean isBrowsable = false;
            // Kinds in the filter are kept. Categories are kept even when the filter omits them,
            // so the user can still open them to reach matching objects.
            if (BrowsingObjectTypes.ContainsKey(iInfoObject.Kind))
            {
                isBrowsable = true;
            }
            else if (iInfoObject.Kind.Equals("Category"))
            {
                isBrowsable = true;
            }
            else if (iInfoObject.Kind.Equals("PersonalCategory"))
            {
                isBrowsable = true;
            }
            return isBrowsable;
        }

        private List<ICrInfoObjectWrap> InternalGetChildren(List<ICrInfoObjectWrap> list)
        {
            List<ICrInfoObjectWrap> cuidList;

            // A null BrowsingObjectTypes means no filtering: the caller's list instance itself is
            // returned, not a copy.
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

        /// <summary>
        /// The categories from the top level down to the object, found through their parents.
        /// </summary>
        public override List<ICrInfoObjectWrap> GetPathToRoot(string objectId)
        {
            List<ICrInfoObjectWrap> pathToRoot = new List<ICrInfoObjectWrap>();
            ICrInfoObjectWrap objectInfo = PlatformService.GetInfoObject(objectId);
            while (objectInfo != null)
            {
                pathToRoot.Add(objectInfo);
                // Each step is a server lookup. The walk ends at an object with no ParentCuid or
                // at a parent that cannot be found. Example: C under B under top-level A gives [C,
                // B, A], reversed to [A, B, C]; an unknown objectId gives an empty list.
                objectInfo = objectInfo.ParentCuid != null ? PlatformService.GetInfoObject(objectInfo.ParentCuid) : null;
            }
            pathToRoot.Reverse();
            return pathToRoot;
        }
    }
}
