/*
 * Builds a folder tree of info areas from dot-separated package names returned by a package search
 * request. The tree is built once, on the first call to getProviderChildren. Each name is split
 * into segments, and one folder node is created per distinct path prefix. Each folder is attached
 * under the folder for its parent prefix, or kept as a top-level child when that parent lookup
 * finds nothing. The top-level folders are returned as this node's provider children.
 */
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.service.model.impl.request;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices {

    public class INAInfoAreaNode : INANodeBase {

        /// <summary>
        /// Top-level folders of the tree, filled lazily by initPackages; it stays null until the
        /// first children request.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/objectservices/INAGenericFolderNode;>;")]
        private IModifiableList infoAreaNodes;
    
        [LineNumberTable(new byte[] { 159, 177, 109 })]
        public INAInfoAreaNode(IHttpConnection httpConnection, IApplicationBase application) : base(httpConnection, application, OsNodeTypeTopLevel.SYS_INFOAREA_TOPLEVEL) {

        }
    
        [LineNumberTable(new byte[] { 159, 188, 102 })]
        public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode) {
            // Builds the folder list on the first call; later calls reuse the cached list.
            initPackages();
            // The target array is sized to the list, so all top-level folders are copied into it.
            return (IOsProviderNode[])(object[])((List)infoAreaNodes).toArray((object[])new IOsProviderNode[((List)infoAreaNodes).size()]);
        }
    
        [LineNumberTable(new byte[] { 11, 107, 107, 127, 4, 103, 102, 129, 123, 114, 141, 103, 139, 104, 107, 135, 101, 139, 104, 100, 107, 101, 140, 132, 109, 157, 
            154, 110, 119, 202, 112, 103, 105, 101, 174, 237, 35, 237, 60, 244, 101 })]
        private void initPackages() {
            if (infoAreaNodes != null) {
                return;
            }
            // The list is assigned before the request, so a null response leaves an empty list and
            // later calls return early rather than repeating the request.
            infoAreaNodes = new ModifiableList();
            ObjectServiceRequest.cvp();
            ObjectServiceRequest objectServiceRequest = new ObjectServiceRequest(httpConnection, application, ObjectServiceRequest.SEARCH_MODE.PACKAGES, null, OsNodeTypeLeaf.FOLDER, null);
            IJsonObject responseJSON = objectServiceRequest.getResponseJson();
            if (responseJSON == null) {
                return;
            }
            // The package names are read from the first attribute of the dimension whose Name
            // entry is PackageName.
            IJsonObject packageDimension = responseJSON.getJSONArray("Dimensions").getJSONObjectWithEntry("Name", "PackageName");
            IJsonObject packageAttribute = packageDimension.getJSONArray("Attributes").getJSONObject(0);
            IJsonArray packageNames = packageAttribute.getJSONArray("Values");
            ModifiableList allFolders = new ModifiableList();
            infoAreaNodes = new ModifiableList();
            for (int i = 0; i < packageNames.length(); i++) {
                string remaining = packageNames.getString(i);
                string path = "";
                // Each pass takes one segment off the front of the name. For "A.B", the first pass
                // adds path "A" and the second adds "A.B" with parent "A".
                while (remaining.Length > 0) {
                    int separatorIndex = remaining.IndexOf('.');
                    string segment;
                    if (separatorIndex < 0) {
                        segment = remaining;
                        // Pointing the index at the last character makes the Substring below
                        // return an empty string, which ends the loop after the final segment.
                        separatorIndex = remaining.Length - 1;
                    } else {
                        segment = remaining.Substring(0, separatorIndex);
                    }
                    string parentPath = path;
                    // A dot is only added between segments, so a top-level path has no leading
                    // separator.
                    if (path.Length > 0) {
                        path = new StringBuilder(String.valueOf((object)path)).append(".").ToString();
                    }
                    path = new StringBuilder(String.valueOf((object)path)).append(segment).ToString();
                    // A prefix shared by several package names produces only one folder node.
                    if (((IUnmodifiableList)allFolders).get(path) == null) {
                        INAGenericFolderNode folderNode = new INAGenericFolderNode(httpConnection, application, path, segment);
                        ((IModifiableList)allFolders).add(folderNode);
                        // For the first segment the parent path is empty, so the lookup finds no
                        // parent and the folder is added to the top-level list.
                        INAGenericFolderNode parentNode = (INAGenericFolderNode)((IUnmodifiableList)allFolders).get(parentPath);
                        if (parentNode == null) {
                            infoAreaNodes.add(folderNode);
                        } else {
                            parentNode.addSubFolder(folderNode);
                        }
                    }
                    remaining = remaining.Substring(separatorIndex + 1);
                }
            }
        }
    
        [LineNumberTable(40)]
        public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes) {
            // Passes a null display mode to the two-argument overload.
            return getProviderChildren(leafTypes, null);
        }
    
        public override bool isFolder() {
            return true;
        }
    
        public override string getName() {
            return NAME;
        }
    
        private const string NAME = "InfoArea";
    }

}
