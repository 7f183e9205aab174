using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

using dramevel.ip.bi.@base.parameter;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeSerialization
	{
		void deserializeStateParameters(IParameterList ipl);

		void serializeStateParameters(IParameterList ipl);
	}
}
