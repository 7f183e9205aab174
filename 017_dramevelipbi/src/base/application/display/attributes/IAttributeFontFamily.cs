/*
 * A font family name stored as one string, with a getter and a setter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeFontFamily
	{
		string getFontFamily();

		void setFontFamily(string s);
	}
}
