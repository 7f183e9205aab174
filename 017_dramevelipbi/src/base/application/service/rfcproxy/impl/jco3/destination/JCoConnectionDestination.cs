/*
 * Holds one process-wide destination provider in a static field. registerDestinationDataProvider
 * replaces whatever was stored before, and getDestinationDataProvider returns the current
 * provider, or null until the first registration.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.destination {
	public class JCoConnectionDestination : java.lang.Object {
		private static IJCoDestinationProvider destinationProvider;

		public static IJCoDestinationProvider getDestinationDataProvider() {
			return destinationProvider;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(4)]
		public JCoConnectionDestination()
            : base() {
		}

		public static void registerDestinationDataProvider(IJCoDestinationProvider destinationProvider) {
			JCoConnectionDestination.destinationProvider = destinationProvider;
		}
	}
}
