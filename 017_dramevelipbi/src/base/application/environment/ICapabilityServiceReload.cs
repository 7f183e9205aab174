/*
 * One method, with no arguments, that reloads the capability service.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.environment
{
	public interface ICapabilityServiceReload
	{
		void reloadCapabilityService();
	}
}
