using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces
{
    /// <summary>
    /// Common contract behind the open and save dialogs, whatever the server platform.
    /// </summary>
    public interface IBrowsingModel : IBrowsingModelInfo
    {
        List<string> PropertyNames { get; set; }
        List<ServerObjectFormat> AvailableServerObjectFormats { get; }
        /// <summary>
        /// The selected format is expected to be one of AvailableServerObjectFormats.
        /// </summary>
        ServerObjectFormat SelectedServerObjectFormat { get; set; }

        /// <summary>
        /// Keeps the top level node type in line with the current browsing object type.
        /// </summary>
        void SynchronizeTopLevelType();

        //Returns the list of available property names for this model
        List<string> GetAvailablePropertyNames();

        /// <summary>
        /// If the top level isn't yet loaded, loads the whole first level of the tree.
        /// Example for BE workspaces model:
        ///  + Workspace1  <-- If this node has not yet been loaded with all of its InfoObjects, this function will load them.
        ///     InfoObject 1
        ///     InfoObject 2
        ///  + Workspace2
        /// </summary>
        /// <returns>List of loaded nodes</returns>
        List<CoOpenTreeNode> GetTopLevelNodes();

        /// <summary>
        /// Loads the children of the given node
        /// </summary>
        /// <param name="treeNode">Parent node</param>
        void LoadChildren(CoOpenTreeNode treeNode);

        /// <summary>
        /// Creates a new model object.
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="objectType"></param>
        /// <param name="infoObject"></param>
        /// <returns>new id</returns>
        string CreateObject(string objectName, string objectType, object infoObject);

        /// <summary>
        /// Overload that also takes the parent node the new object goes under, and the object size.
        /// </summary>
        string CreateObject(string objectName, string objectType, object infoObject, CoOpenTreeNode parentNode,
            long size = 0);

        /// <summary>
        /// Search results come back as flat nodes; GetPathToRoot can rebuild where a hit sits in
        /// the tree.
        /// </summary>
        List<CoOpenTreeNode> Search(CrSearchArguments searchArgs);

        List<CnSearchComboBoxItem> GetSearchComboboxItems();
        List<CoOpenTreeNode> GetList();
        //Gets the type of the Cr object with a given ID
        string GetObjectViewType(string objectId);
        
        /// <summary>
        /// Gets the id of an object with the given type in the given location
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="objectType"></param>
        /// <param name="serverLocation"></param>
        /// <returns></returns>
        string GetObjectId(string objectName, string objectType, string serverLocation);

        /// <summary>
        /// The returned list runs from the object up to the root, so the UI can expand a node that
        /// was found by id.
        /// </summary>
        List<CoOpenTreeNode> GetPathToRoot(string objectId);

        /// <summary>
        /// Retrives the root node
        /// </summary>
        /// <returns></returns>
        CoOpenTreeNode GetRootFolder();

        /// <summary>
        /// Updates node in the model and in the repository.
        /// </summary>
        /// <param name="node">Node to update. Using the Id attribute, this node is matched to an internal node in the model, and the new value is applied.</param>
        void UpdateNode(CoOpenTreeNode node);

        /// <summary>
        /// Deletes the node - transmit the deletion to the server and delete the according node in the model.
        /// </summary>
        /// <param name="node"></param>
        /// <returns>Returns true if the node was successfully deleted</returns>
        bool DeleteNode(CoOpenTreeNode node);

        /// <summary>
        /// Determines if the node is used, e.g. if a docuemnt will be influeced if it is deleted.
        /// </summary>
        /// <param name="node"></param>
        /// <returns>Returns true if node object is used</returns>
        bool IsNodeObjectUsed(CoOpenTreeNode node);

        /// <summary>
        /// Produces a text, representing consequences from deletion of the object, if dependent object exists.
        /// </summary>
        /// <param name="node"></param>
        /// <returns>Confirmation dialog text</returns>
        string GetOpenDeleteConfirmationDialogText(CoOpenTreeNode node);

        /// <summary>
        /// Adds a node to model - under the specified parent.
        /// </summary>
        /// <param name="parentNode">Parent node to add the new node under</param>
        /// <param name="newNode">Node to add</param>
        void AddToModel(CoOpenTreeNode parentNode, CoOpenTreeNode newNode);

        /// <summary>
        /// Updates node, only in the model
        /// </summary>
        /// <param name="node">Node to update. Using the Id attribute, this node is matched to an internal node in the model, and the new value is applied.</param>
        void UpdateModelOnly(CoOpenTreeNode node);

        /// <summary>
        /// Removes a node from model only (without the documents from repository)
        /// </summary>
        /// <param name="node">Node to remove from the model</param>
        void RemoveFromModel(CoOpenTreeNode node);

        /// <summary>
        /// The supported views differ between the open and save modes.
        /// </summary>
        List<string> GetSupportedObjectViews(BrowsingModes browsingMode);

        // returns true if current user can save objects into the Root folder according to his access rights
        bool CanRootFolderSaveObjects();

        // returns true if current user can create / delete objects according to his access rights
        bool CanModifyObjects();

        /// <summary>
        /// Clears all children of the nodes of the model - as though it was never used
        /// </summary>
        void Clear();

        /// <summary>
        /// Returns true if case sensitive object with givven name and extension already exists in the folder with the given path
        /// </summary>
        /// <param name="objectName">Name of the object</param>
        /// <param name="extension">Extension of the object</param>
        /// <param name="objectPath">Path to the object's folder</param>
        /// <param name="differentExtension">Output parameter. Returns true if object existing with different extension.</param>
        /// <returns></returns>
        bool ObjectExists(string objectName, string extension, List<CoOpenTreeNode> objectPath, out bool differentExtension);

        /// <summary>
        /// Returns true when the model supports leaf type filtering
        /// </summary>
        /// <returns></returns>
        bool SupportsLeafTypeFilter();

        /// <summary>
        /// Sets the leaf type filter when supported.
        /// </summary>
        /// <param name="leafTypes"></param>
        void SetFilterLeafTypes(OsNodeTypeLeaf[] leafTypes);

        /// <summary>
        /// Returns the leaf type filter when supported. Null if not supported or empty filter
        /// </summary>
        /// <returns></returns>
        OsNodeTypeLeaf[] GetFilterLeafTypes(bool forSearch);

        /// <summary>
        /// Returns the list of supported leaf types, overriding all leaftypes for the browsing objects type
        /// </summary>
        /// <returns></returns>
        OsNodeTypeLeaf [] GetSupportedLeafTypes();

        /// <summary>
        /// Raised after a node is removed, so views holding that node can drop it.
        /// </summary>
        event EventHandler<EventArgs<CoOpenTreeNode>> NodeDeleted;
        /// <summary>
        /// Raised when the model content changes as a whole, telling views to reload from
        /// GetTopLevelNodes.
        /// </summary>
        event EventHandler BrowsingModelChanged;
        /// <summary>
        /// Redeclared with new, so every implementation has to give its own text.
        /// </summary>
        new string ToString();
    }
}
