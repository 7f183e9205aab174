/*
 * Names its GenericAxis and holds a fixed-line-extend flag with a setter and a query method.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.display.attributes;

namespace dramevel.ip.bi.@base.application.display.matrix
{
	public interface IMxGridAxis
	{
		GenericAxis getAxis();

		void setHasFixedLineExtend(bool b);

		bool hasFixedLineExtend();
	}
}
