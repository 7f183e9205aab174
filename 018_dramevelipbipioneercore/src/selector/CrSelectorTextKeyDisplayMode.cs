/*
 * Flag set of key and text presentations in which each member is one bit, so modes can combine:
 * Key | Text is 0x3. Undefined is 0, so HasFlag(Undefined) is true for any value.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.selector
{
	[Flags]
	public enum CrSelectorTextKeyDisplayMode
	{
		Undefined = 0x0,
		Key = 0x1,
		Text = 0x2,
		KeyAndText = 0x4,
		TextAndKey = 0x8,
		NoDisplay = 0x10,
		TextOrKey = 0x20,
		BW_ATR_NAV = 0x40,
		KEY_ONLY_EXTERNAL = 0x80,
		TEXT_ONLY_ORIGINAL = 0x100,
		ExtendedText = 0x200,
		KeyAndTextInverse = 0x400,
	}
}
