/*
 * Application-owned model node, keyed by a given key or by the session's next virtual key.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.models
{
	public class CrHetero : CrModelBase, ICoModel
	{
		public CrHetero(CrModelApplication iApp, string key)
			: base((ICrModel)(object)iApp, key)
		{
		}

		public CrHetero(CrModelApplication iApp)
			: this(iApp, CrSession.Instance.GetNextVirtualKey())
		{
		}

		/// <summary>
		/// Leaves cResult as passed in.
		/// </summary>
		public override void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
		{
		}
	}
}
