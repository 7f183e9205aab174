/*
 * Gives the integer document identifier of a resource list entry.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.documents
{
	public interface IBiResourceListDetails {

		int getDocumentId();

	}
}
