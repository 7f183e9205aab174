using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

using dramevel.ip.bi.@base.application.message;

namespace dramevel.ip.bi.@base.application.customerexits
{
	public interface IExitEnvironmentServices
	{
		IApplication getApplication();

		IMessageProducer getMessageProducer();
	}
}
