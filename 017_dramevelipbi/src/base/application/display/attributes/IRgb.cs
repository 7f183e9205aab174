/*
 * An RGB colour held as three int channels. The channels can be set one at a time or together,
 * reset, written as a CSS string and read from one.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IRgb
	{
		void reset();

		int getRed();

		int getGreen();

		int getBlue();

		void setColor(int i1, int i2, int i3);

		void setRed(int i);

		void setGreen(int i);

		void setBlue(int i);

		string toCssFormat();

		void setByCssValue(string s);
	}
}
