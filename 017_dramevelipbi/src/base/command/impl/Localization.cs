/*
 * Holds one public string constant whose value equals its own name; the class has only an empty
 * constructor and no other behaviour.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.command.impl
{
	public class Localization : java.lang.Object
	{
		public const string _COMMANDSEQUENCE_0002 = "CommandSequence_0002";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(7)]
		public Localization()
		{
		}
	}
}
