/*
 * Gives an exit access to an IApplication and an IMessageProducer through two getters.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.message;

namespace dramevel.ip.bi.@base.application.customerexits
{
	public interface IExitEnvironmentServices
	{
		IApplication getApplication();

		IMessageProducer getMessageProducer();
	}
}
