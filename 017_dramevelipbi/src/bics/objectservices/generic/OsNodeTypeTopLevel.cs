/*
 * Creates a fixed set of nineteen parentless node types, each registered under its own name in the
 * OsNodeType registry when this class is initialized and exposed through a read-only static
 * property. Because the constructor is private, only this class creates instances, and because
 * each getter returns the same stored object, callers can compare the results by reference or find
 * them again through OsNodeType.get.
 */
namespace dramevel.ip.bi.bics.objectservices.generic
{
	public class OsNodeTypeTopLevel : OsNodeType
	{
		internal static OsNodeTypeTopLevel s_sysInfoareaTopLevel;

		internal static OsNodeTypeTopLevel s_systemsTopLevel;

		internal static OsNodeTypeTopLevel s_root;

		internal static OsNodeTypeTopLevel s_system;

		internal static OsNodeTypeTopLevel s_sysMdxQueriesTopLevel;

		internal static OsNodeTypeTopLevel s_sysWorkspacesTopLevel;

		internal static OsNodeTypeTopLevel s_sysRolesTopLevel;

		internal static OsNodeTypeTopLevel s_sysHistoryTopLevel;

		internal static OsNodeTypeTopLevel s_sysFavoritesTopLevel;

		internal static OsNodeTypeTopLevel s_sysVirtualAreaTopLevel;

		internal static OsNodeTypeTopLevel s_portalRolesTopLevel;

		internal static OsNodeTypeTopLevel s_portalPcdTopLevel;

		internal static OsNodeTypeTopLevel s_portalContentTopLevel;

		internal static OsNodeTypeTopLevel s_kmFavoritesTopLevel;

		internal static OsNodeTypeTopLevel s_kmBexPortfolio;

		internal static OsNodeTypeTopLevel s_kmMyBexPortfolio;

		internal static OsNodeTypeTopLevel s_kmAll;

		internal static OsNodeTypeTopLevel s_sysEnvironmentsTopLevel;

		internal static OsNodeTypeTopLevel s_sysSearchTopLevel;

		/// <summary>
		/// Null parents mean isTypeOf is true only for the instance itself, and
		/// getNodeTypesByParent finds no descendants of these types other than types that list them
		/// as parents.
		/// </summary>
		private OsNodeTypeTopLevel(string name)
			: base(name, null)
		{
		}

		/// <summary>
		/// Building the first instance runs the base static constructor first, so the registry
		/// already exists; a name already used by another type makes class initialization fail with
		/// the duplicate-name exception.
		/// </summary>
		static OsNodeTypeTopLevel()
		{
			s_root = new OsNodeTypeTopLevel("Root");
			s_systemsTopLevel = new OsNodeTypeTopLevel("SystemsTopLevel");
			s_system = new OsNodeTypeTopLevel("System");
			s_sysInfoareaTopLevel = new OsNodeTypeTopLevel("SystemInfoareaTopLevel");
			s_sysRolesTopLevel = new OsNodeTypeTopLevel("SystemRolesTopLevel");
			s_sysHistoryTopLevel = new OsNodeTypeTopLevel("SystemHistoryTopLevel");
			s_sysWorkspacesTopLevel = new OsNodeTypeTopLevel("SystemWorkspacesTopLevel");
			s_sysEnvironmentsTopLevel = new OsNodeTypeTopLevel("SystemEnvironmentsTopLevel");
			s_sysFavoritesTopLevel = new OsNodeTypeTopLevel("SystemFavoritesTopLevel");
			s_sysMdxQueriesTopLevel = new OsNodeTypeTopLevel("SystemMdxQueriesTopLevel");
			s_sysSearchTopLevel = new OsNodeTypeTopLevel("SystemSearchTopLevel");
			s_sysVirtualAreaTopLevel = new OsNodeTypeTopLevel("SystemVirtualAreaTopLevel");
			s_portalRolesTopLevel = new OsNodeTypeTopLevel("RolesTopLevel");
			s_portalPcdTopLevel = new OsNodeTypeTopLevel("PCDNativeTopLevel");
			s_portalContentTopLevel = new OsNodeTypeTopLevel("ContentTopLevel");
			s_kmFavoritesTopLevel = new OsNodeTypeTopLevel("FavoritesTopLevel");
			s_kmBexPortfolio = new OsNodeTypeTopLevel("BExPortfolio");
			s_kmMyBexPortfolio = new OsNodeTypeTopLevel("MyBExPortfolio");
			s_kmAll = new OsNodeTypeTopLevel("KMRoot");
		}

		/// <summary>
		/// Returns the instance registered as SystemInfoareaTopLevel, the same object that
		/// OsNodeType.get("SystemInfoareaTopLevel") returns.
		/// </summary>
		public static OsNodeTypeTopLevel SYS_INFOAREA_TOPLEVEL
		{
			get
			{
				return s_sysInfoareaTopLevel;
			}
		}

		public static OsNodeTypeTopLevel SYSTEMS_TOPLEVEL
		{
			get
			{
				return s_systemsTopLevel;
			}
		}

		/// <summary>
		/// Registered as Root, which differs from the KMRoot name used by KM_ALL, so the two are
		/// distinct types.
		/// </summary>
		public static OsNodeTypeTopLevel ROOT
		{
			get
			{
				return s_root;
			}
		}

		public static OsNodeTypeTopLevel SYSTEM
		{
			get
			{
				return s_system;
			}
		}

		public static OsNodeTypeTopLevel SYS_MDX_QUERIES_TOPLEVEL
		{
			get
			{
				return s_sysMdxQueriesTopLevel;
			}
		}

		public static OsNodeTypeTopLevel SYS_WORKSPACES_TOPLEVEL
		{
			get
			{
				return s_sysWorkspacesTopLevel;
			}
		}

		public static OsNodeTypeTopLevel SYS_ROLES_TOPLEVEL
		{
			get
			{
				return s_sysRolesTopLevel;
			}
		}

		public static OsNodeTypeTopLevel SYS_HISTORY_TOPLEVEL
		{
			get
			{
				return s_sysHistoryTopLevel;
			}
		}

		public static OsNodeTypeTopLevel SYS_FAVORITES_TOPLEVEL
		{
			get
			{
				return s_sysFavoritesTopLevel;
			}
		}

		public static OsNodeTypeTopLevel SYS_VIRTUAL_AREA_TOPLEVEL
		{
			get
			{
				return s_sysVirtualAreaTopLevel;
			}
		}

		/// <summary>
		/// Registered as RolesTopLevel, which differs from SYS_ROLES_TOPLEVEL's
		/// SystemRolesTopLevel, so the two never compare equal.
		/// </summary>
		public static OsNodeTypeTopLevel PORTAL_ROLES_TOPLEVEL
		{
			get
			{
				return s_portalRolesTopLevel;
			}
		}

		public static OsNodeTypeTopLevel PORTAL_PCD_TOPLEVEL
		{
			get
			{
				return s_portalPcdTopLevel;
			}
		}

		public static OsNodeTypeTopLevel PORTAL_CONTENT_TOPLEVEL
		{
			get
			{
				return s_portalContentTopLevel;
			}
		}

		/// <summary>
		/// Registered as FavoritesTopLevel, distinct from SYS_FAVORITES_TOPLEVEL's
		/// SystemFavoritesTopLevel.
		/// </summary>
		public static OsNodeTypeTopLevel KM_FAVORITES_TOPLEVEL
		{
			get
			{
				return s_kmFavoritesTopLevel;
			}
		}

		public static OsNodeTypeTopLevel KM_BEX_PORTFOLIO
		{
			get
			{
				return s_kmBexPortfolio;
			}
		}

		public static OsNodeTypeTopLevel KM_MY_BEX_PORTFOLIO
		{
			get
			{
				return s_kmMyBexPortfolio;
			}
		}

		/// <summary>
		/// Registered as KMRoot, so OsNodeType.get("KMRoot") returns this object, while
		/// OsNodeType.get("KM_ALL") falls back to Unknown.
		/// </summary>
		public static OsNodeTypeTopLevel KM_ALL
		{
			get
			{
				return s_kmAll;
			}
		}

		/// <summary>
		/// The property and field are declared late, but the instance is created fourth among the
		/// system types in the static constructor; that order has no effect on lookups.
		/// </summary>
		public static OsNodeTypeTopLevel SYS_ENVIRONMENTS_TOPLEVEL
		{
			get
			{
				return s_sysEnvironmentsTopLevel;
			}
		}

		/// <summary>
		/// Registered as SystemSearchTopLevel, a name that lookups through OsNodeType.get must
		/// match exactly.
		/// </summary>
		public static OsNodeTypeTopLevel SYS_SEARCH_TOPLEVEL
		{
			get
			{
				return s_sysSearchTopLevel;
			}
		}
	}
}
