/*
 * A font colour held as an IRgb, plus a flag that says whether the colour is used.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeFontColorByRgb
	{
		IRgb getFontColor();

		void setFontColor(IRgb ir);

		bool useFontColor();

		void setUseFontColor(bool b);
	}
}
