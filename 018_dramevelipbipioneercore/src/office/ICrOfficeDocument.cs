/*
 * Abstracts one open office document: its file format, name, extension and path, a read-write
 * saved flag, lookup of document property values, and several ways to save or close.
 */
namespace dramevel.ip.bi.pioneer.core.office
{
	public interface ICrOfficeDocument
	{
		int FileFormat { get; }

		string Name { get; }

		string Extension { get; }

		string FullName { get; }

		string Path { get; }

		bool Saved { get; set; }

		object GetDocumentPropertyValue(string iName);

		bool SaveAs(string fileName, int fileFormat, bool addToMru);

		/// <summary>
		/// When only a file name is given, this overload leaves addToMru off and
		/// alertBeforeOverwrite on.
		/// </summary>
		bool SaveAs(string fileName, bool addToMru = false, bool alertBeforeOverwrite = true);

		bool Save();

		void SaveCopyAs(string iFileName);

		void Close();

		void Close(bool iSaveChanges);
	}
}
