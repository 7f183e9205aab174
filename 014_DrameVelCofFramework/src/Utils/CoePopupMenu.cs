/*
 * Flag values start at one, so zero matches no named member.
 */
using System;

namespace DrameVel.Cof.Framework.Utils
{
	[Flags]
	public enum CoePopupMenu
	{
		Nil = 1,
		Clipboard	= 2
	}	// CoePopupMenu
}
