/*
 * Defines named node types kept in one static registry keyed by name, where each type may list
 * parent types that together form a type graph. Every constructor, including subclass ones,
 * registers the new instance and rejects a name already taken, so each name maps to exactly one
 * object and types can be compared by reference. isTypeOf walks the parent links recursively, name
 * lookups fall back to the Unknown type, and getNodeTypesByParent scans the whole registry for
 * descendants.
 */
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.objectservices.generic
{
	public class OsNodeType : Object
	{
		internal static OsNodeType s_unknown;

		/// <summary>
		/// Maps each name to its single instance; it is filled only by the constructors.
		/// </summary>
		private static Map s_collection;

		private string m_constant;

		private OsNodeType[] m_parentTypes;

		internal OsNodeType(string name)
			: this(name, null)
		{
		}

		internal OsNodeType(string name, params OsNodeType[] parentTypes)
		{
			m_constant = name;
			m_parentTypes = parentTypes;
			// A repeated name throws IllegalArgumentException, and the existing instance stays
			// registered.
			if (s_collection.containsKey(m_constant))
			{
				OsNodeType osNodeType2 = (OsNodeType)s_collection.get(m_constant);
				throw new IllegalArgumentException(new StringBuilder().append("Constant already exists: ").append(m_constant).append(" assigned to ")
					.append(osNodeType2.getName())
					.ToString());
			}
			s_collection.put(m_constant, this);
		}

		static OsNodeType()
		{
			// The map must exist before Unknown is built, because the constructor puts each new
			// instance into it.
			s_collection = new HashMap();
			s_unknown = new OsNodeType("Unknown");
		}

		public static OsNodeType UNKNOWN
		{
			get
			{
				return s_unknown;
			}
		}

		/// <summary>
		/// True when type is the same as, or a descendant of, any entry; a null type gives false.
		/// </summary>
		public static bool isInArray(OsNodeType[] typeArray, OsNodeType type)
		{
			if (type != null)
			{
                OsNodeType[] array = typeArray;
				for (int i = 0; i < array.Length; i++)
				{
					OsNodeType osNodeType = array[i];
					if (type.isTypeOf(osNodeType))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Depth-first over parents: if A's parent is B and B's parent is C, A.isTypeOf(C) checks
		/// A, then B, then C and returns true.
		/// </summary>
		public virtual bool isTypeOf(OsNodeType type)
		{
			if (type == this)
			{
				return true;
			}
			if (m_parentTypes != null)
			{
				bool isType = false;
				OsNodeType[] array = m_parentTypes;
				for (int i = 0; i < array.Length; i++)
				{
					OsNodeType osNodeType = array[i];
					isType = osNodeType.isTypeOf(type);
					if (isType)
					{
						break;
					}
				}
				return isType;
			}
			return false;
		}

		/// <summary>
		/// Compares element by element by reference, so the same types in a different order give
		/// false.
		/// </summary>
		public static bool equalNodeTypeArrays(OsNodeType[] first, OsNodeType[] second)
		{
			if (first == null && second == null)
			{
				return true;
			}
			if (first == null || second == null)
			{
				return false;
			}
			if (first.Length != second.Length)
			{
				return false;
			}
			for (int i = 0; i < first.Length; i++)
			{
				if (first[i] != second[i])
				{
					return false;
				}
			}
			return true;
		}

		public static OsNodeTypeLeaf[] getLeafTypesArray(OsNodeType[] nodeTypes)
		{
			OsNodeTypeLeaf[] array = new OsNodeTypeLeaf[nodeTypes.Length];
			for (int i = 0; i < nodeTypes.Length; i++)
			{
				// The cast throws InvalidCastException if any element is not an OsNodeTypeLeaf.
				array[i] = (OsNodeTypeLeaf)nodeTypes[i];
			}
			return array;
		}

		public static OsNodeType get(string name)
		{
			OsNodeType osNodeType = (OsNodeType)s_collection.get(name);
			if (osNodeType == null)
			{
				osNodeType = UNKNOWN;
			}
			return osNodeType;
		}

		public virtual string getName()
		{
			return m_constant;
		}

		public override string ToString()
		{
			return m_constant;
		}

		/// <summary>
		/// Returns every registered descendant but not parentType itself, in the map's iteration
		/// order.
		/// </summary>
		public static OsNodeType[] getNodeTypesByParent(OsNodeType parentType)
		{
			ArrayList arrayList = new ArrayList();
			Iterator iterator = s_collection.values().iterator();
			while (iterator.hasNext())
			{
				OsNodeType osNodeType = (OsNodeType)iterator.next();
				if (osNodeType.isTypeOf(parentType) && osNodeType != parentType)
				{
					arrayList.add(osNodeType);
				}
			}
			// Passing a typed empty array makes toArray return an OsNodeType array, which the cast
			// requires.
			return (OsNodeType[])arrayList.toArray(new OsNodeType[0]);
		}
	}
}
