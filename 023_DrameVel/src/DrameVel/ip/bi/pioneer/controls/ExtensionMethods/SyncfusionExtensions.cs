using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.ExtensionMethods
{
    using System;
    using System.Windows.Controls;

    using DrameVel.Cof.FrameworkExt.Extensions;

    /// <summary>
    /// Extension methods for Syncfusion types
    /// </summary>
    public static class SyncfusionExtensions
    {
        /// <summary>
        /// Retrieves a reference to the node from a "normal" path or from a "URL escaped" path
        /// </summary>
        /// <param name="tree"> the tree to search in</param>
        /// <param name="path">the path to search for as "normal" path</param>
        /// <param name="escapedPath">the path to search for as URL escaped path</param>
        /// <returns>the referenced node</returns>
        public static TreeNodeAdv GetNodeFromPaths(this TreeViewAdv tree, string path, string escapedPath)
        {
            // The plain path is tried first; the escaped path is searched only when it finds
            // nothing.
            return tree.GetNodeFromPath(path) ?? GetNodeFromUrlEscapedPath(tree, escapedPath);
        }

        /// <summary>
        /// Retrieves a reference to the node from a "URL escaped" path
        /// </summary>
        /// <param name="treeView"> the tree to search in</param>
        /// <param name="path">the path to search for as URL escaped path</param>
        /// <returns>the referenced node</returns>
        private static TreeNodeAdv GetNodeFromUrlEscapedPath(this TreeViewAdv treeView, string path)
        {
            // A null tree or an empty path returns null without searching.
            return treeView != null && !string.IsNullOrEmpty(path) ? GetNode(treeView.Root, path, treeView.PathSeparator, treeView.AddSeparatorAtEnd) : null;
        }

        /// <summary>
        /// recursive search for a node with a given path inside the tree
        /// </summary>
        /// <param name="parentNode">the parent node to start the search</param>
        /// <param name="path">the path to search for</param>
        /// <param name="pathSeparator">the path separator</param>
        /// <param name="addSeparatorAtEnd">flag if the separator at the end should be added to the path</param>
        /// <returns>the node with the given path</returns>
        private static TreeNodeAdv GetNode(TreeNodeAdv parentNode, string path, string pathSeparator, bool addSeparatorAtEnd)
        {
            // Only the first segment is matched at this level; the rest of the path is passed on
            // to the child nodes.
            var index = path.IndexOf(pathSeparator, 0, StringComparison.Ordinal);
            var nodeText = index != -1 ? path.Substring(0, index) : path;
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                // Node texts are URL-encoded before comparing, so the path segments must already
                // be escaped the same way.
                if (parentNode.Nodes[i].Text.UrlEncode() != nodeText)
                    continue;
                // A trailing separator still counts as a match when the tree adds one at the end
                // of paths.
                if (path == nodeText || (addSeparatorAtEnd && path == nodeText + pathSeparator))
                {
                    return parentNode.Nodes[i];
                }
                // With the separator at 3 in "a%20b/c", the rest of the path is "c".
                string paramNodeName = path.Substring(index + 1, path.Length - index - 1);
                var node = GetNode(parentNode.Nodes[i], paramNodeName, pathSeparator, addSeparatorAtEnd);
                if (node != null)
                    return node;
            }

            return null;
        }
    }
}
