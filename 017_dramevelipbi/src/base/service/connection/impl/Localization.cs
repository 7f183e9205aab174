/*
 * Collects string identifiers for the connection code, each made of a four-digit number and a
 * short tag, so callers can refer to them by constant name.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.connection.impl
{
	public class Localization : java.lang.Object
	{
		/// <summary>
		/// These are C# const fields, so their values are copied into each compiled caller; a
		/// changed value only reaches callers once they are rebuilt.
		/// </summary>
		public const string _0001_WRONGERCONVERTER = "0001_wrongerconverter";

		public const string _0002_CANNOTLOADCONVERTER = "0002_cannotloadconverter";

		public const string _0003_CLOSEERROR = "0003_closeerror";

		public const string _0005_NO_MASTER = "0005_no_master";

		public const string _0006_CANNOT_LOAD_MASTER = "0006_cannot_load_master";

		public const string _0007_NULLCONN = "0007_nullconn";

		public const string _0008_NEWCONNECTION = "0008_newconnection";

		public const string _0009_CHECKCONFACTORY = "0009_checkConFactory";

		public const string _0010_CONFACTORY = "0010_conFactory";

		public const string _0011_NOCON = "0011_noCon";

		public const string _0012_SKIPCON = "0012_skipCon";

		public const string _0013_NOSERVER_NULL = "0013_noserver_null";

		public const string _0014_NOSERVER_FAILED = "0014_noserver_failed";

		public const string _0015_NOSERVER_NOFACTORY = "0015_noserver_nofactory";

		public const string _0016_SERVER_STARTED = "0016_server_started";

		/// <summary>
		/// The class holds only constants, so an instance carries no state.
		/// </summary>
		[LineNumberTable(7), MethodImpl(MethodImplOptions.NoInlining)]
		public Localization()
		{
		}
	}
}
