/*
 * A single reset method with no arguments and no result.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.features
{
	public interface IFeatureReset
	{
		void reset();
	}
}
