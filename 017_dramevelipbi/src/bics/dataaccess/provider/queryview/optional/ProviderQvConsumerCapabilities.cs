/*
 * Defines a fixed set of named consumer capabilities as single shared instances, all created once
 * in the static constructor. Each instance registers itself under its constant string in a shared
 * sorted map as it is built. The public static properties return the stored instances.
 */
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public class ProviderQvConsumerCapabilities : CapabilityBase
	{
		internal static ProviderQvConsumerCapabilities exceptions;
		internal static ProviderQvConsumerCapabilities zeroSuppression;
		internal static ProviderQvConsumerCapabilities parallelResultSetFetchAcrossQueryViews;
		internal static ProviderQvConsumerCapabilities memberCaching;
		internal static ProviderQvConsumerCapabilities listCalculation;
		private static Map instances;

		public static ProviderQvConsumerCapabilities EXCEPTIONS
		{
			get
			{
				return ProviderQvConsumerCapabilities.exceptions;
			}
		}

		public static ProviderQvConsumerCapabilities ZERO_SUPPRESSION
		{
			get
			{
				return ProviderQvConsumerCapabilities.zeroSuppression;
			}
		}

		public static ProviderQvConsumerCapabilities PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS
		{
			get
			{
				return ProviderQvConsumerCapabilities.parallelResultSetFetchAcrossQueryViews;
			}
		}

		public static ProviderQvConsumerCapabilities MEMBER_CACHING
		{
			get
			{
				return ProviderQvConsumerCapabilities.memberCaching;
			}
		}

		protected internal ProviderQvConsumerCapabilities(string constant)
			: base(constant)
		{
			// No field initializer sets the map, so the first instance built creates it, which is
			// the first instance made in the static constructor.
			if (ProviderQvConsumerCapabilities.instances == null)
			{
				ProviderQvConsumerCapabilities.instances = new TreeMap();
			}
			// TreeMap keeps the keys sorted by string; a second instance with the same constant
			// would replace the earlier entry.
			ProviderQvConsumerCapabilities.instances.put(constant, this);
		}

		public static ProviderQvConsumerCapabilities LIST_CALCULATION
		{
			get
			{
				return ProviderQvConsumerCapabilities.listCalculation;
			}
		}

		/// <summary>
		/// Runs before any property is read, so every property returns a built instance. The
		/// creation order here differs from the property order, but it only changes the insertion
		/// sequence, not how the map sorts its keys.
		/// </summary>
		static ProviderQvConsumerCapabilities()
		{
			ProviderQvConsumerCapabilities.listCalculation = new ProviderQvConsumerCapabilities("LIST_CALCULATION");
			ProviderQvConsumerCapabilities.zeroSuppression = new ProviderQvConsumerCapabilities("ZERO_SUPPRESSION");
			ProviderQvConsumerCapabilities.exceptions = new ProviderQvConsumerCapabilities("EXCEPTIONS");
			ProviderQvConsumerCapabilities.memberCaching = new ProviderQvConsumerCapabilities("MEMBER_CACHING");
			ProviderQvConsumerCapabilities.parallelResultSetFetchAcrossQueryViews = new ProviderQvConsumerCapabilities("PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS");
		}
	}
}
