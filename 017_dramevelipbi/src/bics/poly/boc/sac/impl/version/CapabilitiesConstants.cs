/*
 * Holds the text keys for capability queries: an "isSupported" key and the names of single
 * operations such as copying, planning, undo and redo, publishing, sharing, deleting and starting
 * or saving a public edit. The sealed class only groups these constants.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.version
{
	internal sealed class CapabilitiesConstants : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(3)]
		internal CapabilitiesConstants()
		{
		}

		public const string IS_SUPPORTED = "isSupported";

		public const string COPYING = "copying";

		public const string PLANNING = "planning";

		public const string UNDO_REDO = "undoingRedoing";

		public const string PUBLISH_FROM = "publishingFrom";

		public const string PUBLISH_TO = "publishingTo";

		public const string SHARING = "sharing";

		public const string DELETING = "deleting";

		public const string STARTING_PUBLIC_EDIT = "startingPublicEdit";

		public const string SAVING_PUBLIC_EDIT = "savingPublicEdit";
	}
}
