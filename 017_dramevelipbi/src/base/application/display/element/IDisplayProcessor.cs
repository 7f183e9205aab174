using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.display.element
{
	public interface IDisplayProcessor
	{
		bool process(IDisplayElement ide);
	}
}
