/*
 * Reads the members of one InfoObject and their presentations from the server through BICS_PROV_*
 * RFC functions, and caches them for later lookups. The constructor takes identity, compounding,
 * conversion exit and visualization level from the metadata structure, and getPresentations
 * derives the list of supported presentations once. Each read method fills a selection table, lets
 * prepareForMemberAccess synchronize the server state, sets the read mode and executes the
 * function. Every returned row then goes through addMember, which reuses a cached member or asks
 * the derived class's createMember for a new one, merges its presentations and registers it in
 * membersMap (keyed by sid) and membersNameMap (keyed by name). In dark member creation mode,
 * lookups by a non-empty name return fresh literal members and skip the server.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	using IBIProviderObject = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject;
	using BicsProgrammErrorException = dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException;
	using BicsResourceBwRuntimeException = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException;
	using BWProviderCapability = dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability;
	using ICapabilityService = dramevel.ip.bi.@base.application.environment.ICapabilityService;
	using IPropertiesAccess = dramevel.ip.bi.@base.application.environment.IPropertiesAccess;
	using SystemCapability = dramevel.ip.bi.@base.application.environment.SystemCapability;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using IServiceDescription = dramevel.ip.bi.@base.application.service.IServiceDescription;
	using IServiceManagement = dramevel.ip.bi.@base.application.service.IServiceManagement;
	using IRfcFunction = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction;
	using IRfcProxy = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy;
	using IRfcStructure = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure;
	using IRfcTable = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable;
	using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using IObjectExt = dramevel.ip.bi.@base.application.@base.IObjectExt;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
	using IStatisticEvent = dramevel.ip.bi.@base.application.statistic.IStatisticEvent;
	using IStatisticManagerBase = dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase;
	using CollectionUtils = dramevel.ip.bi.util.CollectionUtils;
	using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
	using BiStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
	using IMemberAccessMode = dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode;
	using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;
	using Selection = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;
	using VisualizationLevel = dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel;
	using CapabilityBase = dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase;
	using IProviderCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic;
	using IProviderInfoObject = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderSelector = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector;
	using IProviderSelectorServiceDescription = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescription;
	using IProviderLiteralMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember;
	using IProviderMemberAccessCacheSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport;
	using IProviderMemberAccessCacheUniqueSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheUniqueSupport;
	using IProviderMemberAccessModeSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport;
	using IProviderMemberAccessSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport;
	using IProviderMemberExitSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberExitSupport;
	using IProviderMembersExit = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit;
	using IProviderPresentationMemberCacheSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberCacheSupport;
	using IProviderPresentationMemberSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport;
	using IProviderPresentationSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport;
	using IProviderQvCharacteristicMemberPlanning = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning;
	using IProviderSelectorDarkMembers = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorDarkMembers;
	using IProviderSorting = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting;
	using IProviderSubListMemberAccessSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSubListMemberAccessSupport;
	using IProviderHierarchy = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy;
	using ProviderMemberAccessSupportCapability = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderMemberAccessSupportCapability;
	using IProviderSelection = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection;
	using IProviderComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;
	using IProviderComponentList = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList;
	using IProviderSelectionCapabilities = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities;
	using IProviderMdBusinessObjectContext = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContext;
	using IProviderMdBusinessObjectContextSupport = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContextSupport;
	using IProviderMdVisualizationLevelSupport = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdVisualizationLevelSupport;
	using IProviderMdHierarchy = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy;
	using IProviderQvStructureMemberCandidate = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureMemberCandidate;
	using RequestedPresentationList = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RequestedPresentationList;
	using IRequestedPresentationListBase = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IRequestedPresentationListBase;
	using Rsbol = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol;
	using RsbolConverter = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter;
	using ObjectList = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.ObjectList;
	using MemberAccessor = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor;
	using MemberPresentationAccessor = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor;
	using ProviderHierarchy = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchy;
	using ProviderFixSelectionHierarchy = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderFixSelectionHierarchy;
	using ProviderNode = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNode;
	using ProviderNodeType = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNodeType;
	using ProviderComponent = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderComponent;
	using ProviderComponentList = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderComponentList;
	using ProviderRange = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderRange;
	using ProviderSelection = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderSelection;
	using ProviderSelectionCapability = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderSelectionCapability;
	using ProviderVariableCharacteristic = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableCharacteristic;
	using EventSource = dramevel.ip.bi.@base.@event.EventSource;
	using IEvent = dramevel.ip.bi.@base.@event.IEvent;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
	using ArrayList = java.util.ArrayList;
	using Collection = java.util.Collection;
	using Collections = java.util.Collections;
	using HashMap = java.util.HashMap;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Map = java.util.Map;
	using Util = ikvm.runtime.Util;
	using StringBuffer = java.lang.StringBuffer;
	using StringBuilder = java.lang.StringBuilder;

	/// <summary>
	/// This class represents a generic object supporting BICS interface IProviderInfoObject.
	/// 
	/// <para>The properties / Features of this class depend on the underlying InfoObject and can be
	/// retrieved from the metadata MetaData.
	/// </para>
	/// </summary>
	/// <seealso cref= IProviderInfoObject </seealso>
	public abstract class ProviderInfoObject : EventSource, IProviderInfoObjectInternal, IBIProviderObject, IEventListener, IProviderPresentationSupport, IProviderMemberAccessSupport, IProviderMdBusinessObjectContextSupport, IProviderMdVisualizationLevelSupport, IProviderMemberExitSupport, IProviderSubListMemberAccessSupport, IProviderMemberAccessCacheSupport, IProviderMemberAccessCacheUniqueSupport, IProviderSelectorDarkMembers
	{
		/// <summary>
		/// Holds each registered member as both key and value. getMember(int) passes the shared
		/// mapRetriever as the key after setting its sid on it. Only members that implement
		/// IBIProviderObject are stored here, and nodes are stored as well.
		/// </summary>
		protected internal HashMap membersMap = new HashMap();
		/// <summary>
		/// Maps a member name to the member, for non-node members only; nodes go to their node
		/// type's cache instead. addMember(IProviderInfoObjectMember) uses the value that put
		/// replaces to detect duplicate members. getCachedMember scans the values of this map when
		/// it searches by a presentation other than KEY.
		/// </summary>
		protected internal HashMap membersNameMap = new HashMap();
		/// <summary>
		/// Taken from metadata ALTERNATIVE_NAME in the constructor. hasAlternativeName treats null
		/// and an empty string alike, as no alternative name.
		/// </summary>
		private string alternativeName = null;
		/// <summary>
		/// The constructor fills this with two member-access capabilities. getSupportedCapabilities
		/// hands out this same list, so callers see and share the live instance.
		/// </summary>
		protected internal List capabilities = new ArrayList();
		/// <summary>
		/// Set by getPresentations when at least two of short, medium and long text exist. For
		/// example, short plus long text gives [SHORT_TEXT, LONG_TEXT, TEXT], size 3 &gt; 2, so the
		/// flag becomes true.
		/// </summary>
		private bool hasMoreThanOneText = false;

		/// <summary>
		/// A single key object that is reused for every lookup by sid. Each getMember(int) call
		/// overwrites its sid before using it as the membersMap key.
		/// </summary>
		private ProviderInfoObjectMemberMapRetriever memberMapRetriever = new ProviderInfoObjectMemberMapRetriever();

		/// <summary>
		/// When true, the lookups by name return a new literal member with KEY set to the name,
		/// instead of reading the server. The constructor copies the mode from a
		/// ProviderSelectionObject service, and setDarkMemberCreation changes it afterwards.
		/// </summary>
		private bool darkMemberCreationMode = false;
		/// <summary>
		/// In dark mode, the last list built by getMembersSubList. It is handed back when the same
		/// range is requested again.
		/// </summary>
		private List result1 = null;
		/// <summary>
		/// darkHighValue, darkLowValue and darkInfoObject record the bounds and the InfoObject name
		/// of the range whose result sits in result1.
		/// </summary>
		private IProviderInfoObjectMember darkHighValue = null;
		private IProviderInfoObjectMember darkLowValue = null;
		private string darkInfoObject = null;

		/// <summary>
		/// Read in the constructor from the text-display application property. isEmptyTextDisplay
		/// exposes it.
		/// </summary>
		private bool emptyTextDisplay = false;
		/// <summary>
		/// Cleared only when the metadata has a NO_MASTER_DATA field that is true.
		/// </summary>
		protected internal bool hasMasterData = true;
		/// <summary>
		/// Read in the constructor from the non-unique-selection property, with 0 when the property
		/// is unset. getNonUniqueSelectionMode exposes it.
		/// </summary>
		private int non_unique_selection_handling = 0;

		/// <summary>
		/// The source for the id, name, text, compounding, presentations and other metadata
		/// getters. Its RFC proxy creates every function that this class executes, through
		/// getRfcProxy.
		/// </summary>
		protected internal IRfcStructure metaData;
		/// <summary>
		/// Holds the MEMBER_ACCESS_PRESENTATION list and the MEMBER_ACCESS_SORTING structure. Its
		/// RFC proxy is handed to new selection components.
		/// </summary>
		protected internal IRfcStructure state;

		/// <summary>
		/// The owning service. The code checks whether it is a ProviderSelectionObject to get the
		/// dark mode, the ABAP version and the server-state synchronization.
		/// </summary>
		protected internal ISystemService service;
		/// <summary>
		/// Assigned only when the constructor receives a service. The member-filling loops use it
		/// to bracket their work in a profiling event.
		/// </summary>
		protected internal IStatisticManagerBase m_statisticManager = null;
		/// <summary>
		/// Gates behaviour by server version: getMembersExits reads the server only from 8 on, and
		/// simplifyPresentation maps the shortest text to TEXT only from 9 on.
		/// </summary>
		protected internal int abapVersion;

		/// <summary>
		/// Taken from HAS_COMPOUNDMENT. When true, getPresentations adds the three not-compound key
		/// presentations, and simplifyPresentation handles key presentations differently.
		/// </summary>
		private readonly bool compound;
		/// <summary>
		/// The constructor assigns it from HAS_CONV_EXIT, or sets it to true when that field is
		/// missing, so the initializer value false never survives construction.
		/// </summary>
		private readonly bool conv_exit = false;

		/// <summary>
		/// Mapped from DEFAULT_VISUALIZATION_LEVEL in the constructor: "3" gives DETAILED, "1"
		/// gives SIMPLIFIED, and anything else or a missing field gives NORMAL.
		/// </summary>
		private VisualizationLevel defaultVisualizationLevel;

		/// <summary>
		/// The id, name and text are read from metadata fields ID, NAME and TEXT once and stay
		/// fixed. The name is also the value that several BAPI calls send as I_CHARACTERISTIC_NAME.
		/// </summary>
		private readonly int id;
		private readonly string name;
		private readonly string text;
		/// <summary>
		/// Created on first use by getMemberAccessPresentations, which registers this object as a
		/// LIST_CHANGED listener on it.
		/// </summary>
		protected internal IRequestedPresentationListBase memberAccessPresentations;
		/// <summary>
		/// Stays null until getPresentations builds it. hasMoreThanOneTextPresentation and
		/// getMemberAccessPresentations test for null so that the list is built before use.
		/// </summary>
		protected internal IModifiableListBase supportedPresentations;
		/// <summary>
		/// Created on first use by getMemberAccessSorting, with this object listening for
		/// STATE_CHANGED.
		/// </summary>
		protected internal ProviderSorting memberAccessSorting;
		/// <summary>
		/// Created on first use by getMemberAccessSelectionCapabilities.
		/// </summary>
		protected internal IProviderSelectionCapabilities memberAccessSelectionCapabilities;

		/// <summary>
		/// Field accessor of the last member table read from the server.
		/// </summary>
		public MemberAccessor memberAccessor = null;
		/// <summary>
		/// Like memberAccessor, this is built from the first table read and only when it is still
		/// null. Later reads reuse it for their own tables, so it must fit the column layout of
		/// every member presentation table.
		/// </summary>
		private MemberPresentationAccessor memberPresentationAccessor = null;

		/// <summary>
		/// The first of SHORT_TEXT, MIDDLE_TEXT and LONG_TEXT that the metadata supports, or null
		/// if there is none. simplifyPresentation compares against it by reference.
		/// </summary>
		private Presentation shortestText;

		/// <summary>
		/// Created lazily. Maps each requested metadata hierarchy, including a null one, to the
		/// hierarchy that getFixSelectionHierarchy resolved for it, fallbacks included, so each key
		/// is resolved only once.
		/// </summary>
		private Map fixSelectionHierarchies;

		/// <summary>
		/// A master-data selector service that getFixSelectionHierarchy creates once and then
		/// reuses for every hierarchy lookup.
		/// </summary>
		private IProviderSelector masterDataSelector;

		/// <summary>
		/// Null until getMembersExits has read the exit members from the server. After that it is
		/// never read again, even when the list is empty.
		/// </summary>
		private IModifiableListBase membersExits;


		/// <summary>
		/// Parametrizes the function reading the member presentations.
		/// </summary>
		/// <param name="irf"> function to parametrize </param>
		protected internal abstract void configureGetMemberPresentations(IRfcFunction irf);

		/// <summary>
		/// Factory method by derived class; returns the new member.
		/// </summary>
		protected internal abstract IProviderInfoObjectMember createMember(ProviderHierarchy ph, int i1, int i2, int i3, int i4);

		/// <summary>
		/// prepareForMemberAccess calls this before every member read. A true result forces the
		/// ProviderSelectionObject service to synchronize its server state, whatever the selection
		/// state says.
		/// </summary>
		public abstract bool synchronizeServerStateForMembersAccess();

		public virtual int getId()
		{
			return id;
		}

		/// <summary>
		/// <para>Using the BICS_PROV_GET_MEMBERS BAPI, this method looks for a member
		/// with the given name.
		/// </para>
		/// </summary>
		/// <param name="name"> member's name
		/// </param>
		/// <returns> member or null
		///  </returns>
		public virtual IProviderInfoObjectMember getMember(string name)
		{
			// A null name returns null at once, without touching the cache or the server.
			if (object.ReferenceEquals(name, null))
			{
				return null;
			}

			IProviderInfoObjectMember m;
			// A cache hit by name returns the member without any server call, even in dark mode.
			m = (IProviderInfoObjectMember) membersNameMap.get(name);
			if (!object.ReferenceEquals(m, null))
			{
				return m;
			}

			// In dark mode, any non-empty name that is not cached becomes a new literal member
			// carrying the name as KEY. This path does not put it into membersNameMap. An empty
			// name falls through to the server read.
			if (darkMemberCreationMode && java.lang.String.instancehelper_length(name) > 0)
			{
				IProviderLiteralMember darkMember;
				darkMember = createPresentationLiteralMember();
				darkMember.setValue(Presentation.KEY, name);


				return darkMember;
			}

			// read master data from BAPI
			IRfcFunction f = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_MEMBERS");

			IRfcStructure ts = f.getTablesParameters();
			IRfcTable sels = f.getImportTableParameter("I_T_SELECTION");
			// Allocates exactly one row and positions on it before the fields are set. The nextRow
			// afterwards leaves the cursor past the filled row.
			sels.appendRows(1);
			sels.firstRow();
			((IRfcStructure) sels).set("OPERATOR", "EQ");
			((IRfcStructure) sels).set("SIGN", "I");
			((IRfcStructure) sels).set("PRESENTATION", "0");
			((IRfcStructure) sels).set("LOW", name);
			sels.nextRow();

			// Must run before execute, so that a server state the selection depends on is
			// synchronized first.
			prepareForMemberAccess(sels);

			IRfcStructure regulars = f.getImportingParameters();
			// With memberAccess true, only an enabled new-line access mode of a planning
			// characteristic is applied. The regular member access mode is not.
			adjustReadModeForMemberAccess(regulars, true);
			configureGetMemberPresentations(f);
			// I_MAX_ROWS 0 is the same value that getMembersSubList sends when all rows are
			// wanted.
			regulars.set("I_MAX_ROWS", 0);
			f.execute();

			// The result tables are fetched after execute. Presentation rows belong to member rows
			// through the index range that memberAccessor reads from each member row.
			IRfcTable members = ts.getTable("E_T_MEMBERS");
			IRfcTable memberPresentations = f.getExportTableParameter("E_T_MEMBER_PRESENTATION");
			members.firstRow();

			// The accessors are created from the first tables that come back and then reused for
			// all later reads.
			if (object.ReferenceEquals(memberAccessor, null))
			{
				memberAccessor = new MemberAccessor(members);
			}
			if (object.ReferenceEquals(memberPresentationAccessor, null))
			{
				memberPresentationAccessor = new MemberPresentationAccessor(memberPresentations);
			}
			// Every returned row is added to the caches, not only the matching one. The result is
			// the last row whose name equals the requested name, or null. m is null here, because
			// the cache lookup above missed.
			for (int i = 0, n = ((List) members).size();i < n;i++)
			{
				IProviderInfoObjectMember newMember = addMember(null, memberAccessor, memberPresentationAccessor, (IRfcStructure) members, memberPresentations, PresentationType.MEMBER_ACCESS);
				if (name.Equals(newMember.getName()))
				{
					m = newMember;
				}

				// addMember reads the current row through the table cast to a structure, so the
				// cursor must advance after each call.
				members.nextRow();
			}

			return m;
		}

		/// <summary>
		/// Creates or updates the member of the current row of the member table.
		/// </summary>
		public virtual IProviderInfoObjectMember addMember(ProviderHierarchy hierarchy, MemberAccessor memberAccessor, MemberPresentationAccessor memberPresentationAccessor, IRfcStructure member, IRfcTable memberPresentation, PresentationType presentationType)
		{
			// Shortcut that merges presentations and passes no external member list.
			return this.addMember(hierarchy, memberAccessor, memberPresentationAccessor, member, memberPresentation, false, presentationType, null);
		}

		/// <summary>
		/// Returns a list of all members of this InfoObject. 
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject </seealso>
		public virtual List getMembers()
		{
			// Calls getMembers(null, 0). That leads to getMembers(null, null, 0), where 0 becomes
			// -1, and then to getMembersSubList(null, null, 0, -1), which reads all members from
			// the server.
			return this.getMembers(null, 0);
		}

		public virtual void setDarkMemberCreation(bool enable)
		{
			// Only affects lookups made afterwards. Members that are already cached stay as they
			// are.
			this.darkMemberCreationMode = enable;
		}

		public ISessionAnchor getApplication()
		{
			// Delegates to the service, so it returns the same anchor as getSessionAnchor.
			return this.service.getSessionAnchor();
		}

		/// <summary>
		/// Returns all available presentation providers available for this dimension.
		/// 
		/// </summary>
		/// <returns> a list of <seealso cref="Presentation"/>s
		/// </returns>
		/// <seealso cref= Presentation </seealso>
		/// <seealso cref= IProviderInfoObject </seealso>
		public virtual List getPresentations()
		{
			// Built once. Specific texts come first, then TEXT, KEY and DISPLAY_KEY, then the
			// compound keys. The capacity 9 matches the most entries possible: three texts, TEXT,
			// two keys and three compound keys.
			if (this.supportedPresentations == null)
			{
				this.supportedPresentations = ModifiableList.createModifiableList(getApplication(), 9);

				// shortestText becomes the first text found in the order short, medium, long. For
				// example, with only medium and long text present it is MIDDLE_TEXT.
				if (this.metaData.getBoolean("HAS_SHORT_TEXT"))
				{
					((IModifiableList) this.supportedPresentations).add(Presentation.SHORT_TEXT);
					this.shortestText = Presentation.SHORT_TEXT;
				}
				if (this.metaData.getBoolean("HAS_MEDIUM_TEXT"))
				{
					((IModifiableList) this.supportedPresentations).add(Presentation.MIDDLE_TEXT);
					if (object.ReferenceEquals(this.shortestText, null))
					{
						this.shortestText = Presentation.MIDDLE_TEXT;
					}
				}
				if (this.metaData.getBoolean("HAS_LONG_TEXT"))
				{
					((IModifiableList) this.supportedPresentations).add(Presentation.LONG_TEXT);
					if (object.ReferenceEquals(this.shortestText, null))
					{
						this.shortestText = Presentation.LONG_TEXT;
					}
				}
				// TEXT is added only if some specific text exists. Because TEXT is counted too, a
				// size above 2 means two or more specific texts: a single short text gives size 2
				// and leaves hasMoreThanOneText false.
				if (((List) this.supportedPresentations).size() > 0)
				{
					((IModifiableList) this.supportedPresentations).add(Presentation.TEXT);
					if (((List) this.supportedPresentations).size() > 2)
					{
						this.hasMoreThanOneText = true;
					}
				}

				((IModifiableList) this.supportedPresentations).add(Presentation.KEY);
				((IModifiableList) this.supportedPresentations).add(Presentation.DISPLAY_KEY);
				if (this.isCompound())
				{
					((IModifiableList) this.supportedPresentations).add(Presentation.KEY_NOT_COMPOUND);
					((IModifiableList) this.supportedPresentations).add(Presentation.DISPLAY_KEY_NOT_COMPOUND);
					((IModifiableList) this.supportedPresentations).add(Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
				}
			}
			// Callers get an unmodifiable view, while the internal modifiable list stays the cache
			// that other methods read.
			return ((IUnmodifiableList) this.supportedPresentations).unmodifiableList();
		}

		/// <summary>
		/// Returns the name of the base CHARACTERISTIC if this characteristic is realized via a
		/// navigational attribute, otherwise it returns the name of this CHARACTERISTIC by itself. </summary>
		/// <returns> base characteristic name
		/// </returns>
		public virtual string getBaseInfoObjectName()
		{
			// A null or empty BASE_CHARACTERISTIC means the InfoObject is not realized through a
			// navigational attribute, so its own name is returned.
			string baseCharacteristic = this.metaData.getString("BASE_CHARACTERISTIC");
			if (object.ReferenceEquals(baseCharacteristic, null) || java.lang.String.instancehelper_length(baseCharacteristic) == 0)
			{
				return this.getName();
			}
			return baseCharacteristic;
		}

		/// <summary>
		/// Retrieves the presentation provider as given by "presentations" for the given members. If
		/// the members do not have the texts and keys as given in presentations, the new values are
		/// requested from the server, while the present values are retained. This method is useful for
		/// loading texts for already loaded members.
		/// </summary>
		/// <param name="presentations"> the set of member presentations </param>
		/// <param name="members"> the target members for this requests </param>
		/// <param name="focusInfoObject"> focus info object </param>
		/// <seealso cref= Presentation </seealso>
		public virtual void retrievePresentations(Collection presentations, Collection members, ProviderInfoObject focusInfoObject)
		{
			// Returns without doing anything when either collection is empty.
			if (members.size() > 0 && presentations.size() > 0)
			{
				// A ProviderSelectionObject service with ABAP version 2 skips presentation reading
				// completely.
				if (this.service is ProviderSelectionObject && ((ProviderSelectionObject) this.service).getAbapVersion() == 2)
				{
					return;
				}

				// Each requested presentation is first simplified by the focus InfoObject, then
				// duplicates and nulls are dropped. For example, on a non-compound object without
				// a conversion exit, DISPLAY_KEY and KEY both become KEY, so pl holds only KEY.
				Iterator i = presentations.iterator();
				ArrayList pl = new ArrayList(presentations.size());
				while (i.hasNext())
				{
					Presentation p = (Presentation) i.next();
					p = focusInfoObject.simplifyPresentation(p);
					if (!pl.contains(p) && !object.ReferenceEquals(p, null))
					{
						pl.add(p);
					}
				}

				//check compounded keys
				if (pl.contains(Presentation.KEY_NOT_COMPOUND) || pl.contains(Presentation.DISPLAY_KEY_NOT_COMPOUND))
				{
					//Inefficient but seldom happening
					ArrayList jl = new ArrayList(members.size());
					Iterator it = members.iterator();
					while (it.hasNext())
					{
						IProviderInfoObjectMember member = (IProviderInfoObjectMember) it.next();
						jl.add(member.getName());
					}
					this.getMembers(jl, true);
				}

				// If the mask is exactly the single bit of KEY_NOT_COMPOUND or of
				// DISPLAY_KEY_NOT_COMPOUND, the forced reload above was the whole work and no
				// presentation read follows.
				int presentationMask = ProviderInfoObjectMember.getPresentationMask(pl);
				if (presentationMask != 1 << Presentation.KEY_NOT_COMPOUND.getIndex() && presentationMask != 1 << Presentation.DISPLAY_KEY_NOT_COMPOUND.getIndex())
				{
					int count = 0;

					//Collect diff presentations
					int[] memberIds = new int[members.size()];
					Iterator it = members.iterator();
					int containsAttributeWithoutChrSup = 0;
					ObjectList missingCharacteristics = new ObjectList();
					while (it.hasNext())
					{
						// Every element is cast to ProviderInfoObjectMember, so the collection
						// must hold only that type.
						ProviderInfoObjectMember member = (ProviderInfoObjectMember) it.next();

						// Members that already hold every presentation in the mask are skipped and
						// cause no server work.
						if (member.checkAvailabilityOfPresentations(presentationMask))
						{
							continue;
						}

						count++;
						// An attribute member without a characteristic member sends its own id and
						// marks the call for attribute handling. Otherwise the id of its
						// characteristic member is sent, and that member is collected so that
						// addMember can reuse it by id instead of creating a new one.
						if (member is ProviderAttributeMember)
						{
							ProviderAttributeMember attrMember = (ProviderAttributeMember) member;
							if (object.ReferenceEquals(attrMember.getCharacteristicMember(), null))
							{
								memberIds[count - 1] = attrMember.getId();
								containsAttributeWithoutChrSup = 1;
							}
							else
							{
								memberIds[count - 1] = attrMember.getCharacteristicMember().getId();
								missingCharacteristics.add(attrMember.getCharacteristicMember());
							}
						}
						else
						{
							memberIds[count - 1] = ((IObjectExt) member).getId();
						}
					}
					// If every member already had its presentations, no function is created.
					if (count > 0)
					{
						IRfcFunction f = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_PRESENTATIONS");

						IRfcStructure p = f.getImportingParameters();
						IRfcStructure ts = f.getTablesParameters();
						configureGetMemberPresentations(f);
						// Set only when at least one attribute member had no characteristic
						// member.
						if (containsAttributeWithoutChrSup != 0)
						{
							p.set("I_ATTRIBUTE_NAME", "");
						}
						p.set("I_PRESENTATION_BIT_LIST", RsbolConverter.PresentationBicsToRsbolBitList(pl, focusInfoObject));
						// The hierarchy handle is sent only when the function has the field, the
						// focus is a node type and its hierarchy handle is positive.
						if (p.hasField("I_MD_HIERARCHY_HANDLE") && focusInfoObject is ProviderNodeType)
						{
							int hierarchyHandle = ((ProviderNodeType) focusInfoObject).getHierarchy().getHierarchyHandle();
							if (hierarchyHandle > 0)
							{
								p.set("I_MD_HIERARCHY_HANDLE", hierarchyHandle);
							}
						}

						IRfcTable memberIdTable = ts.getTable("I_T_MEMBER_ID");
						// count rows are allocated, then filled by absolute row position, in the
						// same order as memberIds.
						memberIdTable.appendRows(count);
						int j;
						for (j = 0;j < count;j++)
						{
							memberIdTable.setRow(j);
							((IRfcStructure) memberIdTable).set("ID", memberIds[j]);
						}

						f.execute();

						IRfcTable members2 = ts.getTable("E_T_MEMBERS");
						IRfcTable memberPresentations = f.getExportTableParameter("E_T_MEMBER_PRESENTATION");

						// The profiling event brackets only the loop that merges the returned rows
						// into members.
						IStatisticEvent statisticEvent = this.m_statisticManager.startProfilingEvent("ProviderCharacteristics:getMembers-fill");

						members2.firstRow();
						if (object.ReferenceEquals(memberAccessor, null))
						{
							memberAccessor = new MemberAccessor(members2);
						}
						if (object.ReferenceEquals(memberPresentationAccessor, null))
						{
							memberPresentationAccessor = new MemberPresentationAccessor(memberPresentations);
						}
						int size = ((List) members2).size();
						for (j = 0;j < size;j++)
						{
							// Each returned row is matched against the passed members by a linear
							// search on id. Unknown rows are created through addMember with the
							// collected characteristic members. Known ones only get presentations
							// merged, and addMemberPresentations keeps values that are already
							// present.
							ProviderInfoObjectMember member = this.searchMember(members, memberAccessor, memberAccessor.getMemberId((IRfcStructure) members2));
							if (object.ReferenceEquals(member, null))
							{
								this.addMember(null, memberAccessor, memberPresentationAccessor, (IRfcStructure) members2, memberPresentations, PresentationType.MEMBER_ACCESS, missingCharacteristics);
							}
							else
							{
								this.addMemberPresentations(member, memberAccessor, memberPresentationAccessor, (IRfcStructure) members2, memberPresentations, PresentationType.MEMBER_ACCESS);
							}
							members2.nextRow();
						}
						this.m_statisticManager.endEvent(statisticEvent);
					}
				}
			}
		}

		/// <summary>
		/// Returns the members with the given names. </summary>
		/// <seealso cref= IProviderInfoObject </seealso>
		/// <param name="names"> filtering </param>
		/// <param name="force"> indicates to fire a new BAPI call even if the member is already cached </param>
		/// <returns> list </returns>
		public virtual List getMembers(List names, bool force)
		{

			// names must not be null. Its size fixes both the capacity of the result and the
			// number of selection rows first allocated.
			ArrayList newMembers = new ArrayList(names.size());

			IRfcFunction f = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_MEMBERS");

			IRfcStructure ts = f.getTablesParameters();
			IRfcTable sels = f.getImportTableParameter("I_T_SELECTION");
			// One row is allocated for every name. Rows that end up unused are removed after the
			// loop.
			sels.appendRows(names.size());
			int count = 0;
			sels.firstRow();
			for (int i = 0, j = names.size();i < j;i++)
			{
				string memberName = (string) names.get(i);
				IProviderInfoObjectMember member = (IProviderInfoObjectMember) membersNameMap.get(memberName);
				// In dark mode, every non-empty name becomes a literal member, even if a cached
				// member exists. Only empty names reach the cache and server logic.
				if (darkMemberCreationMode && java.lang.String.instancehelper_length(memberName) > 0)
				{
					IProviderLiteralMember darkMember = createPresentationLiteralMember();
					darkMember.setValue(Presentation.KEY, memberName);

					newMembers.add(darkMember);
					continue;
				}
				// A cached member is reused only when force is false. Otherwise the name gets its
				// own selection row, so the member is read again.
				if (!object.ReferenceEquals(member, null) && force == false)
				{
					newMembers.add(member);
				}
				else
				{
					((IRfcStructure) sels).set("OPERATOR", "EQ");
					((IRfcStructure) sels).set("SIGN", "I");
					((IRfcStructure) sels).set("PRESENTATION", "0");
					((IRfcStructure) sels).set("LOW", memberName);
					sels.nextRow();
					++count;
				}
			}
			// Trims the rows that were allocated but not filled. For example, 5 names with 3 of
			// them cached leave count 2, so rows 2 to 4 are removed.
			if (count < names.size())
			{
				sels.removeRows(count, names.size() - count);
			}

			// The BAPI runs only if at least one name still needs the server.
			if (((List) sels).size() > 0)
			{
				prepareForMemberAccess(sels);

				IRfcStructure regulars = f.getImportingParameters();
				// This path sets I_CHARACTERISTIC_NAME itself and applies neither
				// configureGetMemberPresentations nor a read mode.
				regulars.set("I_CHARACTERISTIC_NAME", this.getName());
				regulars.set("I_MAX_ROWS", 0);
				f.execute();

				IRfcTable members = ts.getTable("E_T_MEMBERS");
				IRfcTable memberPresentations = f.getExportTableParameter("E_T_MEMBER_PRESENTATION");
				members.firstRow();

				if (object.ReferenceEquals(memberAccessor, null))
				{
					memberAccessor = new MemberAccessor(members);
				}
				if (object.ReferenceEquals(memberPresentationAccessor, null))
				{
					memberPresentationAccessor = new MemberPresentationAccessor(memberPresentations);
				}
				// Server rows are appended after the cached and dark members, so the result order
				// can differ from the order of names. Names the server does not know are simply
				// missing from the result.
				for (int i = 0, j = ((List) members).size();i < j;i++)
				{
					newMembers.add(this.addMember(null, memberAccessor, memberPresentationAccessor, (IRfcStructure) members, memberPresentations, PresentationType.MEMBER_ACCESS));
					members.nextRow();
				}
			}

			return newMembers;
		}

		/// <summary>
		/// Retrieves the presentation provider as given by "presentations" for the given members. If
		/// the members do not have the texts and keys as given in presentations, the new values are
		/// requested from the server, while the present values are retained. This method is useful for
		/// loading texts for already loaded members.
		/// 
		/// </summary>
		/// <param name="presentations"> the set of member presentations </param>
		/// <param name="members"> the target members for this request </param>
		/// <seealso cref= Presentation
		/// </seealso>
		public virtual void retrievePresentations(Collection presentations, Collection members)
		{
			// Uses this InfoObject as the focus for simplifying the presentations.
			this.retrievePresentations(presentations, members, this);
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject
		///  </seealso>
		public virtual bool isEmptyTextDisplay()
		{
			return this.emptyTextDisplay;
		}

		/// <summary>
		/// Maps the given presentation to the one which is actually requested from the server.
		/// </summary>
		public virtual Presentation simplifyPresentation(Presentation presentation)
		{
			// Maps a requested presentation to the one that is actually read, so that different
			// requests share one server presentation and one cache value.
			if (object.ReferenceEquals(presentation, null))
			{
				return null;
			}

			if (object.ReferenceEquals(presentation, Presentation.BUSINESS_OBJECT_NODE_IDENTIFIER))
			{
				// A business-object node identifier is read as KEY.
				return Presentation.KEY;
			}

			if (presentation.isKeyPresentation())
			{
				// For a compound InfoObject without a conversion exit, DISPLAY_KEY_NOT_COMPOUND is
				// reduced to KEY_NOT_COMPOUND. Other compound key presentations reach the end of
				// the method and come back unchanged.
				if (this.isCompound())
				{
					if (object.ReferenceEquals(presentation, Presentation.DISPLAY_KEY_NOT_COMPOUND) && !this.conv_exit)
					{
						return Presentation.KEY_NOT_COMPOUND;
					}
				}
				else
				{
					// A non-compound key without a conversion exit is always KEY. With a
					// conversion exit, display key presentations become DISPLAY_KEY and all others
					// become KEY.
					if (!this.conv_exit)
					{
						return Presentation.KEY;
					}
					else if (presentation.isDisplayPresentation())
					{
						return Presentation.DISPLAY_KEY;
					}
					return Presentation.KEY;
				}
			}
			else if (!this.hasMoreThanOneTextPresentation())
			{
				return Presentation.TEXT;
			}

			// With several texts, only the shortest one is mapped to TEXT, and only from ABAP
			// version 9 on. For example, with short and long text at version 9, SHORT_TEXT becomes
			// TEXT while LONG_TEXT stays as it is.
			if (object.ReferenceEquals(presentation, this.shortestText) && this.abapVersion >= 9)
			{
				return Presentation.TEXT;
			}
			return presentation;
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject
		///  </seealso>
		public virtual bool isCompound()
		{
			return this.compound;
		}
		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject
		///  </seealso>
		public virtual ISystemService getServiceBase()
		{
			return this.service;
		}

		/// <summary>
		/// Returns the member belonging to the given sid. Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject
		///  </seealso>
		public virtual IProviderInfoObjectMember getMember(int sid)
		{
			// Looks only at the cache and never reads the server. It returns null when no
			// registered member has this sid. The shared retriever is changed by every call.
			this.mapRetriever.setSid(sid);
			return (IProviderInfoObjectMember) this.membersMap.get(this.mapRetriever);
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject
		///  </seealso>
		public override sealed ISessionAnchor getSessionAnchor()
		{
			// Sealed: derived classes cannot change which session anchor this object reports.
			return this.service.getSessionAnchor();
		}

		/// <summary>
		/// The key object used for sid lookups. The internal setter lets code in the same assembly
		/// replace it.
		/// </summary>
		protected internal ProviderInfoObjectMemberMapRetriever mapRetriever
		{
			get
			{
				return memberMapRetriever;
			}
			internal set
			{
				memberMapRetriever = value;
			}
		}

		/// <summary>
		/// Returns a sub list of all members of this InfoObject.
		/// 
		/// Do not extend this method! </summary>
		/// <param name="selection"> the selection on the members to consider </param>
		/// <param name="maxMembers"> the maximum number of members to retrieve </param>
		/// <seealso cref= IProviderInfoObject </seealso>
		/// <seealso cref= IProviderInfoObjectMember </seealso>
		public virtual List getMembers(IProviderComponent selection, int maxMembers)
		{
			// Reads with no space restriction.
			return this.getMembers(null, selection, maxMembers);
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <param name="spaceRestriction"> space restriction </param>
		/// <param name="searchSelection"> only members with members/attributes fullfilling this condition are returned </param>
		/// <param name="maxMembers"> the maximum number of members to retrieve. </param>
		/// <returns> list of members or an empty list
		/// 
		/// </returns>
		public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
		{
			// A maximum of 0 means no limit. It becomes -1, which getMembersSubList treats as
			// reading all rows.
			if (maxMembers == 0)
			{
				maxMembers = -1;
			}
			return this.getMembersSubList(spaceRestriction, searchSelection, 0, maxMembers);
		}

		/// <summary>
		/// Method used internally for handling the non-unique members.
		/// </summary>
		protected internal virtual void handleNonUniqueMember(IProviderInfoObjectMember member, object oldValue)
		{
			// Always throws. If the new member is a ProviderInfoObjectMember, the message carries
			// both sids, and oldValue is cast to the same type for that. Derived classes may
			// override this to accept duplicates.
			if (member is ProviderInfoObjectMember)
			{
				BicsProgrammErrorException.fly();
				throw new BicsProgrammErrorException("Duplicate member created: " + this.getName() + ": " + member.getName() + ", Sids: " + ((ProviderInfoObjectMember) member).getId() + " & " + ((ProviderInfoObjectMember) oldValue).getId());
			}
			BicsProgrammErrorException.fly();
			throw new BicsProgrammErrorException("Duplicate member created: " + this.getName() + ": " + member.getName());
		}

		/// <summary>
		/// Returns the name of InfoObject (technical name). </summary>
		/// <returns> name
		/// 
		/// Do not extend this method! </returns>
		/// <seealso cref= IProviderInfoObject </seealso>
		public virtual string getName()
		{
			return name;
		}

		/// <summary>
		/// Do not extend this method! </summary>
		public virtual IProviderLiteralMember createPresentationLiteralMember()
		{
			// Returns a new literal member bound to this InfoObject on every call. The dark-mode
			// paths set its KEY value.
			return new ProviderLiteralMember(this);
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject </seealso>
		public virtual IRfcProxy getRfcProxy()
		{
			// Every RFC function in this class is created through the proxy of the metadata
			// structure.
			return metaData.getRfcProxy();
		}

		/// <summary>
		/// Synchronizes the server state before members are read, if the selection state requires it.
		/// </summary>
		/// <param name="i_t_selection"> selection of the member read
		/// </param>
		private void prepareForMemberAccess(IRfcTable i_t_selection)
		{
			// Only characteristics served by a ProviderSelectionObject can trigger a
			// synchronization. If the derived class already asks for it, the selection-state check
			// is skipped because the condition short-circuits.
			if (this.service is ProviderSelectionObject && this is IProviderCharacteristic)
			{
				ProviderSelectionObject pso = (ProviderSelectionObject) this.service;
				if (this.synchronizeServerStateForMembersAccess() || ((ProviderSelection) pso.getSelectionState()).selectionStateSyncForMemberAccessRequired((IProviderCharacteristic) this))
				{
					pso.synchronizeServerState();
				}
			}
		}

		/// <summary>
		/// Returns true if a read mode was applied.
		/// </summary>
		/// <param name="i_regular"> for BICS_PROV get_members* BAPI
		/// </param>
		/// <param name="memberAccess"> if false - use member access mode </param>
		private bool adjustReadModeForMemberAccess(IRfcStructure i_regular, bool memberAccess)
		{
			// Only objects that support member access modes get a read mode. A planning
			// characteristic's new-line mode, when enabled, takes precedence. The general member
			// access mode is used only when memberAccess is false, and the mode's alternative name
			// is preferred over its name.
			if (this is IProviderMemberAccessModeSupport)
			{
				IMemberAccessMode memberAccessMode = null;
				if (this is IProviderQvCharacteristicMemberPlanning)
				{
					if (((IProviderQvCharacteristicMemberPlanning) this).isNewLineAccessModeEnabled())
					{
						memberAccessMode = ((IProviderQvCharacteristicMemberPlanning) this).getNewLineAccessMode();
					}
				}
				if (memberAccessMode == null && memberAccess == false)
				{
					memberAccessMode = ((IProviderMemberAccessModeSupport) this).getMemberAccessMode();
				}

				if (memberAccessMode != null)
				{
					string readMode = !memberAccessMode.hasAlternativeName() ? memberAccessMode.getName() : memberAccessMode.getAlternativeName();
					i_regular.set("I_READ_MODE", readMode);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject </seealso>
		public virtual string getText()
		{
			return text;
		}

		/// <summary>
		/// Utility method. Do not change.
		/// 
		/// </summary>
		public virtual IProviderInfoObjectMember addMember(ProviderHierarchy hierarchy, MemberAccessor memberAccessor, MemberPresentationAccessor memberPresentationAccessor, IRfcStructure member, IRfcTable memberPresentation, bool skipPresentations, PresentationType presentationType, ObjectList membersCache)
		{
			// The member row's sid is looked up in membersMap first.
			int memberId = memberAccessor.getMemberId(member);
			IProviderInfoObjectMember m = this.getMember(memberId);

			int addMember = 0;
			// A non-empty membersCache replaces the result of the map lookup with whatever getById
			// returns for this sid.
			if (membersCache != null && !membersCache.isEmpty())
			{
				m = (IProviderInfoObjectMember) membersCache.getById(memberId);
			}
			// A new member is built by the derived class from the row's sid, parent id, node type
			// id and level. An existing node read as part of a hierarchy only has its parent id
			// updated.
			if (object.ReferenceEquals(m, null))
			{
				addMember = 1;
				m = this.createMember(hierarchy, memberId, memberAccessor.getParentMemberId(member), memberAccessor.getNodeTypeId(member), memberAccessor.getLevel(member));
			}
			else if (!object.ReferenceEquals(hierarchy, null) && m is ProviderNode)
			{
				((ProviderNode) m).setParentId(memberAccessor.getParentMemberId(member));
			}
			// Presentations are merged before a new member is registered, and registration keys
			// membersNameMap by getName(). skipPresentations true leaves the member's values
			// untouched.
			if (skipPresentations == false && m is ProviderInfoObjectMember)
			{
				this.addMemberPresentations((ProviderInfoObjectMember) m, memberAccessor, memberPresentationAccessor, member, memberPresentation, presentationType);
			}
			// Only newly created members are registered, so duplicate checks run once per member.
			if (addMember != 0)
			{
				this.addMember(m);
			}
			return m;
		}

		/// <summary>
		/// Utility Method. Do not change.
		/// 
		/// </summary>
		private void addMemberPresentations(ProviderInfoObjectMember member, MemberAccessor memberAccessor, MemberPresentationAccessor memberPresentationAccessor, IRfcStructure rfcMemberPresentation, IRfcTable memberPresentationProvider, PresentationType presentationType)
		{
			// from and to are 1-based, inclusive row numbers into the presentation table, and from
			// 0 means the row has no presentations. For example, from 3 and to 5 visit table rows
			// 2, 3 and 4.
			int from = memberAccessor.getPresentationIndexFrom(rfcMemberPresentation);
			if (from > 0)
			{
				int to = memberAccessor.getPresentationIndexTo(rfcMemberPresentation);

				for (int i = from - 1;i < to;i++)
				{
					memberPresentationProvider.setRow(i);
					Presentation memberPresentation = memberPresentationAccessor.getPresentation((IRfcStructure) memberPresentationProvider);
					int attributeId = memberPresentationAccessor.getAttributeId((IRfcStructure) memberPresentationProvider);
					// A value longer than one row is split over consecutive rows. While the
					// current row has its continue flag set, the next row is appended, and i moves
					// along so the outer loop resumes after the last piece. For example, rows 2
					// and 3 flagged and row 4 not flagged give v2+v3+v4, with i ending at 4.
					if (memberPresentationAccessor.getContinueValue((IRfcStructure) memberPresentationProvider))
					{
						BiStringBuilder stringBuilder = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(ProviderInfoObject).TypeHandle), memberPresentationAccessor.getValue((IRfcStructure) memberPresentationProvider));
						while (memberPresentationAccessor.getContinueValue((IRfcStructure) memberPresentationProvider))
						{
							i++;
							memberPresentationProvider.setRow(i);
							stringBuilder.append(memberPresentationAccessor.getValue((IRfcStructure) memberPresentationProvider));
						}
						// An existing value is overwritten only for the mixed compound display key
						// or for result members. Otherwise it is written only when the member
						// lacks that presentation for that attribute id, which keeps the values
						// that are already loaded.
						if (object.ReferenceEquals(memberPresentation, Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT) || member.getType().isResult() || !member.hasPresentation(memberPresentation, attributeId))
						{
							member.setValue(memberPresentation, stringBuilder.resolveAndRelease(), attributeId, presentationType);
						}
					}
					else if (object.ReferenceEquals(memberPresentation, Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT) || member.getType().isResult() || !member.hasPresentation(memberPresentation, attributeId))
					{
						member.setValue(memberPresentation, memberPresentationAccessor.getValue((IRfcStructure) memberPresentationProvider), attributeId, presentationType);
					}
				}
			}
		}

		/// <summary>
		/// Registers a new member in the member caches.
		/// </summary>
		protected internal virtual void addMember(IProviderInfoObjectMember member)
		{
			// Mirrors removeMember: the sid map takes only IBIProviderObject members, and the name
			// map takes only non-nodes.
			if (member is IBIProviderObject)
			{
				this.membersMap.put(member, member);
			}
			// Structure member candidates go into the sid map only, never into the name or node
			// caches.
			if (member is IProviderQvStructureMemberCandidate)
			{
				return;
			}
			if (member.getType().isNode())
			{
				ProviderNode node = (ProviderNode) member;
				((ProviderNodeType) node.getNodeType()).addMemberToNodeTypeMemberCache(node);
			}
			else
			{
				// put replaces any earlier member with the same name before the duplicate checks
				// run, so the new member stays in the map even when an exception follows.
				object oldValue = this.membersNameMap.put(member.getName(), member);
				// For variable characteristics, any different object under the same name counts as
				// an error.
				if (this is ProviderVariableCharacteristic)
				{
					if (oldValue != null && oldValue != (object) member)
					{
						this.handleNonUniqueMember(member, oldValue);
					}
				}
				else if (oldValue != null && oldValue != (object) member && ((IBIProviderObject) oldValue).getId() == ((IBIProviderObject) member).getId())
				{
					bool newIsOtherResult = !java.lang.String.instancehelper_equalsIgnoreCase(member.getName(), ((IProviderInfoObjectMember) oldValue).getName()) && member.getType().isResult();
					if (newIsOtherResult == ((IProviderInfoObjectMember) oldValue).getType().isResult())
					{
						this.handleNonUniqueMember(member, oldValue);
					}
				}
			}
		}

		/// <summary>
		/// Returns the cached member having the given value in the given presentation.
		/// </summary>
		/// <param name="value"> value to look for </param>
		/// <param name="presentation"> presentation of the value </param>
		/// <param name="checkUnique"> whether a text presentation must match exactly one member </param>
		/// <param name="ignoreLeading"> leading character ignored in a second search, or '\0' </param>
		public virtual IProviderInfoObjectMember getCachedMember(string value, Presentation presentation, bool checkUnique, char ignoreLeading)
		{
			// KEY lookups go straight to the name map. A "#" that is not found falls back to the
			// entry stored under the empty name.
			if (object.ReferenceEquals(presentation, Presentation.KEY))
			{
				IProviderInfoObjectMember keyMember = (IProviderInfoObjectMember) this.membersNameMap.get(value);
				if (keyMember == null && "#".Equals(value))
				{
					keyMember = (IProviderInfoObjectMember) this.membersNameMap.get("");
				}
				return keyMember;
			}

			int hits = 0;
			bool firstHitSuffices;
			// Uniqueness is enforced only for presentations other than the key ones. DISPLAY_KEY
			// always accepts the first hit.
			if (checkUnique && !object.ReferenceEquals(presentation, Presentation.DISPLAY_KEY) && !object.ReferenceEquals(presentation, Presentation.KEY))
			{
				firstHitSuffices = false;
			}
			else
			{
				firstHitSuffices = true;
			}
			// With an empty cache, no scan is needed.
			if (this.membersNameMap.values().size() == 0)
			{
				return null;
			}

			IProviderPresentationMemberSupport found = null;
			// A linear scan over the cached non-node members. It prefers the cached presentation
			// value when the member supports that. value must not be null, because equality is
			// called on it.
			Iterator it = this.membersNameMap.values().iterator();
			while (it.hasNext())
			{
				IProviderPresentationMemberSupport candidate = (IProviderPresentationMemberSupport) it.next();
				if (candidate is IProviderPresentationMemberCacheSupport)
				{
					string cachedValue = ((IProviderPresentationMemberCacheSupport) candidate).getCachedValue(presentation);
					if (value.Equals(cachedValue))
					{
						found = candidate;
						hits++;
					}
				}
				else if (value.Equals(candidate.getValue(presentation)))
				{
					found = candidate;
					hits++;
				}
				// Returns on the first hit when uniqueness is not required. A second hit ends the
				// scan, because the value is then ambiguous.
				if (firstHitSuffices && hits == 1)
				{
					return (IProviderInfoObjectMember) found;
				}
				if (hits >= 2)
				{
					break;
				}
			}
			if (hits == 1)
			{
				return (IProviderInfoObjectMember) found;
			}

			// A leading character other than '\0' enables a second pass. It strips the leading
			// characters from the candidate values only, not from the requested value. For
			// example, with '0', a candidate "007" matches the value "7".
			if (ignoreLeading > 0)
			{
				found = null;
				// hits carries over from the first pass, so the second pass returns a member only
				// when the first pass found none.
				it = this.membersNameMap.values().iterator();
				while (it.hasNext())
				{
					IProviderPresentationMemberSupport candidate = (IProviderPresentationMemberSupport) it.next();
					string strippedValue;
					if (candidate is IProviderPresentationMemberCacheSupport)
					{
						strippedValue = removeLeadingChars(((IProviderPresentationMemberCacheSupport) candidate).getCachedValue(presentation), ignoreLeading);
					}
					else
					{
						strippedValue = removeLeadingChars(candidate.getValue(presentation), ignoreLeading);
					}
					if (value.Equals(strippedValue))
					{
						found = candidate;
						hits++;
					}
					if (firstHitSuffices && hits == 1)
					{
						return (IProviderInfoObjectMember) found;
					}
					if (hits >= 2)
					{
						break;
					}
				}
				if (hits == 1)
				{
					return (IProviderInfoObjectMember) found;
				}
			}
			return null;
		}

		private string removeLeadingChars(string value, char leading)
		{
			// At least one character is always kept. For example, "000" with '0' becomes "0", and
			// null or one-character values are returned as they are.
			if (value == null || java.lang.String.instancehelper_length(value) <= 1)
			{
				return value;
			}
			StringBuffer buffer = new StringBuffer(value);
			while (buffer.length() > 1 && buffer.charAt(0) == leading)
			{
				buffer.deleteCharAt(0);
			}
			return buffer.ToString();
		}

		public virtual IProviderInfoObjectMember getCachedMember(string value, Presentation presentation)
		{
			// The plain lookup: the first hit wins and no leading characters are stripped.
			return this.getCachedMember(value, presentation, false, '\0');
		}

		/// <summary>
		/// Creates or updates the members of all rows of the member table.
		/// </summary>
		public virtual List addMembers(ProviderHierarchy hierarchy, IRfcTable rfcMembers, IRfcTable rfcPresentations, PresentationType presentationType)
		{
			// Turns every row into a member and keeps the row order. The shared accessors are
			// created from these tables if no earlier read created them.
			ArrayList members = new ArrayList(((List) rfcMembers).size());
			rfcMembers.firstRow();
			if (object.ReferenceEquals(memberAccessor, null))
			{
				memberAccessor = new MemberAccessor(rfcMembers);
			}
			if (object.ReferenceEquals(memberPresentationAccessor, null))
			{
				memberPresentationAccessor = new MemberPresentationAccessor(rfcPresentations);
			}
			for (int i = 0, n = ((List) rfcMembers).size();i < n;i++)
			{
				IProviderInfoObjectMember member = this.addMember(hierarchy, memberAccessor, memberPresentationAccessor, (IRfcStructure) rfcMembers, rfcPresentations, presentationType);
				// A missing member is treated as a programming error, so callers always receive a
				// complete list.
				if (member == null)
				{
					BicsProgrammErrorException.fly();
					throw new BicsProgrammErrorException("Member could not be created / found!");
				}
				members.add(member);
				rfcMembers.nextRow();
			}
			return members;
		}

		internal virtual bool hasMoreThanOneTextPresentation()
		{
			// Builds the presentation list if needed, because the flag is set only as a side
			// effect of getPresentations.
			if (this.supportedPresentations == null)
			{
				this.getPresentations();
			}
			return this.hasMoreThanOneText;
		}

		/// <summary>
		/// Utility method. Do not change.
		/// 
		/// </summary>
		private ProviderInfoObjectMember searchMember(Collection members, MemberAccessor memberAccessor, int sid)
		{
			// A linear search by sid over the caller's collection. Every element is cast to
			// ProviderInfoObjectMember.
			Iterator i = members.iterator();
			while (i.hasNext())
			{
				object o = i.next();
				ProviderInfoObjectMember member = (ProviderInfoObjectMember) o;
				if (sid == member.getId())
				{
					return member;
				}
			}
			return null;
		}

		/// <summary>
		/// Utility method. Do not change.
		/// 
		/// </summary>
		public virtual IProviderInfoObjectMember addMember(ProviderHierarchy hierarchy, MemberAccessor memberAccessor, MemberPresentationAccessor memberPresentationAccessor, IRfcStructure member, IRfcTable memberPresentation, PresentationType presentationType, ObjectList members)
		{
			// Merges presentations and passes the given list of members to reuse by id.
			return this.addMember(hierarchy, memberAccessor, memberPresentationAccessor, member, memberPresentation, false, presentationType, members);
		}

		/// <summary>
		/// Returns literal members for a selection in dark member creation mode, or null.
		/// </summary>
		private List getMembersSubList_DarkMode(IProviderComponent searchSelection)
		{
			// Returns null when the selection cannot be answered with literal members alone, which
			// sends the caller on to the server. Only the low value of each range is used, and a
			// low value that is already a literal member is reused.
			if (searchSelection != null)
			{
				ArrayList result;
				// A component list qualifies only if every component is a range. An empty list
				// yields an empty result, and a single non-range component discards the partial
				// result.
				if (searchSelection is ProviderComponentList)
				{
					ProviderComponentList componentList = (ProviderComponentList) searchSelection;
					result = new ArrayList(((ModifiableList) componentList).size());
					bool onlyRanges = true;
					for (int i = 0, n = ((ModifiableList) componentList).size();i < n;i++)
					{
						IProviderComponent component = (IProviderComponent) ((ModifiableList) componentList).get(i);
						if (component is ProviderRange)
						{
							IProviderInfoObjectMember low = ((ProviderRange) component).getLow();
							if (low is ProviderLiteralMember)
							{
								result.add(low);
							}
							else
							{
								IProviderLiteralMember literalMember = createPresentationLiteralMember();
								literalMember.setValue(Presentation.KEY, low.getName());
								result.add(literalMember);
							}
						}
						else
						{
							onlyRanges = false;
							break;
						}
					}
					if (onlyRanges)
					{
						return result;
					}
				}
				else if (searchSelection is ProviderRange)
				{
					// A single range yields a one-element list with its low value.
					IProviderInfoObjectMember low = ((ProviderRange) searchSelection).getLow();
					result = new ArrayList(1);
					if (low is ProviderLiteralMember)
					{
						result.add(low);
					}
					else
					{
						IProviderLiteralMember literalMember = createPresentationLiteralMember();
						literalMember.setValue(Presentation.KEY, low.getName());
						result.add(literalMember);
					}
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the members from index fromIndex up to toIndex (exclusive, -1 for all).
		/// </summary>
		public virtual List getMembersSubList(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int fromIndex, int toIndex)
		{
			// Dark mode only changes behaviour when a search selection is given.
			if (darkMemberCreationMode && searchSelection != null)
			{
				bool readFromServer = false;
				// Intervals and ranges read without an upper bound go to the server instead of
				// becoming literals. For a ProviderRange, the same low and high names (ignoring
				// case) on the same InfoObject return the list that result1 already holds. New
				// bounds are remembered for the next call.
				if ((object.ReferenceEquals(searchSelection.getType(), Selection.ComponentType.INTERVAL) || object.ReferenceEquals(searchSelection.getType(), Selection.ComponentType.RANGE)) && toIndex == -1)
				{
					readFromServer = true;
					if (searchSelection is ProviderRange)
					{
						IProviderInfoObjectMember low = ((ProviderRange) searchSelection).getLow();
						IProviderInfoObjectMember high = ((ProviderRange) searchSelection).getHigh();
						if (darkLowValue != null && darkHighValue != null && java.lang.String.instancehelper_equalsIgnoreCase(low.getName(), darkLowValue.getName()) && java.lang.String.instancehelper_equalsIgnoreCase(high.getName(), darkHighValue.getName()) && java.lang.String.instancehelper_equalsIgnoreCase(name, darkInfoObject))
						{
							if (result1 != null)
							{
								return result1;
							}
						}
						else
						{
							darkHighValue = ((ProviderRange) searchSelection).getHigh();
							darkLowValue = ((ProviderRange) searchSelection).getLow();
							darkInfoObject = name;
						}
					}
				}
				// Other dark-mode selections are answered with literal members when possible, and
				// null falls through to the server read.
				if (!readFromServer)
				{
					List darkMembers = getMembersSubList_DarkMode(searchSelection);
					if (darkMembers != null)
					{
						return darkMembers;
					}
				}
			}

			IRfcFunction f = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_MEMBERS");
			IRfcStructure regulars = f.getImportingParameters();
			IRfcStructure ts = f.getTablesParameters();
			configureGetMemberPresentations(f);
			bool startIndexSupported = true;
			// Any negative toIndex becomes -1, which means no upper bound.
			if (toIndex < 0)
			{
				toIndex = -1;
			}
			// If the function has I_START_INDEX, paging happens on the server: the 1-based start
			// is fromIndex+1 and the row limit is the page size. For example, from 10 to 30 sends
			// start 11 and 20 rows. Otherwise the first toIndex rows are read and the client skips
			// the first fromIndex of them.
			if (fromIndex > 0)
			{
				if (regulars.hasField("I_START_INDEX"))
				{
					regulars.set("I_START_INDEX", fromIndex + 1);
					if (toIndex < 0)
					{
						regulars.set("I_MAX_ROWS", 0);
					}
					else
					{
						regulars.set("I_MAX_ROWS", toIndex - fromIndex);
					}
				}
				else
				{
					if (toIndex < 0)
					{
						regulars.set("I_MAX_ROWS", 0);
					}
					else
					{
						regulars.set("I_MAX_ROWS", toIndex);
					}
					startIndexSupported = false;
				}
			}
			else
			{
				// A fromIndex of 0 or below is read from the start.
				fromIndex = 0;
				if (toIndex < 0)
				{
					regulars.set("I_MAX_ROWS", 0);
				}
				else
				{
					regulars.set("I_MAX_ROWS", toIndex);
				}
			}

			IRfcTable members;
			if (searchSelection != null)
			{
				// A component list supplies its own prepared selection table, which replaces
				// I_T_SELECTION. A single component has its state copied into one appended row by
				// matching field names.
				if (searchSelection is ProviderComponentList)
				{
					members = ((ProviderComponentList) searchSelection).getRfcSelectionMemberList();
					f.setImportTableParameter("I_T_SELECTION", members);
					prepareForMemberAccess(members);
				}
				else
				{
					members = f.getImportTableParameter("I_T_SELECTION");
					members.appendRow();
					members.lastRow();
					((IRfcStructure) members).setCorrespondingFields(((ProviderComponent) searchSelection).getState());
					prepareForMemberAccess(members);
				}
			}
			else
			{
				prepareForMemberAccess(null);
			}

			if (spaceRestriction != null)
			{
				// The space restriction travels as an additional selection container, separate
				// from the member search selection.
				regulars.set("I_TSX_ADDITIONAL_SELECTION", ((ProviderSelection) spaceRestriction).getRfcSelectionContainer());
			}

			// With memberAccess false, the general member access mode is applied as well.
			adjustReadModeForMemberAccess(regulars, false);
			f.execute();

			members = ts.getTable("E_T_MEMBERS");
			// An empty result returns the shared empty list, without starting a profiling event
			// and without updating result1.
			if (((List) members).size() == 0)
			{
				return Collections.EMPTY_LIST;
			}
			IRfcTable memberPresentations = f.getExportTableParameter("E_T_MEMBER_PRESENTATION");

			IStatisticEvent statisticEvent = this.m_statisticManager.startProfilingEvent("ProviderCharacteristics:getMembers-fill");

			members.firstRow();
			if (object.ReferenceEquals(memberAccessor, null))
			{
				memberAccessor = new MemberAccessor(members);
			}
			if (object.ReferenceEquals(memberPresentationAccessor, null))
			{
				memberPresentationAccessor = new MemberPresentationAccessor(memberPresentations);
			}

			// With server paging, the rows already start at fromIndex, so the copy runs from 0 to
			// toIndex-fromIndex. Without it, it runs from fromIndex to toIndex. last is capped at
			// the number of rows returned. For example, 15 rows for a page from 10 to 30 give rows
			// 0 to 14.
			int first = 0;
			if (!startIndexSupported)
			{
				first = fromIndex;
			}
			int last;
			if (toIndex < 0)
			{
				last = ((List) members).size();
			}
			else if (!startIndexSupported)
			{
				last = toIndex;
			}
			else
			{
				last = toIndex - fromIndex;
			}
			if (last > ((List) members).size())
			{
				last = ((List) members).size();
			}

			ArrayList result = new ArrayList(last - first);
			// The cursor is placed on the first row to copy before the loop reads through it.
			members.setRow(first);
			for (int i = first;i < last;i++)
			{
				result.add(this.addMember(null, memberAccessor, memberPresentationAccessor, (IRfcStructure) members, memberPresentations, PresentationType.MEMBER_ACCESS));
				members.nextRow();
			}
			this.m_statisticManager.endEvent(statisticEvent);

			// In dark mode, the list is kept so that a repeated range request can reuse it.
			if (darkMemberCreationMode)
			{
				result1 = result;
			}
			return result;
		}

		/// <summary>
		/// Null here. A derived class that returns a name has it passed as the INFO_PROVIDER
		/// property when the master-data selector is created.
		/// </summary>
		protected internal virtual string getInfoProviderName()
		{
			return null;
		}

		/// <summary>
		/// Returns the exit members of this InfoObject (read once from the server).
		/// </summary>
		public virtual List getMembersExits()
		{
			// Once loaded, the list is returned without a server call, even when it is empty.
			if (this.membersExits != null)
			{
				return this.membersExits;
			}
			// Below ABAP version 8 the empty list is returned and nothing is cached, so every call
			// checks the version again.
			if (this.abapVersion >= 8)
			{
				IRfcFunction f = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_EXIT_MEMBERS");
				IRfcStructure regulars = f.getImportingParameters();
				// A characteristic sends its own name. An attribute sends its container's name
				// plus its own name as I_ATTRIBUTE_NAME.
				if (this is IProviderCharacteristic)
				{
					regulars.set("I_CHARACTERISTIC_NAME", this.getName());
				}
				else if (this is ProviderAttribute)
				{
					ProviderAttribute attribute = (ProviderAttribute) this;
					regulars.set("I_CHARACTERISTIC_NAME", attribute.attributeContainer.getName());
					regulars.set("I_ATTRIBUTE_NAME", this.getName());
				}
				f.execute();

				IRfcTable exitMembers = f.getTablesParameters().getTable("E_T_EXIT_MEMBERS");
				exitMembers.beforeFirstRow();
				this.membersExits = ModifiableList.createModifiableList(getApplication(), ((List) exitMembers).size());
				while (exitMembers.nextRow())
				{
					IRfcStructure row = (IRfcStructure) exitMembers;
					string selectionType = row.getString("VPARSEL");
					// VPARSEL "P" rows become single-member exits, and every other row becomes a
					// members exit.
					if ("P".Equals(selectionType))
					{
						((IModifiableList) this.membersExits).add(new ProviderSingleMemberExit(this, row.getString("NAME"), row.getString("TECHNICAL_NAME"), row.getString("TEXT")));
					}
					else
					{
						((IModifiableList) this.membersExits).add(new ProviderMembersExit(this, row.getString("NAME"), row.getString("TECHNICAL_NAME"), row.getString("TEXT")));
					}
				}
				// Returns the internal list itself, not an unmodifiable view.
				return this.membersExits;
			}
			return Collections.EMPTY_LIST;
		}

		/// <summary>
		/// Utility Method. Do not change.
		/// </summary>
		public virtual bool isSearchByAttributeSupported(int version)
		{
			// Returns false when the system offers no capability service.
			ICapabilityService cs = this.service.getSystemDescription().getCapabilityService();
			return cs != null && cs.isSupported((SystemCapability) BWProviderCapability.SELECTOR_SEARCH_OVER_ATTRIBUTES, version);
		}

		/// <summary>
		/// Creates the InfoObject from its metadata and state structures.
		/// </summary>
		public ProviderInfoObject(ISystemService service, IRfcStructure metaData, IRfcStructure state, int abapVersion)
		{
			// Without a service, dark mode stays off and no statistics manager is assigned.
			this.metaData = metaData;
			this.state = state;
			this.service = service;
			if (service != null)
			{
				if (service is ProviderSelectionObject)
				{
					this.darkMemberCreationMode = ((ProviderSelectionObject) this.service).isDarkMemberCreation();
				}
				this.m_statisticManager = service.getApplication().getStatisticManager();
			}

			this.abapVersion = abapVersion;
			// compound and conv_exit are fixed here, and simplifyPresentation and getPresentations
			// depend on them.
			this.compound = this.metaData.getBoolean("HAS_COMPOUNDMENT");
			if (this.metaData.hasField("HAS_CONV_EXIT"))
			{
				this.conv_exit = this.metaData.getBoolean("HAS_CONV_EXIT");
			}
			else
			{
				this.conv_exit = true;
			}
			if (this.metaData.hasField("DEFAULT_VISUALIZATION_LEVEL"))
			{
				string tempDefaultVisualizationLevel = this.metaData.getString("DEFAULT_VISUALIZATION_LEVEL");
				if (((string) "3").Equals(tempDefaultVisualizationLevel))
				{
					this.defaultVisualizationLevel = VisualizationLevel.DETAILED;
				}
				else if (((string) "1").Equals(tempDefaultVisualizationLevel))
				{
					this.defaultVisualizationLevel = VisualizationLevel.SIMPLIFIED;
				}
				else
				{
					this.defaultVisualizationLevel = VisualizationLevel.NORMAL;
				}
			}
			else
			{
				this.defaultVisualizationLevel = VisualizationLevel.NORMAL;
			}

			this.id = this.metaData.getInt("ID");
			this.name = this.metaData.getString("NAME");
			this.text = this.metaData.getString("TEXT");
			this.alternativeName = this.metaData.getString("ALTERNATIVE_NAME");

			// Every InfoObject supports member access sorting and member access when the
			// presentation changes.
			this.capabilities.add(ProviderMemberAccessSupportCapability.MEMBER_ACCESS_SORTING);
			this.capabilities.add(ProviderMemberAccessSupportCapability.MEMBER_ACCESS_ON_PRESENTATION_CHANGE);

			if (this.metaData.hasField("NO_MASTER_DATA") && this.metaData.getBoolean("NO_MASTER_DATA"))
			{
				this.hasMasterData = false;
			}

			// Property values are read once here. Later changes to the properties do not reach an
			// existing object.
			IPropertiesAccess properties = getServiceBase().getApplication().getProperties();
			this.emptyTextDisplay = properties.getBooleanValue(dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.PROPERTY_BICS_INFOOBJECT_TEXT_DISPLAY);
			this.non_unique_selection_handling = properties.getIntegerValue(dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.PROPERTY_BICS_SELECTION_NON_UNIQUE, 0);
		}

		public virtual int getNonUniqueSelectionMode()
		{
			return this.non_unique_selection_handling;
		}

		/// <summary>
		/// Clears the member caches, or only the nodes of the member cache.
		/// 
		/// </summary>
		public virtual void resetMembersCache(bool onlyNodes)
		{
			// Removing only nodes copies the keys into an array first, because removing entries
			// while iterating over a java.util.HashMap key set would fail. The name map holds no
			// nodes, so it is left as it is, and node type caches are not touched.
			if (onlyNodes) //clear only nodes
			{
				IProviderInfoObjectMember[] members = (IProviderInfoObjectMember[])this.membersMap.keySet().toArray(new IProviderInfoObjectMember[this.membersMap.size()]);
				{
					IProviderInfoObjectMember[] arrayOfMember;
					int j = (arrayOfMember = members).Length;
					for (int i = 0;i < j;i++)
					{
						IProviderInfoObjectMember member = arrayOfMember[i];
						if (member.getType().isNode())
						{
							this.membersMap.remove(member);
						}
					}
				}
			}
			else
			{
				// The full reset empties both caches, so later lookups by sid or by name miss and
				// read the server again.
				this.membersMap.clear();
				this.membersNameMap.clear();
			}
		}

		/// <seealso cref= IProviderInfoObject#getState()
		///  </seealso>
		public virtual IRfcStructure getStateRfcContainer()
		{
			return state;
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject#getMembers() </seealso>
		public virtual List getMembers(int maxMembers)
		{
			// maxMembers 0 means all members.
			return this.getMembers(null, maxMembers);
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject#getMembers() </seealso>
		public List getMembers(IProviderComponent selection)
		{
			// Reads all members that match the selection.
			return this.getMembers(selection, 0);
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject#getMembers() </seealso>
		public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
		{
			// Reads all members, with no row limit.
			return this.getMembers(spaceRestriction, searchSelection, 0);
		}

		/// <summary>
		/// Returns the presentations requested on member access.
		/// 
		/// </summary>
		public virtual List getMemberAccessPresentations()
		{
			// Created lazily from the supported presentations and the state's
			// MEMBER_ACCESS_PRESENTATION. The presentation list is built first because it is
			// passed in. Changes to the list reach listeners of this object through onEvent.
			if (this.memberAccessPresentations == null)
			{
				if (this.supportedPresentations == null)
				{
					this.getPresentations();
				}
				this.memberAccessPresentations = RequestedPresentationList.createRequestedPresentationList(getSessionAnchor(), this, this.supportedPresentations, this.state, "MEMBER_ACCESS_PRESENTATION", false);
				((IEventSource) this.memberAccessPresentations).registerEventListener(EventTypes.LIST_CHANGED, this);
			}
			return this.memberAccessPresentations;
		}

		/// <summary>
		/// Returns the current sorting for member access.
		/// 
		/// </summary>
		public virtual IProviderSorting getMemberAccessSorting()
		{
			// Created lazily on the state's MEMBER_ACCESS_SORTING structure. Sorting changes are
			// re-raised by onEvent as STATE_CHANGED.
			if (this.memberAccessSorting == null)
			{
				ProviderSorting.vb();
				this.memberAccessSorting = new ProviderSorting(this, this.state.getStructure("MEMBER_ACCESS_SORTING"));
				this.memberAccessSorting.registerEventListener(EventTypes.STATE_CHANGED, this);
			}

			return this.memberAccessSorting;
		}

		/// <summary>
		/// Get capability object for selection on member. </summary>
		/// <returns> selection capability </returns>
		public virtual IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			// Created lazily, with false passed to the capability constructor.
			if (this.memberAccessSelectionCapabilities == null)
			{
				this.memberAccessSelectionCapabilities = new ProviderSelectionCapability(this, false);
			}

			return this.memberAccessSelectionCapabilities;
		}

		/// <summary>
		/// Returns a new selection component of the given type (single member, interval, range or
		/// characteristic selection) for this selection object. </summary>
		/// <returns> Selection object
		/// </returns>
		public virtual IProviderComponent createSelectionComponent(Selection.ComponentType componentType)
		{
            // SINGLE_MEMBER gives an including EQUAL range, and INTERVAL gives an including
            // BETWEEN range. RANGE returns a range whose operator and sign are left to the caller.
            // CHARACTERISTIC_SELECTION gives an empty component list, and any other type throws.
            if (componentType == Selection.ComponentType.SINGLE_MEMBER)
            {
                ProviderRange range = new ProviderRange(this, this.state.getRfcProxy());
                range.setOperator(Selection.RangeOperator.EQUAL);
                range.setSign(Selection.RangeSign.INCLUDING);
                return range;
            }
            else if (componentType == Selection.ComponentType.INTERVAL)
            {
                ProviderRange range = new ProviderRange(this, this.state.getRfcProxy());
                range.setOperator(Selection.RangeOperator.BETWEEN);
                range.setSign(Selection.RangeSign.INCLUDING);
                return range;
            }
            else if (componentType == Selection.ComponentType.RANGE)
            {
                return new ProviderRange(this, this.state.getRfcProxy());
            }
            else if (componentType == Selection.ComponentType.CHARACTERISTIC_SELECTION)
            {
                return new ProviderComponentList(Selection.SelectionType.SELECTION_STATE, this, this.state.getRfcProxy());
            }
            else
            {
                BicsResourceBwRuntimeException.hst();
                throw new BicsResourceBwRuntimeException("InvalidSelectionType", new object[] { componentType });
            }
        }

		/// <summary>
		/// Creates and returns a new component list. Component list allows adding of multiple selection
		/// components of same type. If the added component is not valid then the component list returned
		/// provides no guarantee for a valid state of selection. </summary>
		/// <returns> Selection list object
		///  </returns>
		public virtual IProviderComponentList createSelectionComponentList()
		{
			// The list is built on the state's proxy and uses the SELECTION_STATE selection type.
			return new ProviderComponentList(Selection.SelectionType.SELECTION_STATE, this, this.state.getRfcProxy());
		}

		/// <summary>
		/// Do not extend this method! </summary>
		protected internal virtual void removeMember(IProviderInfoObjectMember member)
		{
			// Removal by name drops whatever member is registered under that name. Nodes are
			// skipped there, as addMember never puts them into the name map.
			if (member is IBIProviderObject)
			{
				this.membersMap.remove(member);
			}

			if (!member.getType().isNode())
			{
				this.membersNameMap.remove(member.getName());
			}
		}

		/// <summary>
		/// Utility Method. Do not change.
		/// 
		/// </summary>
		protected internal virtual void addMember(Collection members)
		{
			// A bulk registration without duplicate checks, without node type caches and without
			// the structure-candidate exclusion.
			Iterator i = members.iterator();
			// A map is rebuilt only when 1.5 times the incoming count is above four times its
			// current size and above 128. For example, 200 members into an empty map give 300, so
			// the map is resized. 80 members give 120, and nothing is resized.
			int suggestedHashMapSize = (int)(members.size() * 1.5);
			if (suggestedHashMapSize > this.membersMap.size() << 2 && suggestedHashMapSize > 128)
			{
				HashMap tempMap = new HashMap(CollectionUtils.calculateHashMapSize(suggestedHashMapSize));
				tempMap.putAll(this.membersMap);
				this.membersMap.clear();
				this.membersMap = tempMap;
			}
			if (suggestedHashMapSize > this.membersNameMap.size() << 2 && suggestedHashMapSize > 128)
			{
				HashMap tempMap = new HashMap(CollectionUtils.calculateHashMapSize(suggestedHashMapSize));
				tempMap.putAll(this.membersNameMap);
				this.membersNameMap.clear();
				this.membersNameMap = tempMap;
			}

			while (i.hasNext())
			{
				IProviderInfoObjectMember m = (IProviderInfoObjectMember) i.next();
				if (m is IBIProviderObject)
				{
					this.membersMap.put(m, m);
				}

				if (!m.getType().isNode())
				{
					this.membersNameMap.put(m.getName(), m);
				}
			}
		}

		/// <summary>
		/// Do not extend this method! </summary>
		public virtual bool hasConversionExit()
		{
			return this.conv_exit;
		}

		/// <summary>
		/// Callback method, do not extend. </summary>
		/// <seealso cref= IEventListener#onEvent(IEvent) </seealso>
		public virtual void onEvent(IEvent @event)
		{
			// Any event from the presentation list or the sorting is passed on to this object's
			// listeners as STATE_CHANGED, with the original event attached.
			this.raiseEvent(EventTypes.STATE_CHANGED, @event);
		}

		/// <summary>
		/// Do not extend this method! </summary>
		public override string ToString()
		{
			// Produces "text (name)". A null text appears as "null" through valueOf.
			return (new StringBuilder(java.lang.String.valueOf(this.getText()))).append(" (").append(this.getName()).append(")").ToString();
		}

		/// <summary>
		/// Do not extend this method! </summary>
		public virtual bool hasAlternativeName()
		{
			if (!object.ReferenceEquals(this.alternativeName, null) && java.lang.String.instancehelper_length(this.alternativeName) > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Do not extend this method! </summary>
		public virtual string getAlternativeName()
		{
			return this.alternativeName;
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject </seealso>
		public virtual bool isDocumentRelevant()
		{
			return this.metaData.getBoolean("IS_DOCUMENT_RELEVANT");
		}
		/// <summary>
		/// Do not extend this method! </summary>
		public virtual ValueType getMemberValueType()
		{
			// The internal type code is converted. A string type becomes upper-case string unless
			// the metadata allows lowercase keys.
			string intTp = this.metaData.getString("INTTP");
			ValueType vt = Rsbol.convertToBics(intTp);

			if (vt == ValueType.STRING && !this.metaData.getBoolean("SUPPORTS_LOWERCASE_KEYS"))
			{
				vt = ValueType.UPPER_CASE_STRING;
			}

			return vt;
		}

		/// <summary>
		/// Utility method. Do not change.
		/// 
		/// </summary>
		public virtual IProviderInfoObjectMember addMember(ProviderHierarchy hierarchy, MemberAccessor memberAccessor, MemberPresentationAccessor memberPresentationAccessor, IRfcStructure member, IRfcTable memberPresentation, bool skipPresentations, PresentationType presentationType)
		{
			// Passes no list of members to reuse.
			return this.addMember(hierarchy, memberAccessor, memberPresentationAccessor, member, memberPresentation, skipPresentations, presentationType, null);
		}

		/// <summary>
		/// Returns the member having the given value in the given presentation.
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject </seealso>
		public virtual IProviderInfoObjectMember getMember(string name, Presentation presentation)
		{
			if (object.ReferenceEquals(name, null))
			{
				return null;
			}
			// KEY lookups use the name cache and the key-based read of getMember(string).
			if (object.ReferenceEquals(presentation, Presentation.KEY))
			{
				return this.getMember(name);
			}

			// Any other presentation first searches the cached values, accepting the first hit.
			IProviderInfoObjectMember m = this.getCachedMember(name, presentation);

			if (!object.ReferenceEquals(m, null))
			{
				return m;
			}

			// In dark mode, a non-empty value that is not cached becomes a literal member carrying
			// the value as KEY.
			if (darkMemberCreationMode && java.lang.String.instancehelper_length(name) > 0)
			{
				IProviderLiteralMember darkMember;
				darkMember = createPresentationLiteralMember();
				darkMember.setValue(Presentation.KEY, name);
				return darkMember;
			}

			IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_MEMBERS");

			IRfcStructure tables = rfcFunction.getTablesParameters();
			IRfcTable sels = rfcFunction.getImportTableParameter("I_T_SELECTION");
			sels.appendRow();
			sels.firstRow();
			((IRfcStructure) sels).set("OPERATOR", "EQ");
			((IRfcStructure) sels).set("SIGN", "I");
			((IRfcStructure) sels).set("PRESENTATION", RsbolConverter.PresentationBicsToRsbol(presentation));
			((IRfcStructure) sels).set("LOW", name);
			prepareForMemberAccess(sels);

			IRfcStructure imp = rfcFunction.getImportingParameters();
			adjustReadModeForMemberAccess(imp, true);
			imp.set("I_CHARACTERISTIC_NAME", this.getName());
			imp.set("I_MAX_ROWS", 1);
			rfcFunction.execute();
			IRfcTable members1 = tables.getTable("E_T_MEMBERS");
			IRfcTable memberPresentations = rfcFunction.getExportTableParameter("E_T_MEMBER_PRESENTATION");

			// addMembers registers the loaded member, so the next lookup finds it in the cache. It
			// returns the first loaded member or null.
			List loadedMembers = this.addMembers(null, members1, memberPresentations, PresentationType.MEMBER_ACCESS);
			if (loadedMembers.size() > 0)
			{
				return (IProviderInfoObjectMember) loadedMembers.get(0);
			}

			return null;
		}

		/// <summary>
		/// Retrieves the given presentations for all cached members.
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject </seealso>
		public virtual void retrievePresentations(Collection presentations)
		{
			// Covers every member in the sid map, nodes included.
			this.retrievePresentations(presentations, this.membersMap.values());
		}

		/// <seealso cref= IProviderInfoObject#getMembers() </seealso>
		public virtual List getMembers(List names)
		{
			// Reuses cached members and reads only the names that are missing.
			return this.getMembers(names, false);
		}

		/// <summary>
		/// Utility method. Do not change.
		/// 
		/// </summary>
		public virtual int countMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
		{
			IRfcFunction f = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_MEMBERS");

			IRfcStructure regulars = f.getImportingParameters();
			IRfcStructure ts = f.getTablesParameters();
			regulars.set("I_CHARACTERISTIC_NAME", this.getName());
			// If the function can count, only the number is requested. Otherwise all matching rows
			// are read without a limit and counted on the client.
			if (regulars.hasField("I_ONLY_COUNT"))
			{
				regulars.set("I_ONLY_COUNT", true);
			}
			else
			{
				regulars.set("I_MAX_ROWS", 0);
			}

			if (!object.ReferenceEquals(searchSelection, null))
			{
				IRfcTable i_t_selection;
				// The selection is set up as in getMembersSubList.
				if (searchSelection is ProviderComponentList)
				{
					i_t_selection = ((ProviderComponentList) searchSelection).getRfcSelectionMemberList();
					f.setImportTableParameter("I_T_SELECTION", i_t_selection);
					prepareForMemberAccess(i_t_selection);
				}
				else
				{
					i_t_selection = f.getImportTableParameter("I_T_SELECTION");
					i_t_selection.appendRow();
					i_t_selection.lastRow();
					((IRfcStructure) i_t_selection).setCorrespondingFields(((ProviderComponent) searchSelection).getState());
					prepareForMemberAccess(i_t_selection);
				}
			}
			else
			{
				prepareForMemberAccess(null);
			}

			if (!object.ReferenceEquals(spaceRestriction, null))
			{
				regulars.set("I_TSX_ADDITIONAL_SELECTION", ((ProviderSelection) spaceRestriction).getRfcSelectionContainer());
			}

			adjustReadModeForMemberAccess(regulars, false);
			f.execute();

			if (regulars.hasField("I_ONLY_COUNT"))
			{
				IRfcStructure ex = f.getExportingParameters();
				return ex.getInt("E_COUNT");
			}

			IRfcTable members = ts.getTable("E_T_MEMBERS");
			return ((List) members).size();
		}

		/// <summary>
		/// Reads the members referenced by the given selection table, using cached members where
		/// possible. </summary>
		/// <param name="rfcSelection"> selection table </param>
		/// <returns> list of members </returns>
		public virtual List prepareForSelectionMemberAccess(IRfcTable rfcSelection)
		{


			// An empty selection table yields the shared empty list with no server call.
			if (((List) rfcSelection).size() == 0)
			{
				return Collections.EMPTY_LIST;
			}

			IRfcFunction f = null;
			IRfcStructure tables = null;
			IRfcTable sels = null;
			string name1 = null;
			string name2 = null;
			rfcSelection.beforeFirstRow();

			// Capacity for up to two members, low and high, per selection row.
			ArrayList members = new ArrayList(2 * ((List) rfcSelection).size());

			while (rfcSelection.nextRow())
			{
				int useLow = 0;
				int useHigh = 0;

				string Operation = ((IRfcStructure) rfcSelection).getString("OPERATOR");
				string high = ((IRfcStructure) rfcSelection).getString("HIGH");
				// EQ and NE rows are resolved by their low value only when HIGH is empty. BT and
				// NB rows use both bounds, LT, LE, GT and GE use the low value, and other
				// operators resolve nothing.
				if (((string) "EQ").Equals(Operation))
				{
					if (object.ReferenceEquals(high, null) || java.lang.String.instancehelper_length(high) == 0)
					{
						useLow = 1;
					}
				}
				else if (((string) "BT").Equals(Operation))
				{
					useLow = 1;
					useHigh = 1;
				}
				else if (((string) "LT").Equals(Operation))
				{
					useLow = 1;
				}
				else if (((string) "LE").Equals(Operation))
				{
					useLow = 1;
				}
				else if (((string) "GT").Equals(Operation))
				{
					useLow = 1;
				}
				else if (((string) "GE").Equals(Operation))
				{
					useLow = 1;
				}
				else if (((string) "NE").Equals(Operation))
				{
					if (object.ReferenceEquals(high, null) || java.lang.String.instancehelper_length(high) == 0)
					{
						useLow = 1;
					}
				}
				else if (((string) "NB").Equals(Operation))
				{
					useLow = 1;
					useHigh = 1;
				}

				// Values that are exit variables are not member names, so they are not resolved.
				if (useLow != 0 && ((IRfcStructure) rfcSelection).getBoolean("LOW_IS_EXIT_VARIABLE"))
				{
					useLow = 0;
				}
				if (useHigh != 0 && ((IRfcStructure) rfcSelection).getBoolean("HIGH_IS_EXIT_VARIABLE"))
				{
					useHigh = 0;
				}

				if (useLow != 0 || useHigh != 0)
				{
					// The row's presentation code is converted once and used for both bounds.
					Presentation pO = RsbolConverter.PresentationRsbolToBics(((IRfcStructure) rfcSelection).getInt("PRESENTATION"));

					if (useLow != 0)
					{
						name1 = ((IRfcStructure) rfcSelection).getString("LOW");
						// In dark mode, a non-empty low value becomes a literal member and needs
						// no server read.
						if (darkMemberCreationMode && !object.ReferenceEquals(name1, null) && java.lang.String.instancehelper_length(name1) > 0)
						{
							IProviderLiteralMember darkMember = createPresentationLiteralMember();
							darkMember.setValue(Presentation.KEY, name1);

							members.add(darkMember);
							useLow = 0;
						}
						else
						{
							// The low value is searched in the cache under its simplified
							// presentation, and a hit needs no server read.
							IProviderInfoObjectMember member1 = this.getCachedMember(name1, simplifyPresentation(pO));
							if (!object.ReferenceEquals(member1, null))
							{
								useLow = 0;
								members.add(member1);
							}
						}
					}

					if (useHigh != 0)
					{
						name2 = ((IRfcStructure) rfcSelection).getString("HIGH");
						if (darkMemberCreationMode && !object.ReferenceEquals(name2, null) && java.lang.String.instancehelper_length(name2) > 0)
						{
							IProviderLiteralMember darkMember = createPresentationLiteralMember();
							darkMember.setValue(Presentation.KEY, name2);

							members.add(darkMember);
							useHigh = 0;
						}
						else
						{
							// The high value is searched in the cache with pO as is.
							IProviderInfoObjectMember member2 = this.getCachedMember(name2, pO);
							if (!object.ReferenceEquals(member2, null))
							{
								useHigh = 0;
								members.add(member2);
							}
						}
					}

					// The function is created only when the first value needs the server. All
					// later unresolved values are appended to the same selection table.
					if (object.ReferenceEquals(f, null))
					{
						if (useLow != 0 || useHigh != 0)
						{
							f = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_MEMBERS");

							IRfcStructure regulars = f.getImportingParameters();
							tables = f.getTablesParameters();
							regulars.set("I_CHARACTERISTIC_NAME", this.getName());
							sels = f.getImportTableParameter("I_T_SELECTION");
							adjustReadModeForMemberAccess(regulars, false);
						}
					}
					if (!object.ReferenceEquals(sels, null))
					{
						// Each unresolved bound becomes its own include-equal row with the value
						// in LOW, so a BT row is resolved as two single values.
						if (useLow != 0)
						{
							sels.appendRow();
							((IRfcStructure) sels).set("SIGN", "I");
							((IRfcStructure) sels).set("OPERATOR", "EQ");
							((IRfcStructure) sels).set("PRESENTATION", ((IRfcStructure) rfcSelection).getInt("PRESENTATION"));
							((IRfcStructure) sels).set("LOW", name1);
						}
						if (useHigh != 0)
						{
							sels.appendRow();
							((IRfcStructure) sels).set("SIGN", "I");
							((IRfcStructure) sels).set("OPERATOR", "EQ");
							((IRfcStructure) sels).set("PRESENTATION", ((IRfcStructure) rfcSelection).getInt("PRESENTATION"));
							((IRfcStructure) sels).set("LOW", name2);
						}
					}
				}
			}

			if (!object.ReferenceEquals(f, null) && !object.ReferenceEquals(sels, null) && !object.ReferenceEquals(tables, null))
			{
				prepareForMemberAccess(sels);

				int numberOfSels = ((List) sels).size();
				if (numberOfSels > 0)
				{
					IRfcStructure regulars = f.getImportingParameters();
					// The row limit depends on the number of selection rows: one row allows 1, or
					// 2 for a variable characteristic. Several rows allow 50 each, so 3 rows give
					// 150.
					if (numberOfSels == 1)
					{
						if (this is ProviderVariableCharacteristic)
						{
							regulars.set("I_MAX_ROWS", 2);
						}
						else
						{
							regulars.set("I_MAX_ROWS", 1);
						}
					}
					else
					{
						regulars.set("I_MAX_ROWS", numberOfSels * 50);
					}

					f.execute();

					IRfcTable members1 = tables.getTable("E_T_MEMBERS");
					IRfcTable memberPresentations = f.getExportTableParameter("E_T_MEMBER_PRESENTATION");

					IStatisticEvent statisticEvent = this.m_statisticManager.startProfilingEvent("ProviderCharacteristics:getMembers-fill");

					members1.firstRow();
					if (object.ReferenceEquals(memberAccessor, null))
					{
						memberAccessor = new MemberAccessor(members1);
					}
					if (object.ReferenceEquals(memberPresentationAccessor, null))
					{
						memberPresentationAccessor = new MemberPresentationAccessor(memberPresentations);
					}
					for (int i = 0, j = ((List) members1).size();i < j;i++)
					{
						// Server members follow the cached and dark ones. A member resolved by
						// more than one row can appear more than once.
						members.add(this.addMember(null, memberAccessor, memberPresentationAccessor, (IRfcStructure) members1, memberPresentations, PresentationType.MEMBER_ACCESS));

						members1.nextRow();
					}
					this.m_statisticManager.endEvent(statisticEvent);
				}
			}

			return members;
		}

		/// <summary>
		/// Utility Method. Do not change.
		/// </summary>
		public virtual bool isCompatible(IProviderInfoObject other)
		{
			// Only ProviderInfoObject instances with the same base name qualify. If the base name
			// is empty, the technical names must match as well.
			if (other is ProviderInfoObject && this.getBaseInfoObjectName().Equals(other.getBaseInfoObjectName()))
			{
				if (java.lang.String.instancehelper_length(this.getBaseInfoObjectName()) > 0)
				{
					return true;
				}
				return other.getName().Equals(this.getName());
			}
			return false;
		}

		/// <summary>
		/// Do not extend this method! </summary>
		public virtual Presentation getMemberPresentationForSelection(Selection.ComponentType componentType)
		{
			// Single members and non-compound objects use KEY, which getPresentations always
			// lists, so this branch returns KEY.
			if (object.ReferenceEquals(componentType, Selection.ComponentType.SINGLE_MEMBER) || !this.isCompound())
			{
				if (this.getPresentations().contains(Presentation.KEY))
				{
					return Presentation.KEY;
				}
				if (this.getPresentations().contains(Presentation.DISPLAY_KEY))
				{
					return Presentation.DISPLAY_KEY;
				}
			}

			// Compound objects with other component types use the key without compounding, which
			// getPresentations lists for every compound object.
			if (this.getPresentations().contains(Presentation.KEY_NOT_COMPOUND))
			{
				return Presentation.KEY_NOT_COMPOUND;
			}

			return Presentation.DISPLAY_KEY_NOT_COMPOUND;
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject </seealso>
		public virtual bool supports(CapabilityBase capability)
		{
			// Checks membership in the live capability list that the constructor filled.
			return this.capabilities.contains(capability);
		}

		/// <seealso cref= IProviderInfoObject#getSupportedCapabilities() () </seealso>
		public virtual List getSupportedCapabilities()
		{
			// Returns the internal list, not a copy.
			return this.capabilities;
		}

		/// <summary>
		/// Do not extend this method! </summary>
		/// <seealso cref= IProviderInfoObject</seealso>
		public virtual Selection.SelectionPresentationType getDefaultSelectorPresentation()
		{
			// Maps the codes "0" to "7" of DEFAULT_SELECTOR_PRSNT to selector presentation types.
			// Any other value, null included, gives SELECTOR.
			string defaultSelectionPresentationType = this.metaData.getString("DEFAULT_SELECTOR_PRSNT");
			if (((string) "0").Equals(defaultSelectionPresentationType))
			{
				return Selection.SelectionPresentationType.SELECTOR_WITH_MEMBERS;
			}
			if (((string) "1").Equals(defaultSelectionPresentationType))
			{
				return Selection.SelectionPresentationType.INPUT_FIELD;
			}
			if (((string) "2").Equals(defaultSelectionPresentationType))
			{
				return Selection.SelectionPresentationType.INPUT_FIELD_WITH_VALUE_HELP;
			}
			if (((string) "3").Equals(defaultSelectionPresentationType))
			{
				return Selection.SelectionPresentationType.RADIO_BUTTONS;
			}
			if (((string) "4").Equals(defaultSelectionPresentationType))
			{
				return Selection.SelectionPresentationType.DROP_DOWN_BOX;
			}
			if (((string) "5").Equals(defaultSelectionPresentationType))
			{
				return Selection.SelectionPresentationType.COMBO_BOX;
			}
			if (((string) "6").Equals(defaultSelectionPresentationType))
			{
				return Selection.SelectionPresentationType.VALUE_HELP;
			}
			if (((string) "7").Equals(defaultSelectionPresentationType))
			{
				return Selection.SelectionPresentationType.CHECK_BOXES;
			}

			return Selection.SelectionPresentationType.SELECTOR;
		}

		/// <seealso cref= IProviderInfoObjectPlanning#haveMembersText() </seealso>
		public virtual bool haveMembersText()
		{
			// TEXT is listed only when at least one specific text exists.
			return this.getPresentations().contains(Presentation.TEXT);
		}

		/// <summary>
		/// Do not extend this method. </summary>
		/// <seealso cref= IProviderMdBusinessObjectContext </seealso>
		public virtual IProviderMdBusinessObjectContext getBusinessObjectContext()
		{
			// Only a non-empty BO_NAME yields a context, and a new context is built on every call.
			string businessObjectName = null;
			if (this.metaData.hasField("BO_NAME"))
			{
				businessObjectName = this.metaData.getString("BO_NAME");
			}

			if ((!object.ReferenceEquals(businessObjectName, null)) && java.lang.String.instancehelper_length(businessObjectName) > 0)
			{
				return new ProviderBusinessObjectContext(this.metaData);
			}

			return null;
		}

		/// <summary>
		/// Do not extend this method. </summary>
		public virtual IProviderHierarchy getFixSelectionHierarchy(IProviderMdHierarchy mdHierarchy)
		{
			// Every result, the fallback included, is cached per metadata hierarchy, so each key
			// is resolved once. A null hierarchy goes straight to the fallback.
			if (this.fixSelectionHierarchies == null)
			{
				this.fixSelectionHierarchies = new HashMap();
			}
			object result = (IProviderHierarchy) this.fixSelectionHierarchies.get(mdHierarchy);
			if (object.ReferenceEquals(result, null))
			{
				if (!object.ReferenceEquals(mdHierarchy, null))
				{
					// Version 0 stands for a service that is not a ProviderSelectionObject. It is
					// allowed through here and replaced below with the master-data selector's
					// version.
					int abapVersion = 0;
					if (this.service is ProviderSelectionObject)
					{
						abapVersion = ((ProviderSelectionObject) this.service).getAbapVersion();
					}
					if (abapVersion > 3 || abapVersion == 0)
					{
						// The master-data selector is created once, for this characteristic's name
						// in a query view or for its base name otherwise. It takes the system
						// alias, due date and info provider where these are available.
						if (this.masterDataSelector == null)
						{
							IProviderSelectorServiceDescription selectorSD = (IProviderSelectorServiceDescription) IProviderSelector.SERVICE_TYPE_SELECTOR.createServiceDescription(this.getApplication());
							if (this.service is ISystemService)
							{
								selectorSD.setSystemAlias(this.service.getSystemDescription().getSystemAlias());
							}
							if (this is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvCharacteristic)
							{
								selectorSD.getCharacteristicNames().add(this.getName());
							}
							else
							{
								selectorSD.getCharacteristicNames().add(this.getBaseInfoObjectName());
							}
							if (this.service is IProviderSelector)
							{
								selectorSD.setDueDate(((IProviderSelector) this.service).getDueDate());
							}
							if (!object.ReferenceEquals(this.getInfoProviderName(), null))
							{
								selectorSD.getPropertiesExt().put("INFO_PROVIDER", this.getInfoProviderName());
							}
							this.masterDataSelector = (IProviderSelector)((IServiceDescription) selectorSD).createService((IServiceManagement) this.service.getApplication(), this.service);
						}
						if (!object.ReferenceEquals(this.masterDataSelector, null))
						{
							if (abapVersion == 0)
							{
								abapVersion = ((ProviderSelectionObject) this.masterDataSelector).getAbapVersion();
							}
							if (abapVersion > 3)
							{
								// Searches the selector's characteristics for the one with the
								// same base name, and activates the hierarchy with the requested
								// name, version and valid-from date on it.
								ProviderCharacteristic mdSelectorCharacteristic = null;
								Iterator it = this.masterDataSelector.getCharacteristics().iterator();
								while (it.hasNext())
								{
									mdSelectorCharacteristic = (ProviderCharacteristic) it.next();
									if (this.getBaseInfoObjectName().Equals(mdSelectorCharacteristic.getBaseInfoObjectName()))
									{
										break;
									}
									mdSelectorCharacteristic = null;
								}
								if (!object.ReferenceEquals(mdSelectorCharacteristic, null))
								{
									IProviderMdHierarchy realHierarchy = mdSelectorCharacteristic.getMdHierarchy(mdHierarchy.getHierarchyName(), mdHierarchy.getVersion(), mdHierarchy.getValidFrom());
									if (!object.ReferenceEquals(realHierarchy, null))
									{
										mdSelectorCharacteristic.setHierarchy(realHierarchy, true);
										result = mdSelectorCharacteristic.getHierarchy();
									}
								}
							}
						}
					}
				}

				// If the hierarchy cannot be resolved this way, a ProviderFixSelectionHierarchy on
				// the service is used and cached.
				if (object.ReferenceEquals(result, null))
				{
					result = new ProviderFixSelectionHierarchy(this.service);
				}

				this.fixSelectionHierarchies.put(mdHierarchy, result);
			}

			return (IProviderHierarchy) result;
		}

		/// <summary>
		/// Do not extend this method. </summary>
		public virtual int getPresentationLength(Presentation presentation)
		{
			// Fixed lengths for the specific texts: short 20, medium 40, long 60. Every other
			// presentation gives 0.
			if (object.ReferenceEquals(presentation, Presentation.SHORT_TEXT))
			{
				return 20;
			}
			if (object.ReferenceEquals(presentation, Presentation.MIDDLE_TEXT))
			{
				return 40;
			}
			if (object.ReferenceEquals(presentation, Presentation.LONG_TEXT))
			{
				return 60;
			}
			return 0;
		}

		/// <summary>
		/// Do not extend this method. </summary>
		public virtual VisualizationLevel getDefaultVisualizationLevel()
		{
			return this.defaultVisualizationLevel;
		}

		/// <summary>
		/// Do not extend this method. </summary>
		/// <seealso cref= IProviderInfoObject </seealso>
		public virtual IProviderMembersExit getMembersExit(string name)
		{
			// Loads the exit members on demand. Below version 8 the list stays null, so the result
			// is null.
			this.getMembersExits();
			if (!object.ReferenceEquals(membersExits, null))
			{
				return (IProviderMembersExit)((IUnmodifiableList) this.membersExits).get(name);
			}
			return null;
		}

		/// <summary>
		/// Do not extend this method. </summary>
		/// <seealso cref= IProviderMemberExitSupport </seealso>
		public virtual bool isSearchByAttributeSupported()
		{
			// Checks the attribute-search capability for version 1.
			return this.isSearchByAttributeSupported(1);
		}

		public virtual bool isDarkMemberCreation()
		{
			return this.darkMemberCreationMode;
		}
	}

}
