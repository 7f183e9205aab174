/*
 * Keeps the current document application tag, which can be set from a tag object or by tag name,
 * the latter returning the resulting tag, and lists all tags the handler knows.
 */
using List = java.util.List;

namespace dramevel.ip.bi.bics.dataaccess.consumer.documents
{
	public interface IDocumentApplicationTagHandler {

		void setDocumentTag(IDocumentApplicationTag documentTag);

		IDocumentApplicationTag getDocumentApplicationTag();

		List getAllDocumentApplicationTags();

		IDocumentApplicationTag setDocumentTag(string tagName);

	}
}
