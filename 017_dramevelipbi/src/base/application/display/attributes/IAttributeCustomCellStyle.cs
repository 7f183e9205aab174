/*
 * Two independent strings, a custom style and a custom style class, each with its own getter and
 * setter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeCustomCellStyle
	{
		void setCustomStyle(string s);

		string getCustomStyle();

		void setCustomStyleClass(string s);

		string getCustomStyleClass();
	}
}
