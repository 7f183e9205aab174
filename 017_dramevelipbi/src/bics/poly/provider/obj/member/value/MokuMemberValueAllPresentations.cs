/*
 * Member value that adds the non-compound key and the non-compound display key to the key, display
 * key and texts of its base class. It answers those two presentations itself and passes every
 * other presentation down the base chain.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value
{

	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

	public class MokuMemberValueAllPresentations : MokuMemberValueKeyDisplayKeyAllText
	{
		private string keyNotCompound;

		private string displayKeyNotCompound;

		public MokuMemberValueAllPresentations(string key, string displayKey, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound) : base(key, displayKey, shortText, mediumText, longText)
		{
			this.keyNotCompound = keyNotCompound;
			this.displayKeyNotCompound = displayKeyNotCompound;
		}

		/// <summary>
		/// Either field may be null and is then returned as null.
		/// </summary>
		public override string getValue(Presentation presentation)
		{
			if (presentation == Presentation.KEY_NOT_COMPOUND)
			{
				return this.keyNotCompound;
			}
			if (presentation == Presentation.DISPLAY_KEY_NOT_COMPOUND)
			{
				return this.displayKeyNotCompound;
			}

			return base.getValue(presentation);
		}
	}

}
