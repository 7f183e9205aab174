using System.Collections.Generic;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    /// <summary>
    /// This model browses the views saved for one query view. Saving and modifying objects are
    /// disabled, and deleting goes through the delete call.
    /// </summary>
    class QueryViewBrowsingModel : BicsObjectsBrowsingModel
    {
        public QueryViewBrowsingModel(CrQueryView queryView,
                                 BrowsingObjectTypes browsingObjectTypes,
                                 string browsingObjectViews,
                                 IDataSourceInfo dataSourceInfo,
                                 IApplicationBase bicsApplication)
            : base(dataSourceInfo.SystemInfo, browsingObjectTypes, browsingObjectViews, null, bicsApplication)
        {
            QueryView = queryView;
        }

        public CrQueryView QueryView { get; }

        public override List<CoOpenTreeNode> GetTopLevelNodes()
        {
            // Clear runs first so that repeated calls rebuild TopLevelNodes rather than appending
            // to the previous list.
            Clear();

            //Get all node leaves that can be accessed using the provided object service node leaf style.
            var nodeLeaves = ObjectServicesHelper.GetOsNodeTypeLeafs(new List<string>(BrowsingObjectTypes.TypeNames));

            //Get nodes from object service.        
            List<ICoObjectServiceInfo> queryViewNodes = ObjectServicesHelper.GetQueryViewNodes(QueryView, nodeLeaves);
            if ( queryViewNodes != null && queryViewNodes.Count > 0 )
            {
                foreach ( ICoObjectServiceInfo objSrvInfo in queryViewNodes )
                {
                    CoOpenTreeNode node = ConvertTreeNode(objSrvInfo);

                    TopLevelNodes.Add(node);

                    // A hash key can repeat across returned nodes. The node is still added to
                    // TopLevelNodes, but AllNodes keeps only the first one under each key.
                    if ( !AllNodes.ContainsKey(node.HashKey) )
                    {
                        AllNodes.Add(node.HashKey, node);
                    }
                }
            }

            return TopLevelNodes;
        
        }

        public override CoOpenTreeNode GetRootFolder()
        {

            OsNodeTypeLeaf[] nodeLeaves = ObjectServicesHelper.GetOsNodeTypeLeafs(new List<string>(BrowsingObjectTypes.TypeNames));
            var queryViewNode = ObjectServicesHelper.GetQueryViewRootNode(QueryView, nodeLeaves);

            if ( queryViewNode == null )
            {
                // Null means the service found no root entry for this query view.
                return null;
            }

            return ConvertTreeNode(queryViewNode);   

        }

        protected override List<string> LoadAvailablePropertyNames()
        {
            return new List<string>
                    {
                        CoLanguageOptions.GetLocalizedText("lbl.openDsColDescription", "Description"),
                        CoLanguageOptions.GetLocalizedText("lbl.openDsColTechName", "Technical Name")
                    };
        }

        public override List<string> GetSupportedObjectViews(BrowsingModes browsingMode)
        {
            var views = new List<string>()
                            {
                                "QueryView",
                                "Role"
                            };
            return views;
        }

        public override bool IsNodeObjectUsed(CoOpenTreeNode node)
        {
            var info = (IDataSourceInfo)node.InfoObject;
            bool? usage = false;
            // Usage probe: the delete call runs with the check flag set to true, and the result
            // comes back through usage, which starts at false.
            bool res = CrTlogoRfcProxy.Call_RSOBJS_DELETE(info.SystemInfo.RuntimeId, info.SystemInfo.Alias, node.Id, true, ref usage);
            if ( res && usage.HasValue )
            {
                return usage != false;
            }
            else
            {
                // If the call fails or gives no usage value, the node counts as used, so the
                // confirmation shows the stronger warning.
                return true;
            }
        }

        public override string GetOpenDeleteConfirmationDialogText(CoOpenTreeNode node)
        {
            // Each call to this method makes a server round trip to check usage before the text is
            // chosen.
            if ( !IsNodeObjectUsed(node) )
            {
                return CoLanguageOptions.GetLocalizedText("msg.OpenDeleteConfQvNotUsed", "Are you sure you want to delete the query view?");
            }
            return CoLanguageOptions.GetLocalizedText("msg.OpenDeleteConfQvUsed", "The query view is used. Are you sure you want to delete it?");
        }
    

        public override bool DeleteNode(CoOpenTreeNode node)
        {
            var info = (IDataSourceInfo)node.InfoObject;
            // Unlike the usage probe, usage starts as null here. With the flag set to false, this
            // call performs the actual delete.
            bool? usage = null;
            bool res = CrTlogoRfcProxy.Call_RSOBJS_DELETE(info.SystemInfo.RuntimeId, info.SystemInfo.Alias, node.Id, false, ref usage);
            // CheckErrors runs even when the call fails. The node leaves the model only if the
            // call succeeded and no errors were reported.
            bool error = CheckErrors();
            if ( res && !error )
            {
                RemoveFromModel(node);
            }

            // This returns the raw call result, so it can be true while the node stays in the
            // model because CheckErrors found errors.
            return res;
        }

        public override bool CanRootFolderSaveObjects()
        {
            return false;
        }

        public override bool CanModifyObjects()
        {
            return false;
        }

        public override bool ObjectExists(string objectName, string extension, List<CoOpenTreeNode> objectPath, out bool differentExtension)
        {
            // differentExtension is always false here, and objectPath and extension are not used.
            // Only the name is checked against the node leaves.
            differentExtension = false;
            //Get all node leaves that can be accessed using the provided object service node leaf style.
            var nodeLeaves = ObjectServicesHelper.GetOsNodeTypeLeafs(new List<string>(BrowsingObjectTypes.TypeNames));
            return ObjectServicesHelper.ObjectExists(objectName, nodeLeaves);
        }


    }
}
