/*
 * Adds a text to a key-only member value: TEXT presentation requests are answered from that text,
 * and all other presentations from the base implementation.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.value
{
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	public class MokuMemberValueKeyText : MokuMemberValueKey
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string text;

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 152, 105, 103 })]
		public MokuMemberValueKeyText(string key, string text) : base(key)
		{
			this.text = text;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 158, 107, 135 })]
		public override string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Compared by reference with TEXT. A TEXT request returns the stored text even when it
			// is null, while a null presentation or any other constant falls through to the base.
			if ((presentation == Presentation.TEXT))
			{
				return text;
			}
			return base.getValue(presentation);
		}
	}
}
