/*
 * Defines the six drill states a renderer can be in, each with a display name, a one-letter short
 * code and an optional parent state. The constructors are private, so the static constructor
 * creates every instance and read-only properties expose them. isTypeOf follows the parent link,
 * so the up and down variants also count as EXPANDED.
 */
namespace dramevel.ip.bi.@base.application.display.attributes {
	
	/// <summary>
	/// The DrillState stores the information about a specific state of a renderer, if this can be drilled.
	/// This class will contain the various states.
	/// </summary>
	public class GenericDrillState : java.lang.Object {
		
		/// <summary>
		/// expanded must be assigned first. The next two lines read it through EXPANDED as their
		/// parent; if it were still null they would get no parent, and isTypeOf(EXPANDED) would
		/// return false for them.
		/// </summary>
		static GenericDrillState() {
			expanded = new GenericDrillState("Expanded", "O");
			expandedDown = new GenericDrillState("Expanded down", "O", EXPANDED);
			expandedUp = new GenericDrillState("Expanded up", "O", EXPANDED);
			collapsed = new GenericDrillState("Collapsed", "C");
			leaf = new GenericDrillState("Leaf", "L");
			attribute = new GenericDrillState("Attribute", "A");
		}
		
		internal static GenericDrillState leaf;
		internal static GenericDrillState collapsed;
		internal static GenericDrillState expanded;
		internal static GenericDrillState expandedUp;
		internal static GenericDrillState expandedDown;
		internal static GenericDrillState attribute;
		
		public static GenericDrillState LEAF {
			get {
				return leaf;
			}
		}
		
		public static GenericDrillState COLLAPSED {
			get {
				return collapsed;
			}
		}
		
		public static GenericDrillState EXPANDED {
			get {
				return expanded;
			}
		}
		
		public static GenericDrillState EXPANDED_UP {
			get {
				return expandedUp;
			}
		}
		
		public static GenericDrillState EXPANDED_DOWN {
			get {
				return expandedDown;
			}
		}
		
		public static GenericDrillState ATTRIBUTE {
			get {
				return attribute;
			}
		}
		
		private readonly string m_constant;
		private readonly string m_short;
		private readonly GenericDrillState m_parent;

		private GenericDrillState(string constant, string @short) : this(constant, @short, null) {
		}

		private GenericDrillState(string constant, string @short, GenericDrillState parent) {
			this.m_constant = constant;
			this.m_short = @short;
			this.m_parent = parent;
		}

		public override string ToString() {
			return m_constant;
		}

		/// <summary>
		/// Expanded, expanded up and expanded down all share the code "O", so the short text alone
		/// cannot tell them apart.
		/// </summary>
		public virtual string toShortText() {
			return m_short;
		}

		/// <summary>
		/// Checks this instance first, then recurses up the parent chain. For example,
		/// EXPANDED_DOWN.isTypeOf(EXPANDED) is true through its parent, while
		/// COLLAPSED.isTypeOf(EXPANDED) reaches a null parent and returns false.
		/// </summary>
		public virtual bool isTypeOf(GenericDrillState type) {
			if (type == this) {
				return true;
			}

			if (null != m_parent) {
				return m_parent.isTypeOf(type);
			} else {
				return false;
			}
		}
	}
}
