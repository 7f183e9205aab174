/*
 * Variant of the empty-key value that carries a caller-supplied text. A TEXT presentation request
 * returns that text, and every other presentation is answered by the inherited getValue.
 */
using java;
using dramevel.ip.bi.bics.poly.provider.obj.member.value;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value.special
{
    public class MokuMemberValueEmptyKeyText : MokuMemberValueEmptyKey
    {
        private string text;

        public MokuMemberValueEmptyKeyText(string text) : base()
        {
            this.text = text;
        }

        public override string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            return presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT ? this.text : base.getValue(presentation);
        }
    }
}
