using ikvm.@internal;
using ikvm.runtime;

using System;

namespace dramevel.ip.bi.@base.service.connection
{
	/// <summary>
	/// Short codes that identify the kind of connection received; compare them as exact strings.
	/// </summary>
	public class ConnectionTypes : java.lang.Object
	{
		/// <summary>
		/// The received connection is HANA.
		/// </summary>
		public const string HANA_CONNECTION_TYPE = "BAE";

		/// <summary>
		/// The received connection is BW.
		/// </summary>
		public const string BW_CONNECTION_TYPE = "JCO";

		public const string INA_CONNECTION_TYPE = "INA";

		public const string ODA_CONNECTION_TYPE = "ODA";

		public const string DSL_CONNECTION_TYPE = "DSL";

		[global::IKVM.Attributes.LineNumberTable(4)]
		public ConnectionTypes()
		{
		}
	}
}
