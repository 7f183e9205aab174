/*
 * Creates, reads, updates and deletes comments for a document. Creation takes local comments, the
 * other three operations use ICrCommentBoe objects, and reading also needs the data provider
 * manager.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.services
{
	public interface ICommentaryBoeService
	{
		void CreateComments(List<ICrCommentLocal> comments, CrDocumentInfo documentInfo);

		List<ICrCommentBoe> ReadComments(CrDocumentInfo documentInfo, CrDataProviderManager dataProviderManager);

		void UpdateComments(List<ICrCommentBoe> comments, CrDocumentInfo documentInfo);

		void DeleteComments(List<ICrCommentBoe> comments, CrDocumentInfo documentInfo);
	}
}
