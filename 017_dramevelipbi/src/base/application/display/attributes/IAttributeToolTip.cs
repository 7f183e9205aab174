/*
 * A tooltip string with a setter and a getter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeToolTip
	{
		void setTooltip(string s);

		string getTooltip();
	}
}
