/*
 * Callback with one method that receives the IApplicationBase being destroyed, so implementers can
 * run their own cleanup there.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application
{
	public interface IApplicationDestroyCallback
	{
		void beforeDestroy(IApplicationBase iab);
	}
}
