using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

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
