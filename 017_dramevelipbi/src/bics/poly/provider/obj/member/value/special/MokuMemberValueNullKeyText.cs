/*
 * Wraps a null-key member value so that text presentation yields a fixed caption, while every
 * other presentation uses the base class result.
 */
using IKVM.Attributes;

using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value.special {
public class MokuMemberValueNullKeyText : MokuMemberValueNullKey {
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private string text;

    [LineNumberTable(new byte[] { 159, 151, 104, 103 })]
    public MokuMemberValueNullKeyText(string text) : base() {
        this.text = text;
    }

    [LineNumberTable(new byte[] {159, 157, 107, 135})]
    public override string getValue(Presentation presentation) {
        // Only Presentation.TEXT returns the stored string, even when it is null; all other
        // presentations defer to the inherited getValue.
        return presentation == Presentation.TEXT ? text : base.getValue(presentation);
    }
}
}
