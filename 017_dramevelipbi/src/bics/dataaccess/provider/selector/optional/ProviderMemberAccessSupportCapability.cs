/*
 * Defines named capability constants that register themselves by name in one static sorted map as
 * they are constructed, so get can turn a name back into its instance. The static constructor
 * creates the two constants, and C# runs it before any static member is read, so get always sees
 * both.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.@base;

namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{

	public class ProviderMemberAccessSupportCapability : CapabilityBase
	{
		/// <summary> Indicates that the provider supports sorting of the result when accessing members. The
		/// requested order of the result should be honored by the provider.
		/// </summary>
		public static ProviderMemberAccessSupportCapability MEMBER_ACCESS_SORTING
		{
			[HideFromJava]
			get
			{
				return ProviderMemberAccessSupportCapability.memberAccessSorting;
			}
		}

		public static ProviderMemberAccessSupportCapability MEMBER_ACCESS_ON_PRESENTATION_CHANGE
		{
			[HideFromJava]
			get
			{
				return ProviderMemberAccessSupportCapability.memberAccessOnPresentationChange;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 156, 175, 143 })]
		static ProviderMemberAccessSupportCapability()
		{
            memberAccessSorting = new ProviderMemberAccessSupportCapability("MEMBER_ACCESS_SORTING");
            memberAccessOnPresentationChange = new ProviderMemberAccessSupportCapability("MEMBER_ACCESS_ON_PRESENTATION_CHANGE");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 169, 105, 106, 159, 3, 109 })]
		protected internal ProviderMemberAccessSupportCapability(string constant) : base(constant)
		{
			// The map has no initializer, so the first constructed instance creates it; a
			// duplicate name replaces the earlier entry and get then returns the later instance.
			if (instances == null)
			{
				instances = new TreeMap();
			}
			instances.put(constant, this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(41)]
		public static ProviderMemberAccessSupportCapability get(string name)
		{
			// Returns null for a name that was never registered.
			return (ProviderMemberAccessSupportCapability) instances.@get(name);
		}

		internal static ProviderMemberAccessSupportCapability memberAccessSorting;

		internal static ProviderMemberAccessSupportCapability memberAccessOnPresentationChange;

		private static Map instances;
	}
}
