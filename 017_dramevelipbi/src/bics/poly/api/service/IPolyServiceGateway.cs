using System;
using java;

namespace dramevel.ip.bi.bics.poly.api.service
{
	
	using IKVM.Attributes;

	/// <summary>
	/// Provides an inner service.
	/// </summary>
	/// @param <T> type of the actual service. </param>
	[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/service/IPolyService;>Ljava/lang/Object;")]
	public interface IPolyServiceGateway
	{

		/// <summary>
		/// Composite service name.
		/// </summary>
		new const string NAME = "IPOLY_SERVICE_GATEWAY";

		/// <summary>
		/// Returns the service instance or throws an exception.
		/// </summary>
		/// <returns> service instance </returns>
		/// <exception cref="dramevel.ip.bi.polystructure.sapservice.service.PolyServiceException"> if the service can't be retrieved </exception>
		[Signature("()TT;")]
		IPolyService getService();
	}

}
