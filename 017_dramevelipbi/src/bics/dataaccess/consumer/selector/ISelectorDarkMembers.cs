/*
 * Holds a single bool flag for dark member creation, with a getter and a setter.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
	public interface ISelectorDarkMembers
	{
		bool isDarkMemberCreation();

		void setDarkMemberCreation(bool b);
	}
}
