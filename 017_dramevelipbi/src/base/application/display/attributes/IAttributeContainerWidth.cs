/*
 * A flag saying whether a container width is set; no width value is held here.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeContainerWidth
	{
		void setHasContainerWidth(bool b);

		bool hasContainerWidthSet();
	}
}
