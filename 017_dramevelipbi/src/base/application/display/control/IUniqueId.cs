using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.display.control
{
	public interface IUniqueId
	{
		string getId();
	}
}
