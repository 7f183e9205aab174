/*
 * Provides four named result constants. The static constructor builds each one once and registers
 * it by name in a shared sorted map, so it can be looked up by string or listed. The instance
 * constructor creates that map on first use, and a repeated name would replace the earlier entry.
 */
namespace dramevel.ip.bi.@base.application.rri
{
	using global::java.util;
	using global::dramevel.ip.bi.@base.constants;

	public sealed class ResultType : Constant
	{
		private static Map instances;

		internal static ResultType noProcessing;

		internal static ResultType receiverChanged;

		internal static ResultType url;

		internal static ResultType properties;

		public static ResultType NO_PROCESSING
		{
			get
			{
				return noProcessing;
			}
		}

		internal ResultType(string name)
			: base(name)
		{
			if (instances == null)
			{
				instances = new TreeMap();
			}
			instances.put(name, this);
		}

		public static ResultType RECEIVER_CHANGED
		{
			get
			{
				return receiverChanged;
			}
		}

		public static ResultType URL
		{
			get
			{
				return url;
			}
		}

		public static ResultType PROPERTIES
		{
			get
			{
				return properties;
			}
		}

		static ResultType()
		{
			noProcessing = new ResultType("NO_PROCESSING");
			receiverChanged = new ResultType("RECEIVER_CHANGED");
			url = new ResultType("URL");
			properties = new ResultType("PROPERTIES");
		}

		/// <summary>
		/// Returns null for a name that was never registered, as Map.get does for a missing key.
		/// </summary>
		public static ResultType @get(string name)
		{
			return (ResultType)instances.get(name);
		}

		/// <summary>
		/// The array follows the TreeMap's sorted name order, not creation order.
		/// </summary>
		public static ResultType[] getAllConstants()
		{
			return (ResultType[])instances.values().toArray(new ResultType[instances.size()]);
		}
	}
}
