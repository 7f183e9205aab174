/*
 * Defines nine fixed statistics request kinds as a Java-style enum. Each kind pairs a
 * PolyRequestType with a provider-time flag and with a StatisticEventType built from an event id
 * and description. The static constructor creates every instance in ordinal order and records them
 * in allValues, and values() hands out copies of that array. The from method maps a request type
 * and flag back to the matching constant by scanning values(), and valueOf looks one up by
 * constant name.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.@base.application.statistic;
using ikvm.@internal;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuStatisticsRequestType;>;")]
	public sealed class MokuStatisticsRequestType : java.lang.Enum
	{
		/// <summary>
		/// Backing fields for the public GET_* properties, filled once by the static constructor.
		/// </summary>
		internal static MokuStatisticsRequestType querySetup;

		internal static MokuStatisticsRequestType querySetupRemote;

		internal static MokuStatisticsRequestType metadataRemote;

		internal static MokuStatisticsRequestType members;

		internal static MokuStatisticsRequestType membersRemote;

		internal static MokuStatisticsRequestType resultSet;

		internal static MokuStatisticsRequestType resultSetRemote;

		internal static MokuStatisticsRequestType hierarchies;

		internal static MokuStatisticsRequestType hierarchyLevels;

		/// <summary>
		/// All constants in ordinal order; values() copies it, so callers cannot reorder or replace
		/// entries here.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
		private static MokuStatisticsRequestType[] allValues;

		/// <summary>
		/// Statistic event type created in the constructor from the event id and description, and
		/// returned by getBicstype.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private StatisticEventType type;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private PolyRequestType polyType;

		/// <summary>
		/// Matched by from together with polyType; the constructor passes its negation to
		/// StatisticEventType.create.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private bool inlcudingProviderTime;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void cdv()
		{
		}

		public static MokuStatisticsRequestType GET_QUERYSETUP
		{
			
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return querySetup;
			}
		}

		public StatisticEventType getBicstype()
		{
			return type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			134,
			99,
			106,
			127,
			2,
			103,
			103
		})]
		private MokuStatisticsRequestType(string name, int ordinal, PolyRequestType polyType, bool inlcudingProviderTime, int eventId, string description) : base(name, ordinal)
		{
			// The event is created with the DATA_PROVIDER handle type and the negated flag, so
			// GET_QUERYSETUP (true) passes false and GET_QUERYSETUP_REMOTE (false) passes true.
			type = StatisticEventType.create(eventId, description, StatisticHandleType.DATA_PROVIDER, !inlcudingProviderTime);
			this.polyType = polyType;
			this.inlcudingProviderTime = inlcudingProviderTime;
			GC.KeepAlive(this);
		}

		public static MokuStatisticsRequestType GET_QUERYSETUP_REMOTE
		{
			
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return querySetupRemote;
			}
		}

		public static MokuStatisticsRequestType GET_METADATA_REMOTE
		{
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return metadataRemote;
			}
		}

		public static MokuStatisticsRequestType GET_MEMBERS
		{
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return members;
			}
		}

		public static MokuStatisticsRequestType GET_MEMBERS_REMOTE
		{
			
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return membersRemote;
			}
		}

		public static MokuStatisticsRequestType GET_RESULTSET
		{
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return resultSet;
			}
		}

		public static MokuStatisticsRequestType GET_RESULTSET_REMOTE
		{
			
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return resultSetRemote;
			}
		}

		public static MokuStatisticsRequestType GET_HIERARCHIES
		{
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return hierarchies;
			}
		}

		public static MokuStatisticsRequestType GET_HIERARCHY_LEVELS
		{
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return hierarchyLevels;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		
		public static MokuStatisticsRequestType[] values()
		{
			// Returns a fresh copy of allValues on each call, so changes to the returned array
			// affect neither the enum nor later calls.
			MokuStatisticsRequestType[] array = new MokuStatisticsRequestType[allValues.Length];
			System.Array.Copy(allValues, 0, array, 0, allValues.Length);
			return array;
		}

		[LineNumberTable(new byte[]
		{
			159,
			151,
			159,
			1,
			159,
			1,
			159,
			1,
			159,
			1,
			159,
			1,
			159,
			1,
			159,
			1,
			159,
			1,
			255,
			1,
			46
		})]
		static MokuStatisticsRequestType()
		{
			// Ordinals must match the order of allValues. Query setup, members and result set each
			// have a pair of constants that differ only in the provider-time flag, while metadata,
			// hierarchies and hierarchy levels exist only with the flag false.
			querySetup = new MokuStatisticsRequestType("GET_QUERYSETUP", 0, PolyRequestType.QUERYSETUP_FETCH, true, 80001, "Get Query Setup and Meta Data from Remote and Process Both");
			querySetupRemote = new MokuStatisticsRequestType("GET_QUERYSETUP_REMOTE", 1, PolyRequestType.QUERYSETUP_FETCH, false, 80002, "Get Query Setup from Remote");
			metadataRemote = new MokuStatisticsRequestType("GET_METADATA_REMOTE", 2, PolyRequestType.METADATA_FETCH, false, 80007, "Get Meta Data Properties of Query from Remote");
			members = new MokuStatisticsRequestType("GET_MEMBERS", 3, PolyRequestType.MEMBER_FETCH, true, 80003, "Get Members from Remote and Process them");
			membersRemote = new MokuStatisticsRequestType("GET_MEMBERS_REMOTE", 4, PolyRequestType.MEMBER_FETCH, false, 80004, "Get Members from Remote");
			resultSet = new MokuStatisticsRequestType("GET_RESULTSET", 5, PolyRequestType.RESULTSET_FETCH, true, 80005, "Get ResultSet from Remote and Process it");
			resultSetRemote = new MokuStatisticsRequestType("GET_RESULTSET_REMOTE", 6, PolyRequestType.RESULTSET_FETCH, false, 80006, "Get ResultSet from Remote");
			hierarchies = new MokuStatisticsRequestType("GET_HIERARCHIES", 7, PolyRequestType.HIERARCHY_FETCH, false, 80008, "Get Hierarchies from Remote and Process them");
			hierarchyLevels = new MokuStatisticsRequestType("GET_HIERARCHY_LEVELS", 8, PolyRequestType.HIERARCHY_LEVEL_FETCH, false, 80009, "Get Hierarchy Levels from Remote and Process them");
			allValues = new MokuStatisticsRequestType[9]
			{
				GET_QUERYSETUP,
				GET_QUERYSETUP_REMOTE,
				GET_METADATA_REMOTE,
				GET_MEMBERS,
				GET_MEMBERS_REMOTE,
				GET_RESULTSET,
				GET_RESULTSET_REMOTE,
				GET_HIERARCHIES,
				GET_HIERARCHY_LEVELS
			};
		}

		public bool isInlcudingProviderTime()
		{
			return inlcudingProviderTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			130,
			67,
			117,
			122,
			3,
			232,
			69
		})]
		public static MokuStatisticsRequestType @from(PolyRequestType PolyRequestType, bool inlcudingProviderTime)
		{
			// Linear scan in ordinal order that returns the first constant whose polyType and flag
			// both match. For example, (MEMBER_FETCH, false) returns GET_MEMBERS_REMOTE, while
			// (HIERARCHY_FETCH, true) matches nothing and throws IllegalArgumentException.
			MokuStatisticsRequestType[] candidates = values();
			int index = 0;
			while (index < candidates.Length)
			{
				MokuStatisticsRequestType candidate = candidates[index];
				if (candidate.polyType == PolyRequestType && candidate.inlcudingProviderTime == inlcudingProviderTime)
				{
					return candidate;
				}
				index++;
			}
			throw new java.lang.IllegalArgumentException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static MokuStatisticsRequestType valueOf(string name)
		{
			// Delegates to java.lang.Enum.valueOf with this enum's class; the argument must be an
			// exact constant name such as GET_MEMBERS, and any other name raises
			// IllegalArgumentException.
			return (MokuStatisticsRequestType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(MokuStatisticsRequestType).TypeHandle), name);
		}
	}
}
