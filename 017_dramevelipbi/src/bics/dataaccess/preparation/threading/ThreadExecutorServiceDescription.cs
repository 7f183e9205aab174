/*
 * Describes the thread executor service, fixing its type to IThreadExecutorService.SERVICE_TYPE
 * through the base constructor and adding type-aware equality on top of the base comparison.
 */
namespace dramevel.ip.bi.bics.dataaccess.preparation.threading
{
	
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.preparation.threading.IThreadExecutorServiceDescripti" +
			"on"})]
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lco" +
		"m/sap/ip/bi/bics/dataaccess/preparation/threading/IThreadExecutorService;>;Lcom/" +
		"sap/ip/bi/bics/dataaccess/preparation/threading/IThreadExecutorServiceDescriptio" +
		"n;")]
	public class ThreadExecutorServiceDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseServiceDescription, global::dramevel.ip.bi.bics.service.threading.IThreadExecutorServiceDescription
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
				159, 157, 107})]
		public ThreadExecutorServiceDescription()
		: 		base(global::dramevel.ip.bi.bics.service.threading.IThreadExecutorService.SERVICE_TYPE)
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(20)]
		public override bool equals(object obj)
		{
			// Two descriptions are equal only when the base check passes and the other object is
			// this class or a subclass of it. A null argument can never pass the is test.
			if (base.equalsOfBaseService(obj) && obj is global::dramevel.ip.bi.bics.dataaccess.preparation.threading.ThreadExecutorServiceDescription)
			{
				return true;
			}
			return false;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(26)]
		public override int hashCode()
		{
			// Uses the base hash unchanged, so the extra type check in equals has no effect on the
			// hash value.
			return base.hashCode();
		}
	}
}
