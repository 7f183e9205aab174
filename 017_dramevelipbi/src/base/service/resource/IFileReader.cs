/*
 * Declares read access in three groups: plain paths, paths relative to an owner class, and mime
 * resources named by application and path. Each group pairs content or listing calls with
 * existence checks.
 */
namespace dramevel.ip.bi.@base.service.resource
{
	/// <summary>
	/// Reads files, folders and mime resources.
	/// </summary>
	public interface IFileReader : ICoreService
	{
		byte[] getFileContent(string fileName);

		bool existsFile(string fileName);

		string[] getFolderNames(string folderName);

		string[] getFileNames(string folderName);

		bool existsFolder(string folderName);

		byte[] getFileContent(java.lang.Class ownerClass, string fileName);

		bool existsFile(java.lang.Class ownerClass, string fileName);

		byte[] getMimeContent(string applicationName, string mimeName);

		bool existsMime(string applicationName, string mimeName);

		string[] getMimeFolderNames(string applicationName, string mimePath);

		string[] getMimeFileNames(string applicationName, string mimePath);

		bool existsMimeFolder(string applicationName, string mimePath);

		string getMimeRootPath();

		string getUrMimeRootPath();

		/// <summary>
		/// Gives character access to a mime resource, while getMimeContent returns its raw bytes.
		/// </summary>
		java.io.Reader getReader(string applicationName, string mimeName);
	}
}
