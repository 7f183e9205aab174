/*
 * Member value that adds a display key to a plain key, answering DISPLAY_KEY itself and passing
 * every other presentation, TEXT included, on to MokuMemberValueKey.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value
{

	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

	public class MokuMemberValueKeyDisplayKey : MokuMemberValueKey
	{
		private string displayKey;

		public MokuMemberValueKeyDisplayKey(string key, string displayKey) : base(key)
		{
			this.displayKey = displayKey;
		}

		public override string getValue(Presentation presentation)
		{
			if (presentation == Presentation.DISPLAY_KEY)
			{
				return this.displayKey;
			}
			else
			{
				return base.getValue(presentation);
			}
		}
	}

}
