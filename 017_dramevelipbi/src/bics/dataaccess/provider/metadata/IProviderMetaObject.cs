/*
 * A metadata object with life-cycle information. getType gives its kind as a MetaObjectType.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.km.@base;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.metadata
{
	[Implements(new string[] {"dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.base.ILifeCycleInformation"})]
	public interface IProviderMetaObject : dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation
	{
		MetaObjectType getType();
	}
}
