/*
 * Flag options for clipboard parsing; All sets every bit of the low byte, so it includes
 * SingleMembers.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.pasting
{
	[Flags]
	public enum CrClipBoardParsingOptions
	{
		SingleMembers = 0x1,
		All = 0xFF
	}
}
