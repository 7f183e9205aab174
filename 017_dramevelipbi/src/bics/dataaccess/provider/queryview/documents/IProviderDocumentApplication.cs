/*
 * Document handling keyed by result-set data cells: checks whether a cell can carry a document or
 * already has one, reads one or many documents, adds, modifies and deletes comments, removes
 * documents for a list of cells, and clears a provider document cache. It is also an IObject, and
 * each comment operation returns bool.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.documents
{
	public interface IProviderDocumentApplication : dramevel.ip.bi.@base.application.@base.IObject
	{
		bool addComment(IProviderRsDataCell iprdc, string s);
		
		IProviderDocument getDocument(IProviderRsDataCell iprdc);
		
		bool hasDocument(IProviderRsDataCell iprdc);
		
		bool deleteComment(IProviderRsDataCell iprdc);
		
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;)V")]
		void removeDocuments(global::java.util.List l);
		
		bool hasDocument();
		
		void clearProviderDocumentsCache();
		
		bool isDocumentable(IProviderRsDataCell iprdc);
		
		bool modifyComment(IProviderRsDataCell iprdc);
		
		/// <summary>
		/// Per the Signature attribute, takes a list of IProviderRsDataCell and returns a list of
		/// IProviderDocument.
		/// </summary>
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/documents/IProviderDocument;>;")]
		global::java.util.List getDocuments(global::java.util.List l);
	}
}
