/*
 * A system service description for the document application manager, carrying a name that can be
 * read and changed.
 */
using ISystemServiceDescription = dramevel.ip.bi.@base.application.service.ISystemServiceDescription;

namespace dramevel.ip.bi.bics.dataaccess.consumer.documents
{
	public interface IDocumentApplicationManagerServiceDescription : ISystemServiceDescription {

		string getName();

		void setName(string name);

	}
}
