using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

using dramevel.ip.bi.@base.application.service;

namespace dramevel.ip.bi.@base.application.bag
{
	public interface IServiceBag
	{
		bool hasService(ServiceType st);

		void putService(IService @is);

		IService getService(ServiceType st);
	}
}
