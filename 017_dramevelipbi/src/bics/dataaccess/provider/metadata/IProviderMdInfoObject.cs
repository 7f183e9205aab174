/*
 * Base metadata for an info object: the value type of its members, whether its members have texts,
 * and the name of its base info object.
 */
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;



namespace dramevel.ip.bi.bics.dataaccess.provider.metadata
{
	[Implements(new string[] {"dramevel.ip.bi.base.application.base.IObject"})]
	public interface IProviderMdInfoObject : dramevel.ip.bi.@base.application.@base.IObject
	{
		ValueType getMemberValueType();

		bool haveMembersText();

		string getBaseInfoObjectName();
	}
}
