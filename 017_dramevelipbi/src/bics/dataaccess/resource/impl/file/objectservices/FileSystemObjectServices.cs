/*
 * Connects object services to file-based storage. isApplicable looks at the connection in the
 * system description. It either records a root folder path or, for a resource connection, builds a
 * FileRessourceNodeSystem at once. createProviderSystemNode then returns that node, or builds a
 * FileNodeSystem from the root folder on first use, so isApplicable should run first. Supported
 * node types and factory lists come from providerNodeFactoryService, looked up by the connection
 * type in the connection container's parameters; initialization creates that service.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    /// <summary>
    /// Bibliothek:	dramevel.ip.bi.bics.dataaccess.resource.impl.file
    /// Pakete:	dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices
    /// </summary>
    [SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/BaseSystemService<Lcom/sap/ip/bi/bics/objectservi" +
        "ces/provider/IOsProviderGateway;>;Lcom/sap/ip/bi/bics/objectservices/provider/I" +
        "OsProviderGateway;")]
    [ImplementsAttribute(new string[] {
"dramevel.ip.bi.bics.objectservices.provider.IOsProviderGateway"})]
    public partial class FileSystemObjectServices : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemService, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderGateway
    {
        // Assigned in initialization; getProviderNodeFactoryList and getSupportedTypes dereference
        // it, so initialization must run before either is called.
        private global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactoryService providerNodeFactoryService;

        // Root path resolved by isApplicable, either absolute from a file connection or taken from
        // connection properties; createProviderSystemNode passes it to FileNodeSystem.
        private string rootfolder;

        // Node system handed out by createProviderSystemNode; filled by isApplicable for resource
        // connections, otherwise created lazily once and reused on later calls.
        private global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem rootnode;

        /// <returns>
        /// the List of matching IOsProviderNodeFactory Instances depending on the given
        ///         OsNodeType and depending on the given BI connection type like file and../
        /// </returns>
        /// <param name="nodeTypes">
        /// the nodeType(s) the returning List shall support
        /// </param>
        [Signature("([Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;)Ljava/util/List<Lcom/sa" +
            "p/ip/bi/bics/objectservices/provider/IOsProviderNodeFactory;>;")]
        [LineNumberTable(new byte[] {
    72, 118, 108
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getProviderNodeFactoryList(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] nodeTypes)
        {
            // The connection type is read from the parameters of the connection container's own
            // system description, not from this service's description directly.
            global::java.util.Properties parameters = this.getSystemDescription().getConnectionContainer().getSystemDescription().getParameters();
            string connectionType = global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.CONNECTION_TYPE.getValue(parameters);
            return this.providerNodeFactoryService.getProviderNodeFactoryList(connectionType, nodeTypes);
        }

        /// <returns>
        /// the {@code IServiceResourceDescription}
        /// </returns>
        [LineNumberTable(100)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription getSystemDescription()
        {
            return base.getSystemDescription();
        }

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        [LineNumberTable(25)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileSystemObjectServices()
        {
        }

        /// <returns>
        /// liefert {@literal true} falls der Model Service angewendet werden kann.
        /// </returns>
        [LineNumberTable(new byte[] {
            159, 183, 107, 162, 108, 135, 139, 103, 103, 140, 144, 135, 141, 103, 104, 133,
            141, 103, 105, 173, 112, 114, 162
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isApplicable()
        {
            if (this.getSystemDescription() == null)
            {
                return false;
            }

            object connection = this.getSystemDescription().getConnection();
            // Cleared on every call so a path resolved for an earlier connection does not make
            // this check succeed.
            this.rootfolder = null;
            if (connection is global::dramevel.ip.bi.@base.application.service.connection.file.IFileConnection)
            {
                global::dramevel.ip.bi.@base.application.service.connection.file.IFileConnection fileConnection = (global::dramevel.ip.bi.@base.application.service.connection.file.IFileConnection)connection;
                global::java.io.File rootFolderFile = fileConnection.getRootFolder();
                // A file connection yields its root folder as an absolute path.
                this.rootfolder = rootFolderFile.getAbsolutePath();
            }
            else if (connection is global::java.util.Properties)
            {
                global::java.util.Properties properties = (global::java.util.Properties)connection;
                // For a plain Properties connection an explicit "Root" entry takes precedence;
                // "PATH" is only consulted when "Root" is absent.
                string root = properties.getProperty("Root");
                if (root != null)
                {
                    this.rootfolder = root;
                }
                else
                {
                    string path = properties.getProperty("PATH");
                    if (path != null)
                    {
                        global::java.io.File pathFile = new global::java.io.File(path);
                        // PATH names a file and its parent directory becomes the root, e.g. PATH
                        // "/data/cube.csv" gives "/data". A path with no parent gives null,
                        // leaving the service not applicable.
                        this.rootfolder = pathFile.getParent();
                    }
                }
            }
            else if (connection is global::dramevel.ip.bi.@base.application.service.connection.file.IResourceConnection)
            {
                // A resource connection needs no root folder: its node system is built here and
                // the method returns true at once.
                this.rootnode = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices.FileRessourceNodeSystem(this, (global::dramevel.ip.bi.@base.application.service.connection.file.IResourceConnection)connection);
                return true;
            }

            // Reached for file and Properties connections; any other connection type, or
            // Properties with neither key, leaves rootfolder null and yields false.
            if (this.rootfolder != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shareable services are shared between applicationsessions.
        /// Standardmäßig ist ein Service nicht shareable.
        /// </summary>
        /// <returns>
        /// liefert <code>true</code> falls der Service shareable ist.
        /// </returns>
        public override bool isShareable()
        {
            return false;
        }

        /// <returns>
        /// the {@code IOsProviderNodeSystem}
        /// </returns>
        [LineNumberTable(new byte[] {
            37, 107, 146
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem createProviderSystemNode()
        {
            if ((this.rootnode == null))
            {
                // Only built when no node exists yet, so a FileRessourceNodeSystem set by
                // isApplicable is returned unchanged; the root folder passed is whatever
                // isApplicable last resolved.
                this.rootnode = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices.FileNodeSystem((global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderGateway)this, this.rootfolder);
            }

            return this.rootnode;
        }

        public virtual global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode createProviderVirtualNode(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType, string name, string description)
        {
            // No virtual node is created by this gateway; callers always receive null.
            return null;
        }

        /// <returns>
        /// the array of supported OsNodeTypes depending on the given BI connection type like../file and ..
        /// </returns>
        [Signature("()[Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;")]
        [LineNumberTable(new byte[] {
    59, 118, 108
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] getSupportedTypes()
        {
            global::java.util.Properties parameters = this.getSystemDescription().getConnectionContainer().getSystemDescription().getParameters();
            string connectionType = global::dramevel.ip.bi.@base.service.connection.ConnectionParameter.CONNECTION_TYPE.getValue(parameters);
            // Same connection-type lookup as getProviderNodeFactoryList, so both answers refer to
            // the same connection type.
            return this.providerNodeFactoryService.getSupportedTypes(connectionType);
        }
    }
}
