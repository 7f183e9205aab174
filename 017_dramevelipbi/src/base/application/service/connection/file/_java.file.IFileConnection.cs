/*
 * A resource connection with a root folder. It gives a system alias, the root as a java.io.File
 * and as a path string, and builds a resource name from a File.
 */
namespace dramevel.ip.bi.@base.application.service.connection.@file
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.connection.file.IResourceConnection" })]
    public interface IFileConnection : IResourceConnection
    {
        string getSystemAlias();

        java.io.File getRootFolder();

        string getRootFolderPath();

        string createResourceName(java.io.File f);
    }
}
