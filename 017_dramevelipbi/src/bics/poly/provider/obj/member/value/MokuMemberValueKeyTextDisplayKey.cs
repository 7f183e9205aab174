/*
 * Member value that adds a display key to a key and text. The DISPLAY_KEY presentation returns the
 * display key, and every other presentation is passed to the base class.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value
{
public class MokuMemberValueKeyTextDisplayKey: MokuMemberValueKeyText
{
    private string displayKey;
    public MokuMemberValueKeyTextDisplayKey(string key, string displayKey, string text): base(key, text)
	{
        this.displayKey = displayKey;
    }

    public override string getValue(Presentation presentation)
	{
        if (presentation == Presentation.DISPLAY_KEY)
		{
            return displayKey;
        }
        else
		{
            return base.getValue(presentation);
        }
    }
}
}
