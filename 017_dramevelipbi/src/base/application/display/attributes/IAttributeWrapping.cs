/*
 * A wrapping flag with a setter and a getter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeWrapping
	{
		void setWrapping(bool b);

		bool getWrapping();
	}
}
