/*
 * Defines a fixed catalogue of named leaf node types. Each is created once in the static
 * constructor, kept in a static field and exposed through a read-only static property that returns
 * that field. Most types have no parent. Query is built with SelectionObject as its parent,
 * QueryView with View, and QueryView3x with QueryView, so each parent must be created before its
 * child. Both constructors are private, so outside code can only get further instances through
 * createLeafType. leafIntersection compares two arrays of these types by name.
 */
using System;
using java.lang;
using java.util;
using dramevel.ip.bi;
using dramevel.ip.bi.bics;


namespace dramevel.ip.bi.bics.objectservices.generic
{
	/// <summary>
	/// An instance of this class represents a type that cannot itself be
	/// inherited as specialization.  As such, it serves as a concrete concept
	/// type (i.e. type of Concept nodes) or as an atom type if attached to some
	/// parent type.  This class guarantees that there is a unique OsNodeTypeLeaf.Name
	/// That is, it implements the singleton pattern for instances of this class.
	/// </summary>
	public class OsNodeTypeLeaf : OsNodeType
	{
		#region InnerClasses
		// end of inner classes
		#endregion
		
		#region Constants
		internal static OsNodeTypeLeaf bocModel;
		/// <summary>
		/// These fields, and the second group declared further down, are assigned only in the
		/// static constructor. Because C# runs a static constructor before the first access to any
		/// static member, the public properties never return an unassigned field.
		/// </summary>
		internal static OsNodeTypeLeaf folder;
		internal static OsNodeTypeLeaf hanaAttributeView;
		internal static OsNodeTypeLeaf hanaCube;
		internal static OsNodeTypeLeaf hanaDimensionView;
		internal static OsNodeTypeLeaf infoProvider;
		internal static OsNodeTypeLeaf file;
		internal static OsNodeTypeLeaf queryView;
		internal static OsNodeTypeLeaf query;
		internal static OsNodeTypeLeaf aggr;
		internal static OsNodeTypeLeaf area;
		internal static OsNodeTypeLeaf planningFunction;
		internal static OsNodeTypeLeaf planningSequence;
		internal static OsNodeTypeLeaf selectionObject;
		internal static OsNodeTypeLeaf template;
		internal static OsNodeTypeLeaf webItem;
		internal static OsNodeTypeLeaf adso;
		internal static OsNodeTypeLeaf hcpr;
		internal static OsNodeTypeLeaf portalPcdFolder;
		internal static OsNodeTypeLeaf portalPcdLeaf;
		internal static OsNodeTypeLeaf portalIView;
		internal static OsNodeTypeLeaf portalRolesNode;
		internal static OsNodeTypeLeaf portalLinkBookmark;
		internal static OsNodeTypeLeaf view;
		internal static OsNodeTypeLeaf queryView3x;
		internal static OsNodeTypeLeaf externalCube;
		internal static OsNodeTypeLeaf schema;
		internal static OsNodeTypeLeaf relationalCatalog;
		internal static OsNodeTypeLeaf relationalSchema;
		internal static OsNodeTypeLeaf relationalTable;
		internal static OsNodeTypeLeaf report;
		internal static OsNodeTypeLeaf workbook;
		internal static OsNodeTypeLeaf kmNode;
		internal static OsNodeTypeLeaf kmBookmark;
		internal static OsNodeTypeLeaf infoCube;
		internal static OsNodeTypeLeaf infoObject;
		internal static OsNodeTypeLeaf infoSet;
		internal static OsNodeTypeLeaf multiProvider;
		internal static OsNodeTypeLeaf odso;
		internal static OsNodeTypeLeaf environment;
		internal static OsNodeTypeLeaf model;
		/// <summary>
		/// Each property below just returns its backing field. Every access therefore yields the
		/// same object, so reference comparison between results of one property holds.
		/// </summary>
		public static OsNodeTypeLeaf BOC_MODEL
		{
			get
			{
				return OsNodeTypeLeaf.bocModel;
			}
		}
		
		public static OsNodeTypeLeaf FOLDER
		{
			get
			{
				return OsNodeTypeLeaf.folder;
			}
		}
		
		public static OsNodeTypeLeaf HANA_ATTRIBUTE_VIEW
		{
			get
			{
				return OsNodeTypeLeaf.hanaAttributeView;
			}
		}
		
		public static OsNodeTypeLeaf HANA_CUBE
		{
			get
			{
				return OsNodeTypeLeaf.hanaCube;
			}
		}
		
		public static OsNodeTypeLeaf HANA_DIMENSION_VIEW
		{
			get
			{
				return OsNodeTypeLeaf.hanaDimensionView;
			}
		}
		
		public static OsNodeTypeLeaf INFOPROVIDER
		{
			get
			{
				return OsNodeTypeLeaf.infoProvider;
			}
		}
		
		public static OsNodeTypeLeaf FILE
		{
			get
			{
				return OsNodeTypeLeaf.file;
			}
		}
		
		/// <summary>
		/// Returns the type created with VIEW as its parent. It is also the parent of
		/// QUERY_VIEW_3X.
		/// </summary>
		public static OsNodeTypeLeaf QUERY_VIEW
		{
			get
			{
				return OsNodeTypeLeaf.queryView;
			}
		}
		
		/// <summary>
		/// Forwards to the private two-argument constructor, so it builds a new object on every
		/// call and never reads or changes the static fields. With no parents given, params
		/// supplies an empty array rather than null. It still takes the two-argument constructor,
		/// unlike the parentless types in the static constructor.
		/// </summary>
		public static OsNodeTypeLeaf createLeafType(string name, params OsNodeTypeLeaf[] parentTypes)
		{
			return new OsNodeTypeLeaf(name, parentTypes);
		}
		
		/// <summary>
		/// Returns the type that the static constructor builds with SELECTION_OBJECT as its only
		/// parent.
		/// </summary>
		public static OsNodeTypeLeaf QUERY
		{
			get
			{
				return OsNodeTypeLeaf.query;
			}
		}
		
		public static OsNodeTypeLeaf AGGR
		{
			get
			{
				return OsNodeTypeLeaf.aggr;
			}
		}
		
		public static OsNodeTypeLeaf AREA
		{
			get
			{
				return OsNodeTypeLeaf.area;
			}
		}
		
		public static OsNodeTypeLeaf PLANNING_FUNCTION
		{
			get
			{
				return OsNodeTypeLeaf.planningFunction;
			}
		}
		
		public static OsNodeTypeLeaf PLANNING_SEQUENCE
		{
			get
			{
				return OsNodeTypeLeaf.planningSequence;
			}
		}
		
		public static OsNodeTypeLeaf SELECTION_OBJECT
		{
			get
			{
				return OsNodeTypeLeaf.selectionObject;
			}
		}
		
		public static OsNodeTypeLeaf TEMPLATE
		{
			get
			{
				return OsNodeTypeLeaf.template;
			}
		}
		
		public static OsNodeTypeLeaf WEB_ITEM
		{
			get
			{
				return OsNodeTypeLeaf.webItem;
			}
		}
		
		/// <summary>
		/// Returns the type named "Advanced DatastoreObject". That name contains a space, unlike
		/// most names here.
		/// </summary>
		public static OsNodeTypeLeaf ADSO
		{
			get
			{
				return OsNodeTypeLeaf.adso;
			}
		}
		
		public static OsNodeTypeLeaf HCPR
		{
			get
			{
				return OsNodeTypeLeaf.hcpr;
			}
		}
		
		/// <summary>
		/// Matches by name, not by reference, so an instance made by createLeafType matches a
		/// static type if their names are equal. Example: first = [Query, View] and second = [View,
		/// Folder, View] give [View, View]. Order and duplicates come from second, and the returned
		/// objects are second's elements. A null array or an array of only nulls yields an empty
		/// array, never null.
		/// </summary>
		public static OsNodeTypeLeaf[] leafIntersection(OsNodeTypeLeaf[] first, OsNodeTypeLeaf[] second)
		{
			// Keyed by name. A repeated name in first just overwrites its entry; only the set of
			// keys matters later.
			HashMap map = new HashMap();
			OsNodeTypeLeaf[] mNodeTypeLeaf;
			int mInt;
			int mInt1;
			OsNodeTypeLeaf node;
			// A null first array leaves the map empty, so nothing from second can match.
			if (first != null)
			{
				for (mInt = (mNodeTypeLeaf = first).Length, mInt1 = 0; mInt1 < mInt; mInt1++)
				{
					node = mNodeTypeLeaf[mInt1];
					// Null elements are skipped, so they neither add a key nor cause a call on
					// null.
					if (node != null)
					{
						map.put(node.getName(), node);
					}
				}
			}
			// A linked list keeps matches in the order they occur in second.
			LinkedList intersection = new LinkedList();
			if (second != null)
			{
				OsNodeTypeLeaf[] nodes;
				int size;
				for (size = (nodes = second).Length, mInt = 0; mInt < size; mInt++)
				{
					OsNodeTypeLeaf node1 = nodes[mInt];
					// The null check must come first; without it, getName would be called on a
					// null element.
					if (node1 != null && map.containsKey(node1.getName()))
					{
						intersection.add(node1);
					}
				}
			}
			// Passing a zero-length array makes toArray allocate a correctly sized OsNodeTypeLeaf
			// array. An empty intersection therefore comes back as a zero-length array.
			return (OsNodeTypeLeaf[])intersection.toArray(new OsNodeTypeLeaf[0]);
		}
		
		/// <summary>
		/// Returns the type named "PortalPCDFolder". It is a separate object from FOLDER and
		/// GENERIC_FOLDER.
		/// </summary>
		public static OsNodeTypeLeaf PORTAL_PCD_FOLDER
		{
			get
			{
				return OsNodeTypeLeaf.portalPcdFolder;
			}
		}
		
		public static OsNodeTypeLeaf PORTAL_PCD_LEAF
		{
			get
			{
				return OsNodeTypeLeaf.portalPcdLeaf;
			}
		}
		
		public static OsNodeTypeLeaf PORTAL_IVIEW
		{
			get
			{
				return OsNodeTypeLeaf.portalIView;
			}
		}
		
		public static OsNodeTypeLeaf PORTAL_ROLES_NODE
		{
			get
			{
				return OsNodeTypeLeaf.portalRolesNode;
			}
		}
		
		public static OsNodeTypeLeaf PORTAL_LINK_BOOKMARK
		{
			get
			{
				return OsNodeTypeLeaf.portalLinkBookmark;
			}
		}
		
		public static OsNodeTypeLeaf VIEW
		{
			get
			{
				return OsNodeTypeLeaf.view;
			}
		}
		
		/// <summary>
		/// Returns the type whose parent is QUERY_VIEW, whose own parent is VIEW, giving a chain of
		/// two levels.
		/// </summary>
		public static OsNodeTypeLeaf QUERY_VIEW_3X
		{
			get
			{
				return OsNodeTypeLeaf.queryView3x;
			}
		}
		
		public static OsNodeTypeLeaf EXTERNAL_CUBE
		{
			get
			{
				return OsNodeTypeLeaf.externalCube;
			}
		}
		
		public static OsNodeTypeLeaf SCHEMA
		{
			get
			{
				return OsNodeTypeLeaf.schema;
			}
		}
		
		public static OsNodeTypeLeaf RELATIONAL_CATALOG
		{
			get
			{
				return OsNodeTypeLeaf.relationalCatalog;
			}
		}
		
		public static OsNodeTypeLeaf RELATIONAL_SCHEMA
		{
			get
			{
				return OsNodeTypeLeaf.relationalSchema;
			}
		}
		
		public static OsNodeTypeLeaf RELATIONAL_TABLE
		{
			get
			{
				return OsNodeTypeLeaf.relationalTable;
			}
		}
		
		public static OsNodeTypeLeaf REPORT
		{
			get
			{
				return OsNodeTypeLeaf.report;
			}
		}
		
		public static OsNodeTypeLeaf WORKBOOK
		{
			get
			{
				return OsNodeTypeLeaf.workbook;
			}
		}
		
		public static OsNodeTypeLeaf KM_NODE
		{
			get
			{
				return OsNodeTypeLeaf.kmNode;
			}
		}
		
		public static OsNodeTypeLeaf KM_BOOKMARK
		{
			get
			{
				return OsNodeTypeLeaf.kmBookmark;
			}
		}
		
		public static OsNodeTypeLeaf INFOCUBE
		{
			get
			{
				return OsNodeTypeLeaf.infoCube;
			}
		}
		
		public static OsNodeTypeLeaf INFOOBJECT
		{
			get
			{
				return OsNodeTypeLeaf.infoObject;
			}
		}
		
		public static OsNodeTypeLeaf INFOSET
		{
			get
			{
				return OsNodeTypeLeaf.infoSet;
			}
		}
		
		public static OsNodeTypeLeaf MULTIPROVIDER
		{
			get
			{
				return OsNodeTypeLeaf.multiProvider;
			}
		}
		
		/// <summary>
		/// Returns the type named "DatastoreObject". It is a separate object from ADSO.
		/// </summary>
		public static OsNodeTypeLeaf ODSO
		{
			get
			{
				return OsNodeTypeLeaf.odso;
			}
		}
		
		public static OsNodeTypeLeaf ENVIRONMENT
		{
			get
			{
				return OsNodeTypeLeaf.environment;
			}
		}
		
		public static OsNodeTypeLeaf MODEL
		{
			get
			{
				return OsNodeTypeLeaf.model;
			}
		}
		
		/// <summary>
		/// Second group of backing fields. Like the first group, they are filled only by the static
		/// constructor.
		/// </summary>
		internal static OsNodeTypeLeaf genericFolder;
		internal static OsNodeTypeLeaf portalRolesGenNode;
		internal static OsNodeTypeLeaf planningTemplate;
		internal static OsNodeTypeLeaf pioneerWorkbook;
		internal static OsNodeTypeLeaf pioneerWorkbook1X;
		internal static OsNodeTypeLeaf pioneerWorkbook2X;
		internal static OsNodeTypeLeaf bpcWorkbook;
		internal static OsNodeTypeLeaf pioneerPresentation;
		internal static OsNodeTypeLeaf pioneerPresentation1X;
		internal static OsNodeTypeLeaf pioneerPresentation2X;
		internal static OsNodeTypeLeaf zenApplication;
		internal static OsNodeTypeLeaf designStudioExtension;
		internal static OsNodeTypeLeaf characteristic;
		internal static OsNodeTypeLeaf keyFigure;
		internal static OsNodeTypeLeaf ddas;
		internal static OsNodeTypeLeaf ht;
		internal static OsNodeTypeLeaf r3InfoSet;
		internal static OsNodeTypeLeaf virtualProvider;
		internal static OsNodeTypeLeaf basicCube;
		/// <summary>
		/// Returns the type named "GenericFolderNode". It is a separate object from FOLDER, which
		/// is named "Folder".
		/// </summary>
		public static OsNodeTypeLeaf GENERIC_FOLDER
		{
			get
			{
				return OsNodeTypeLeaf.genericFolder;
			}
		}
		
		public static OsNodeTypeLeaf PORTAL_ROLES_GEN_NODE
		{
			get
			{
				return OsNodeTypeLeaf.portalRolesGenNode;
			}
		}
		
		public static OsNodeTypeLeaf PLANNING_TEMPLATE
		{
			get
			{
				return OsNodeTypeLeaf.planningTemplate;
			}
		}
		
		public static OsNodeTypeLeaf PIONEER_WORKBOOK
		{
			get
			{
				return OsNodeTypeLeaf.pioneerWorkbook;
			}
		}
		
		public static OsNodeTypeLeaf PIONEER_WORKBOOK_1_X
		{
			get
			{
				return OsNodeTypeLeaf.pioneerWorkbook1X;
			}
		}
		
		public static OsNodeTypeLeaf PIONEER_WORKBOOK_2_X
		{
			get
			{
				return OsNodeTypeLeaf.pioneerWorkbook2X;
			}
		}
		
		public static OsNodeTypeLeaf BPC_WORKBOOK
		{
			get
			{
				return OsNodeTypeLeaf.bpcWorkbook;
			}
		}
		
		public static OsNodeTypeLeaf PIONEER_PRESENTATION
		{
			get
			{
				return OsNodeTypeLeaf.pioneerPresentation;
			}
		}
		
		public static OsNodeTypeLeaf PIONEER_PRESENTATION_1_X
		{
			get
			{
				return OsNodeTypeLeaf.pioneerPresentation1X;
			}
		}
		
		public static OsNodeTypeLeaf PIONEER_PRESENTATION_2_X
		{
			get
			{
				return OsNodeTypeLeaf.pioneerPresentation2X;
			}
		}
		
		public static OsNodeTypeLeaf ZEN_APPLICATION
		{
			get
			{
				return OsNodeTypeLeaf.zenApplication;
			}
		}
		
		public static OsNodeTypeLeaf DESIGN_STUDIO_EXTENSION
		{
			get
			{
				return OsNodeTypeLeaf.designStudioExtension;
			}
		}
		
		public static OsNodeTypeLeaf CHARACTERISTIC
		{
			get
			{
				return OsNodeTypeLeaf.characteristic;
			}
		}
		
		public static OsNodeTypeLeaf KEYFIGURE
		{
			get
			{
				return OsNodeTypeLeaf.keyFigure;
			}
		}
		
		public static OsNodeTypeLeaf DDAS
		{
			get
			{
				return OsNodeTypeLeaf.ddas;
			}
		}
		
		/// <summary>
		/// Returns the type that the static constructor creates with the name "WebTemplate3x".
		/// </summary>
		public static OsNodeTypeLeaf HT
		{
			get
			{
				return OsNodeTypeLeaf.ht;
			}
		}
		
		public static OsNodeTypeLeaf R3INFOSET
		{
			get
			{
				return OsNodeTypeLeaf.r3InfoSet;
			}
		}
		
		public static OsNodeTypeLeaf VIRTUALPROVIDER
		{
			get
			{
				return OsNodeTypeLeaf.virtualProvider;
			}
		}
		
		public static OsNodeTypeLeaf BASICCUBE
		{
			get
			{
				return OsNodeTypeLeaf.basicCube;
			}
		}
		
		/// <summary>
		/// Order matters only where a parent is passed. Each parent array reads a property, and
		/// that property must already hold its object. Parentless types may be created in any
		/// order.
		/// </summary>
		static OsNodeTypeLeaf()
		{
			// Uses the one-argument constructor, so no parent array reaches the base class.
			OsNodeTypeLeaf.genericFolder = new OsNodeTypeLeaf("GenericFolderNode");
			OsNodeTypeLeaf.portalPcdFolder = new OsNodeTypeLeaf("PortalPCDFolder");
			OsNodeTypeLeaf.portalPcdLeaf = new OsNodeTypeLeaf("PortalPCDNode");
			OsNodeTypeLeaf.portalIView = new OsNodeTypeLeaf("PortalIView");
			OsNodeTypeLeaf.portalRolesNode = new OsNodeTypeLeaf("PortalRoleNode");
			OsNodeTypeLeaf.portalRolesGenNode = new OsNodeTypeLeaf("PortalRoleGeneratorNode");
			OsNodeTypeLeaf.portalLinkBookmark = new OsNodeTypeLeaf("BookmarkLink");
			OsNodeTypeLeaf.selectionObject = new OsNodeTypeLeaf("SelectionObject");
			// SELECTION_OBJECT reads selectionObject, which was set one line earlier. If the two
			// lines were swapped, the parent array would hold null.
			OsNodeTypeLeaf.query = new OsNodeTypeLeaf("Query", new OsNodeTypeLeaf[]{ OsNodeTypeLeaf.SELECTION_OBJECT });
			OsNodeTypeLeaf.view = new OsNodeTypeLeaf("View");
			// VIEW must already be assigned here, just as selectionObject must be for Query.
			OsNodeTypeLeaf.queryView = new OsNodeTypeLeaf("QueryView", new OsNodeTypeLeaf[]{ OsNodeTypeLeaf.VIEW });
			// Depends on queryView from the previous line. QueryView3x therefore ends up two
			// levels below View.
			OsNodeTypeLeaf.queryView3x = new OsNodeTypeLeaf("QueryView3x", new OsNodeTypeLeaf[]{ OsNodeTypeLeaf.QUERY_VIEW });
			OsNodeTypeLeaf.area = new OsNodeTypeLeaf("Area");
			OsNodeTypeLeaf.infoProvider = new OsNodeTypeLeaf("InfoProvider");
			OsNodeTypeLeaf.hanaCube = new OsNodeTypeLeaf("HanaCube");
			OsNodeTypeLeaf.hanaDimensionView = new OsNodeTypeLeaf("HanaDimensionView");
			OsNodeTypeLeaf.hanaAttributeView = new OsNodeTypeLeaf("HanaAttributeView");
			OsNodeTypeLeaf.externalCube = new OsNodeTypeLeaf("ExternalCube");
			OsNodeTypeLeaf.schema = new OsNodeTypeLeaf("Schema");
			OsNodeTypeLeaf.bocModel = new OsNodeTypeLeaf("BOCModel");
			OsNodeTypeLeaf.relationalCatalog = new OsNodeTypeLeaf("RelationalCatalog");
			OsNodeTypeLeaf.relationalSchema = new OsNodeTypeLeaf("RelationalSchema");
			OsNodeTypeLeaf.relationalTable = new OsNodeTypeLeaf("RelationalTable");
			OsNodeTypeLeaf.report = new OsNodeTypeLeaf("Report");
			OsNodeTypeLeaf.template = new OsNodeTypeLeaf("Template");
			OsNodeTypeLeaf.webItem = new OsNodeTypeLeaf("WebItem");
			OsNodeTypeLeaf.kmNode = new OsNodeTypeLeaf("KMNode");
			OsNodeTypeLeaf.kmBookmark = new OsNodeTypeLeaf("KMBookmark");
			OsNodeTypeLeaf.planningFunction = new OsNodeTypeLeaf("PlanningFunction");
			OsNodeTypeLeaf.planningSequence = new OsNodeTypeLeaf("PlanningSequence");
			OsNodeTypeLeaf.aggr = new OsNodeTypeLeaf("Aggregate");
			OsNodeTypeLeaf.infoCube = new OsNodeTypeLeaf("Infocube");
			OsNodeTypeLeaf.infoObject = new OsNodeTypeLeaf("InfoObject");
			OsNodeTypeLeaf.infoSet = new OsNodeTypeLeaf("InfoSet");
			OsNodeTypeLeaf.multiProvider = new OsNodeTypeLeaf("Multiprovider");
			OsNodeTypeLeaf.odso = new OsNodeTypeLeaf("DatastoreObject");
			// The name strings are passed to the base constructor exactly as written, spaces
			// included. Name-based matching such as leafIntersection needs the same spelling.
			OsNodeTypeLeaf.adso = new OsNodeTypeLeaf("Advanced DatastoreObject");
			OsNodeTypeLeaf.hcpr = new OsNodeTypeLeaf("Hana composite provider");
			OsNodeTypeLeaf.planningTemplate = new OsNodeTypeLeaf("PlanningTemplate");
			OsNodeTypeLeaf.workbook = new OsNodeTypeLeaf("Workbook");
			OsNodeTypeLeaf.pioneerWorkbook = new OsNodeTypeLeaf("PioneerWorkbook");
			// Names here follow mixed styles, for example "PIONEER_WORKBOOK_1_X" next to
			// "PioneerPresentation_1_X". Any lookup by name must use each string exactly as
			// written.
			OsNodeTypeLeaf.pioneerWorkbook1X = new OsNodeTypeLeaf("PIONEER_WORKBOOK_1_X");
			OsNodeTypeLeaf.pioneerWorkbook2X = new OsNodeTypeLeaf("PIONEER_WORKBOOK_2_X");
			OsNodeTypeLeaf.bpcWorkbook = new OsNodeTypeLeaf("BPCWorkbook");
			OsNodeTypeLeaf.pioneerPresentation = new OsNodeTypeLeaf("PioneerPresentation");
			OsNodeTypeLeaf.pioneerPresentation1X = new OsNodeTypeLeaf("PioneerPresentation_1_X");
			OsNodeTypeLeaf.pioneerPresentation2X = new OsNodeTypeLeaf("PioneerPresentation_2_X");
			OsNodeTypeLeaf.zenApplication = new OsNodeTypeLeaf("ZenApplication");
			OsNodeTypeLeaf.designStudioExtension = new OsNodeTypeLeaf("DesignStudioExtension");
			OsNodeTypeLeaf.characteristic = new OsNodeTypeLeaf("Characteristic");
			OsNodeTypeLeaf.keyFigure = new OsNodeTypeLeaf("Keyfigure");
			OsNodeTypeLeaf.ddas = new OsNodeTypeLeaf("DataAccessService");
			OsNodeTypeLeaf.ht = new OsNodeTypeLeaf("WebTemplate3x");
			OsNodeTypeLeaf.r3InfoSet = new OsNodeTypeLeaf("R3Infoset");
			OsNodeTypeLeaf.virtualProvider = new OsNodeTypeLeaf("VirtualProvider");
			OsNodeTypeLeaf.basicCube = new OsNodeTypeLeaf("BasicCube");
			OsNodeTypeLeaf.folder = new OsNodeTypeLeaf("Folder");
			OsNodeTypeLeaf.file = new OsNodeTypeLeaf("File");
			OsNodeTypeLeaf.environment = new OsNodeTypeLeaf("Environment");
			OsNodeTypeLeaf.model = new OsNodeTypeLeaf("Model");
		}
		#endregion
		
		#region Constructors
		/// <summary>
		/// Private, so only code in this class creates parentless types. Used for every type in the
		/// static constructor except Query, QueryView and QueryView3x.
		/// </summary>
		private OsNodeTypeLeaf(string mString) : base(mString)
		{
			#region Marshal original constructor
			{
			}
			#endregion Marshal original constructor
		}
		
		
		
		/// <summary>
		/// The cast to OsNodeType[] is a reference conversion through array covariance. The base
		/// class receives the same array object, not a copy, and a null array stays null.
		/// </summary>
		private OsNodeTypeLeaf(string mString, params OsNodeTypeLeaf[] mNodeTypeLeaf) : base(mString, (OsNodeType[])mNodeTypeLeaf)
		{
			#region Marshal original constructor
			{
			}
			#endregion Marshal original constructor
		}
		
		// end of constructors
		#endregion
	}
}
