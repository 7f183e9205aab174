/*
 * Member value holding only a key, which serves as its KEY and TEXT presentation, its string form
 * and its filter value; it reports itself as a regular key.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value
{

	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using MemberKeyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType;

	public class MokuMemberValueKey : AbstractMokuMemberValue
	{
		private string key;

		public MokuMemberValueKey(string key)
		{
			this.key = key;
		}

		public override string getValue(Presentation presentation)
		{
			// Subclasses that answer TEXT themselves take it over, so this fallback to the key
			// applies only where they pass TEXT on.
			if ((presentation == Presentation.KEY) || (presentation == Presentation.TEXT))
			{
				return this.key;
			}
			return base.getValue(presentation);
		}

		public override string ToString()
		{
			return this.key;
		}

		public override MemberKeyType getKeyType()
		{
			return MemberKeyType.REGULAR_KEY;
		}

		public override string getFilterValue()
		{
			return this.key;
		}
	}

}
