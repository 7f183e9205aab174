/*
 * Marks a type that exposes an int identifier through getId.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.km.@base
{
	public interface IWithId
	{
		int getId();
	}
}
