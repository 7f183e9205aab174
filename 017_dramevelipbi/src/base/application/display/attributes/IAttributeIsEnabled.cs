/*
 * An enabled flag with a query method and a setter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeIsEnabled
	{
		bool isEnabled();

		void setIsEnabled(bool b);
	}
}
