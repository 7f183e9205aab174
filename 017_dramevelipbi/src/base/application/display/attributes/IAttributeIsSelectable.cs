/*
 * A selectable flag with a query method and a setter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeIsSelectable
	{
		bool isSelectable();

		void setIsSelectable(bool b);
	}
}
