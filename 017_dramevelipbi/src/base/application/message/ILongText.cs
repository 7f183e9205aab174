using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.message
{
	public interface ILongText
	{
		string getText(global::pritatix.util.Locale l);
	}
}
