/*
 * Member value that adds short, medium and long texts to a key and display key. It answers TEXT
 * and the three text presentations itself and passes the rest up the chain.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value
{

	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

	public class MokuMemberValueKeyDisplayKeyAllText : MokuMemberValueKeyDisplayKey
	{
		private string shortText;

		private string mediumText;

		private string longText;

		public MokuMemberValueKeyDisplayKeyAllText(string key, string displayKey, string shortText, string mediumText, string longText) : base(key, displayKey)
		{
			this.shortText = shortText;
			this.mediumText = mediumText;
			this.longText = longText;
		}

		public override string getValue(Presentation presentation)
		{
			if (presentation == Presentation.TEXT)
			{
				// TEXT prefers the short, then the medium, then the long text. It never falls back
				// to the key, so with all three texts null it returns null.
				return this.shortText != null ? this.shortText : this.mediumText != null ? this.mediumText : this.longText;
			}
			else if (presentation == Presentation.SHORT_TEXT)
			{
				return this.shortText;
			}
			else if (presentation == Presentation.MIDDLE_TEXT)
			{
				return this.mediumText;
			}
			else if (presentation == Presentation.LONG_TEXT)
			{
				return this.longText;
			}
			return base.getValue(presentation);
		}
	}

}
