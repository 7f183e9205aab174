/*
 * Event arguments that carry the CrRule for a closed rule, with a shared Empty instance whose Rule
 * is null.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.controls
{
	public class CnRuleClosedEventArgs : CoEventArgs
	{
		private CrRule mRule;
		public CrRule Rule
		{
			get
			{
				return mRule;
			}
			set
			{
				mRule = value;
			}
		}

		private CnRuleClosedEventArgs()
			: base()
		{
		}

		public CnRuleClosedEventArgs(CrRule iRule)
			: base()
		{
			mRule = iRule;
		}

		/// <summary>
		/// This hides the base Empty and is built through the private constructor, so its Rule is
		/// null.
		/// </summary>
		public new static readonly CnRuleClosedEventArgs Empty = new CnRuleClosedEventArgs();
	}
}
