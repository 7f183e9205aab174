/*
 * A background colour held as an IRgb, plus a separate flag that says whether the colour is used.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeBackgroundColorByRgb
	{
		IRgb getBackgroundColor();

		void setBackgroundColor(IRgb ir);

		bool useBackgroundColor();

		void setUseBackgroundColor(bool b);
	}
}
