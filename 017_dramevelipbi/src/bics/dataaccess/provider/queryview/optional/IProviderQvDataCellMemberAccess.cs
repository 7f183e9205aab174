/*
 * Member access for a data cell: a base characteristic name, value help support, a new-member flag
 * and an IProviderMemberAccessSupport accessor that is passed in.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDataCellMemberAccess
	{
		void setNewMemberAllowed(bool b);
		
		string getBaseCharacteristicName();
		
		bool supportsValueHelp();
		
		void setMemberAccessor(IProviderMemberAccessSupport ipmas);
		
		bool isNewMemberAllowed();
	}
}
