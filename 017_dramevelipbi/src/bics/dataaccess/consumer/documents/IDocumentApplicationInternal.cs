/*
 * Adds to the document application a bulk update of data cells, passed as a map grouped by
 * document.
 */
using Map = java.util.Map;

namespace dramevel.ip.bi.bics.dataaccess.consumer.documents
{
	public interface IDocumentApplicationInternal : IDocumentApplication {

		void updateDataCellsWithDocuments(Map dataCellsByDocument);

	}
}
