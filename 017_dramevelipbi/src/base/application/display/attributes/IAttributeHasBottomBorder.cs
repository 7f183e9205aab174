/*
 * A bottom-border flag with a setter and a query method.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeHasBottomBorder
	{
		void setHasBottomBorder(bool b);

		bool hasBottomBorder();
	}
}
