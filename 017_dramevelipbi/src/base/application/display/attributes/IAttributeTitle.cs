/*
 * A title string plus a separate has-title flag, each set on its own.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeTitle
	{
		void setTitle(string s);

		string getTitle();

		void setHasTitle(bool b);

		bool hasTitle();
	}
}
