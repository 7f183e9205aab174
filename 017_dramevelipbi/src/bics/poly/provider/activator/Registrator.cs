/*
 * Registers the VELOCITY subtype's implementations when initialize runs: one standalone connection
 * factory object type and three provider services. The selector and query-view service keys both
 * map to MokuQueryViewService, so a single class backs both roles.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bics.poly.provider.activator
{
	public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
	{
		/// <summary>
		/// Subtype under which every registration in initialize is filed.
		/// </summary>
		private const string SUBTYPE = "VELOCITY";

		[LineNumberTable(new byte[]
		{
			159, 166, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) : base(activatorBase)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 171, 122, 122,
			122, 122
		})]
		public override void initialize()
		{
			addObjectType("STANDALONE_CONNECTION_FACTORY", SUBTYPE, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.conn.MokuStandaloneConnectionFactory).TypeHandle));
			addService("BICS_PROVIDER_OBJECT_SERVICES", SUBTYPE, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.feat.objectServices.MokuObjectServices).TypeHandle));
			addService("BICS_PROVIDER_SELECTOR", SUBTYPE, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewService).TypeHandle));
			addService("BICS_PROVIDER_QUERY_VIEW", SUBTYPE, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewService).TypeHandle));
		}
	}
}
