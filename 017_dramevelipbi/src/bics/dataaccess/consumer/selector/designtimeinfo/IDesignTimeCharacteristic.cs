/*
 * Describes a characteristic as IDesignTimeInfo lists it at design time. It exposes only a bool
 * saying whether it is a structure.
 */
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.designtimeinfo
{
	[ImplementsAttribute(new string[] {
        "dramevel.ip.bi.base.application.base.IObject"})]
	public interface IDesignTimeCharacteristic : global::dramevel.ip.bi.@base.application.@base.IObject
	{
		bool isStructure();
	}
}
