/*
 * Describes the thread executor service under its service type, with equality narrowed to this
 * class.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.service.threading
{
	public class ThreadExecutorServiceDescription : dramevel.ip.bi.@base.application.service.@base.BaseServiceDescription, IThreadExecutorServiceDescription
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ThreadExecutorServiceDescription() : base(IThreadExecutorService.SERVICE_TYPE)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			// Both the base-service check and the exact type check must pass, while hashCode stays
			// the base one, so equal descriptions still share a hash.
			return base.equalsOfBaseService(obj) && (obj is ThreadExecutorServiceDescription);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return base.hashCode();
		}

	}

}
