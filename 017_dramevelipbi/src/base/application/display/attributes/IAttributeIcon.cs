/*
 * A has-icon flag and four icon source strings (normal, disabled, hover and down), each with its
 * own getter and setter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeIcon
	{
		bool hasIcon();

		void setHasIcon(bool b);

		string getIconSrc();

		void setIconSrc(string s);

		string getDisabledIconSrc();

		void setDisabledIconSrc(string s);

		string getHoverIconSrc();

		void setHoverIconSrc(string s);

		string getDownIconSrc();

		void setDownIconSrc(string s);
	}
}
