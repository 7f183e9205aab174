/*
 * Enumerable collection of office documents with a count, lookup by name or by index, and adding,
 * opening and closing of documents.
 */
using System.Collections;

namespace dramevel.ip.bi.pioneer.core.office
{
	public interface ICrOfficeDocuments : IEnumerable
	{
		int Count { get; }

		ICrOfficeDocument GetItem(string iName);

		ICrOfficeDocument GetItem(int iIndex);

		ICrOfficeDocument Add();

		void Close();

		ICrOfficeDocument Open(string iDocumentPath, bool iAddToMru);

		/// <summary>
		/// The Open overloads differ only in their extra load flags, and this one takes the
		/// corrupt-load value untyped.
		/// </summary>
		ICrOfficeDocument Open(string iDocumentPath, bool iAddToMru, object iCorruptLoad);

		ICrOfficeDocument Open(string iDocumentPath, bool iAddToMru, bool iUpdateLink, bool iCorruptLoad);
	}
}
