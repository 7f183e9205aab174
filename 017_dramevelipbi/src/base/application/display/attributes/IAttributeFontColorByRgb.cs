using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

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
