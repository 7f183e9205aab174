/*
 * Holds IService objects and looks them up by ServiceType. putService takes no ServiceType, so the
 * lookup key has to come from the service itself.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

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
