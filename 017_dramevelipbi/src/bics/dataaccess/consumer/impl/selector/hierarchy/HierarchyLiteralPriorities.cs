/*
 * Keeps a four-slot ranking of hierarchy literal element types, with slot 0 highest and slot 3
 * lowest. The ranking is filled lazily: getElementByPriority and getElements call
 * setPrioritiesToDefault while it is null. That method reads a semicolon-separated priority string
 * from the selector's application properties. Without the string it uses a member-first order when
 * a leaf flag is set, and otherwise node, member, external, text node. setElementPriorities
 * replaces the ranking directly and falls back to the property-derived default unless the four
 * values are distinct and non-null. The nested LiteralElementType class provides exactly four
 * fixed instances.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
	public class HierarchyLiteralPriorities : java.lang.Object, IHierarchyLiteralPriorities
	{
		/// <summary>
		/// Null means the ranking has not been computed yet; both read paths rebuild it from
		/// properties before indexing.
		/// </summary>
		private HierarchyLiteralPriorities.LiteralElementType[] m_elementTypePriorities;
		private ISelectorBase selector;
		/// <summary>
		/// Slot indexes into the ranking, matching the 0 to 3 clamp in getElementByPriority.
		/// </summary>
		public const int HIGH = 0;
		public const int MEDIUM = 1;
		public const int LOW = 2;
		public const int LOWEST = 3;

		public static HierarchyLiteralPriorities.LiteralElementType[] getStandardElements()
		{
			// Builds a new array on each call in the hard-coded default order, regardless of
			// properties.
			return new HierarchyLiteralPriorities.LiteralElementType[4] { HierarchyLiteralPriorities.LiteralElementType.NODE, HierarchyLiteralPriorities.LiteralElementType.MEMBER, HierarchyLiteralPriorities.LiteralElementType.EXTERNAL, HierarchyLiteralPriorities.LiteralElementType.TEXTNODE };
		}

		public virtual void setPrioritiesToDefault()
		{
			// Cleared first so that any branch below that produces no valid ranking ends at the
			// hard-coded fallback.
			m_elementTypePriorities = null;
			// A missing selector, application or properties object skips straight to the fallback.
			if (selector != null && selector.getApplication() != null && selector.getApplication().getProperties() != null)
			{
				dramevel.ip.bi.@base.application.environment.IPropertiesAccess properties = selector.getApplication().getProperties();
				string priorityString = properties.getStringValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_INPUT_STRING_PRIORITY, null);
				if (priorityString != null)
				{
					// Upper-casing with the English locale makes matching case-insensitive and
					// independent of the default locale; for example "m;n;e;t" yields MEMBER,
					// NODE, EXTERNAL, TEXTNODE.
					string[] tokens = java.lang.String.instancehelper_split(java.lang.String.instancehelper_toUpperCase(priorityString, java.util.Locale.ENGLISH), ";");
					// Any other token count leaves the ranking null, so the fallback applies.
					if (tokens.Length == 4)
					{
						m_elementTypePriorities = new HierarchyLiteralPriorities.LiteralElementType[4];
						// An unrecognized token leaves its slot null, which validatePriorities
						// then rejects.
						for (int i = 0; i < 4; i++)
						{
							string token = tokens[i];
							if ("NODE".Equals(token) || "N".Equals(token))
							{
								m_elementTypePriorities[i] = HierarchyLiteralPriorities.LiteralElementType.NODE;
							}
							else if ("MEMBER".Equals(token) || "M".Equals(token))
							{
								m_elementTypePriorities[i] = HierarchyLiteralPriorities.LiteralElementType.MEMBER;
							}
							else if ("TEXTNODE".Equals(token) || "T".Equals(token))
							{
								m_elementTypePriorities[i] = HierarchyLiteralPriorities.LiteralElementType.TEXTNODE;
							}
							else if ("EXTERNAL".Equals(token) || "E".Equals(token))
							{
								m_elementTypePriorities[i] = HierarchyLiteralPriorities.LiteralElementType.EXTERNAL;
							}
						}
						// Duplicates such as "N;N;M;E" also fail, so the whole string is discarded
						// rather than partly kept.
						if (!validatePriorities())
						{
							m_elementTypePriorities = null;
						}
					}
				}
				else if (properties.getBooleanValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_INPUT_STRING_WITH_LEAF, false))
				{
					m_elementTypePriorities = new HierarchyLiteralPriorities.LiteralElementType[4] { HierarchyLiteralPriorities.LiteralElementType.MEMBER, HierarchyLiteralPriorities.LiteralElementType.NODE, HierarchyLiteralPriorities.LiteralElementType.EXTERNAL, HierarchyLiteralPriorities.LiteralElementType.TEXTNODE };
				}
			}
			if (m_elementTypePriorities == null)
			{
				m_elementTypePriorities = new HierarchyLiteralPriorities.LiteralElementType[4] { HierarchyLiteralPriorities.LiteralElementType.NODE, HierarchyLiteralPriorities.LiteralElementType.MEMBER, HierarchyLiteralPriorities.LiteralElementType.EXTERNAL, HierarchyLiteralPriorities.LiteralElementType.TEXTNODE };
			}
		}

		/// <summary>
		/// Succeeds only for exactly four non-null, pairwise distinct entries; since only four
		/// instances exist, that makes the array a permutation of them.
		/// </summary>
		private bool validatePriorities()
		{
			if (m_elementTypePriorities == null || m_elementTypePriorities.Length != 4)
			{
				return false;
			}
			for (int i = 0; i < 4; i++)
			{
				if ((object)m_elementTypePriorities[i] == null)
				{
					return false;
				}
				if (i < 3)
				{
					for (int j = i + 1; j < 4; j++)
					{
						// Reference comparison is enough because each element type is one shared
						// instance.
						if ((object)m_elementTypePriorities[j] == null || (object)m_elementTypePriorities[i] == (object)m_elementTypePriorities[j])
						{
							return false;
						}
					}
				}
			}
			return true;
		}

		public HierarchyLiteralPriorities(ISelectorBase selector)
		{
			m_elementTypePriorities = null;
			this.selector = selector;
		}

		public virtual HierarchyLiteralPriorities.LiteralElementType getElementByPriority(int priority)
		{
			if (m_elementTypePriorities == null)
			{
				setPrioritiesToDefault();
			}
			// Out-of-range priorities are clamped rather than rejected: -1 reads slot 0 and 7
			// reads slot 3.
			if (priority < 0)
			{
				priority = 0;
			}
			if (priority > 3)
			{
				priority = 3;
			}
			return m_elementTypePriorities[priority];
		}

		public virtual HierarchyLiteralPriorities.LiteralElementType[] getElements()
		{
			if (m_elementTypePriorities == null)
			{
				setPrioritiesToDefault();
			}
			// Returns a copy so callers cannot change the stored ranking through it.
			return (HierarchyLiteralPriorities.LiteralElementType[])m_elementTypePriorities.Clone();
		}

		public virtual bool setElementPriorities(HierarchyLiteralPriorities.LiteralElementType high, HierarchyLiteralPriorities.LiteralElementType medium, HierarchyLiteralPriorities.LiteralElementType low, HierarchyLiteralPriorities.LiteralElementType lowest)
		{
			// The new values are stored before validation, so an invalid call such as NODE twice
			// overwrites the previous ranking. The ranking is then rebuilt from properties rather
			// than restored, and false reports the rejection.
			m_elementTypePriorities = new HierarchyLiteralPriorities.LiteralElementType[4];
			m_elementTypePriorities[0] = high;
			m_elementTypePriorities[1] = medium;
			m_elementTypePriorities[2] = low;
			m_elementTypePriorities[3] = lowest;
			if (!validatePriorities())
			{
				setPrioritiesToDefault();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Enum-style type whose private constructor limits it to the four instances created in the
		/// static constructor.
		/// </summary>
		public sealed class LiteralElementType : java.lang.Enum
		{
			internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.HierarchyLiteralPriorities.LiteralElementType nodeValue;

			internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.HierarchyLiteralPriorities.LiteralElementType memberValue;

			internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.HierarchyLiteralPriorities.LiteralElementType textNodeValue;

			internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.HierarchyLiteralPriorities.LiteralElementType externalValue;

			private static dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.HierarchyLiteralPriorities.LiteralElementType[] allValues;

			/// <summary>
			/// Equals the ordinal for every instance, so NODE is 0 and EXTERNAL is 3; this order
			/// puts TEXTNODE before EXTERNAL, unlike the default ranking.
			/// </summary>
			private readonly int defaultPriority;

			public static HierarchyLiteralPriorities.LiteralElementType NODE
			{
				get
				{
					return nodeValue;
				}
			}

			public static HierarchyLiteralPriorities.LiteralElementType MEMBER
			{
				get
				{
					return memberValue;
				}
			}

			public static HierarchyLiteralPriorities.LiteralElementType TEXTNODE
			{
				get
				{
					return textNodeValue;
				}
			}

			public static HierarchyLiteralPriorities.LiteralElementType EXTERNAL
			{
				get
				{
					return externalValue;
				}
			}

			private LiteralElementType(string name, int ordinal, int defaultPriority)
				: base(name, ordinal)
			{
				this.defaultPriority = defaultPriority;
				System.GC.KeepAlive(this);
			}

			static LiteralElementType()
			{
				nodeValue = new HierarchyLiteralPriorities.LiteralElementType("NODE", 0, 0);
				memberValue = new HierarchyLiteralPriorities.LiteralElementType("MEMBER", 1, 1);
				textNodeValue = new HierarchyLiteralPriorities.LiteralElementType("TEXTNODE", 2, 2);
				externalValue = new HierarchyLiteralPriorities.LiteralElementType("EXTERNAL", 3, 3);
				// allValues keeps declaration order, which values() copies.
				allValues = new HierarchyLiteralPriorities.LiteralElementType[4] { NODE, MEMBER, TEXTNODE, EXTERNAL };
			}

			public int getDefaultPriority()
			{
				return defaultPriority;
			}

			/// <summary>
			/// Returns a copy so callers cannot replace entries in the shared array.
			/// </summary>
			public static HierarchyLiteralPriorities.LiteralElementType[] values()
			{
				dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.HierarchyLiteralPriorities.LiteralElementType[] source = allValues;
				int length = source.Length;
				dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.HierarchyLiteralPriorities.LiteralElementType[] result = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.HierarchyLiteralPriorities.LiteralElementType[length];
				System.Array.Copy(source, 0, result, 0, length);
				return result;
			}

			/// <summary>
			/// Matches by exact declared name such as "TEXTNODE"; unlike the property parser, it
			/// accepts neither single-letter abbreviations nor other casings.
			/// </summary>
			public static HierarchyLiteralPriorities.LiteralElementType valueOf(string s)
			{
				return (HierarchyLiteralPriorities.LiteralElementType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(HierarchyLiteralPriorities.LiteralElementType).TypeHandle), s);
			}

			[System.Serializable]
			public enum __Enum
			{
				NODE,
				MEMBER,
				TEXTNODE,
				EXTERNAL
			}
		}
	}
}
