/*
 * Wraps the workspace remote function modules (workspaces, local and composite providers, info
 * objects) and maps their ABAP import, export and table parameters to and from the workspace model
 * objects. The high-level methods check the model objects first. They then call a call_ method,
 * passing the connection's SystemInfo.RuntimeId as the destination name and SystemInfo.Alias as
 * the session id. Each call_ method gets its function through GetRfcFunction, which prepares a
 * destination's function list once, then fills the imports, invokes the function and turns export
 * structures and tables into the nested field classes. Success is judged from the returned max
 * message type together with the server's flags, and provider lists go through the connection's
 * Workspaces.UpdateProviders before callers see them. The static _destinations list is shared by
 * every caller and records which destinations were already prepared.
 */
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using SAP.Middleware.Connector;
using System;
using System.Collections.Generic;
using System.Text;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc
{
	/// <summary>
	/// Every method is static and relies on Init, GetInternalRfcFunction, InvokeRfcFunction and
	/// GetMessageType, which it calls without qualification from its CrRfcProxy base.
	/// </summary>
	public class CrWorkspacesRfcProxy : CrRfcProxy
	{

		/// <summary>
		/// Provider-role codes exchanged with the function modules. They are const so the mapping
		/// switches below can use them as case labels; ABAPStringToProviderRole and
		/// ProviderRoleToABAPString convert them to and from CreProviderRole.
		/// </summary>
		public const string RSBOLAP_WSP_PROV_ROLE_LOCAL = "LOCAL";
		public const string RSBOLAP_WSP_PROV_ROLE_CENTRAL = "CENTRAL";
		public const string RSBOLAP_WSP_PROV_ROLE_COMPOSITE = "COMPOSITE";
		public const string RSBOLAP_WSP_PROV_ROLE_NOT_IN_WSP = "NOT_IN_WSP";
		public const string RSBOLAP_WSP_PROV_ROLE_TRANSQUERY = "TRANSQUERY";

		/// <summary>
		/// ABAP data-type codes for upload columns. CHAR and STRG both read back as NOKF_CHAR, and
		/// NOKF_CHAR is written as STRG, so a column reported as CHAR is sent back as STRG after a
		/// round trip.
		/// </summary>
		public const string DATA_TYPE_TIMS = "TIMS";
		public const string DATA_TYPE_DATS = "DATS";
		public const string DATA_TYPE_CHAR = "CHAR";
		public const string DATA_TYPE_DEC = "DEC";
		public const string DATA_TYPE_FLTP = "FLTP";
		public const string DATA_TYPE_INT = "INT4";
		public const string DATA_TYPE_STRG = "STRG";

		#region RFC Functions

		/// <summary>
		/// Names of the remote function modules. They must stay declared above _rfcFunctions,
		/// because static field initializers run in textual order and moving them below would put
		/// nulls into that list.
		/// </summary>
		public static string RFC_RSBOLAP_WSP_GET_LIST = "RSBOLAP_WSP_GET_LIST";
		public static string RFC_RSBOLAP_WSP_IOBJ_GET_DETAILS = "RSBOLAP_WSP_IOBJ_GET_DETAILS";
		public static string RFC_RSBOLAP_WSP_IOBJ_GET_LIST_CTRL = "RSBOLAP_WSP_IOBJ_GET_LIST_CTRL";
		public static string RFC_RSBOLAP_WSP_NAME_CHECK = "RSBOLAP_WSP_NAME_CHECK";
		public static string RFC_RSBOLAP_WSP_PROV_CREATE_COMP = "RSBOLAP_WSP_PROV_CREATE_COMP";
		public static string RFC_RSBOLAP_WSP_PROV_CREATE_LOCAL = "RSBOLAP_WSP_PROV_CREATE_LOCAL";
		public static string RFC_RSBOLAP_WSP_PROV_DELETE = "RSBOLAP_WSP_PROV_DELETE";
		public static string RFC_RSBOLAP_WSP_PROV_GET_DETAILS = "RSBOLAP_WSP_PROV_GET_DETAILS";
		public static string RFC_RSBOLAP_WSP_PROV_GET_DTLS_COMP = "RSBOLAP_WSP_PROV_GET_DTLS_COMP";
		public static string RFC_RSBOLAP_WSP_PROV_GET_DTLS_LOCL = "RSBOLAP_WSP_PROV_GET_DTLS_LOCL";
		public static string RFC_RSBOLAP_WSP_PROV_GET_LIST = "RSBOLAP_WSP_PROV_GET_LIST";
		public static string RFC_RSBOLAP_WSP_PROV_UPDATE_COMP = "RSBOLAP_WSP_PROV_UPDATE_COMP";
		public static string RFC_RSBOLAP_WSP_GET_DETAILS = "RSBOLAP_WSP_GET_DETAILS";
		public static string RFC_RSBOLAP_WSP_PROV_UPDATE_LOCAL = "RSBOLAP_WSP_PROV_UPDATE_LOCAL";

		#endregion

		/// <summary>
		/// The 14 function names, handed as one list to CrRfcProxy.Init the first time each
		/// destination is used.
		/// </summary>
		private static readonly List<string> _rfcFunctions = new List<string> { RFC_RSBOLAP_WSP_GET_LIST, RFC_RSBOLAP_WSP_IOBJ_GET_DETAILS,
																				 RFC_RSBOLAP_WSP_IOBJ_GET_LIST_CTRL, RFC_RSBOLAP_WSP_NAME_CHECK,
																				 RFC_RSBOLAP_WSP_PROV_CREATE_COMP, RFC_RSBOLAP_WSP_PROV_CREATE_LOCAL,
																				 RFC_RSBOLAP_WSP_PROV_DELETE, RFC_RSBOLAP_WSP_PROV_GET_DETAILS,
																				 RFC_RSBOLAP_WSP_PROV_GET_DTLS_COMP, RFC_RSBOLAP_WSP_PROV_GET_DTLS_LOCL,
																				 RFC_RSBOLAP_WSP_PROV_GET_LIST, RFC_RSBOLAP_WSP_PROV_UPDATE_COMP, RFC_RSBOLAP_WSP_GET_DETAILS,
																				 RFC_RSBOLAP_WSP_PROV_UPDATE_LOCAL};

		// keep a list of RFC destinations to initialize them only once
		private static readonly List<string> _destinations = new List<string>();

		#region Constructors

		/// <summary>
		/// Private, so the class cannot be instantiated from outside and all work goes through its
		/// static methods.
		/// </summary>
		private CrWorkspacesRfcProxy()
			: base()
		{ }

		#endregion

		#region Functions

		#region Public Function To Access Or Change Workspaces Details

		public static void FillWorkspaceDetails(CrWorkspace iWorkspace)
		{
		}

		#endregion

		#region Public Function To Access Or Change Providers Details

		/// <summary>
		/// Loads the columns of a local provider and the composite providers listed with it, using
		/// the first entry of its Workspaces for the connection. Any missing input returns false
		/// without calling the server. After the call it returns true only when the message type
		/// passes IsValid, the not-a-local-provider flag is false and both lists came back. On
		/// success ColumnInfos is replaced, while iCompositeProviders is appended to and not
		/// cleared. oIsNoLocalProvider mirrors the server flag and stays false when the call never
		/// ran.
		/// </summary>
		public static bool FillProviderLocalDetails(CrProviderLocal iProviderLoacal, List<ICrProviderComposite> iCompositeProviders, out bool oIsNoLocalProvider)
		{
			// 1. prepare output
			oIsNoLocalProvider = false;

			// 2. check input
			if (iProviderLoacal == null)
			{
				return false;
			}

			if (string.IsNullOrEmpty(iProviderLoacal.Name))
			{
				return false;
			}

			if (iCompositeProviders == null)
			{
				return false;
			}

			if (iProviderLoacal.Workspaces == null)
			{
				return false;
			}

			if (iProviderLoacal.Workspaces.Count < 1)
			{
				return false;
			}

			// Only the first workspace is used. It supplies the connection and becomes the
			// workspace of every composite built below.
			ICrWorkspace lWorkspace = iProviderLoacal.Workspaces[0];

			if (lWorkspace == null)
			{
				return false;
			}

			if (lWorkspace.Connection == null)
			{
				return false;
			}

			if (lWorkspace.Connection.SystemInfo == null)
			{
				return false;
			}

			if (lWorkspace.Connection.SystemInfo.Alias == null)
			{
				return false;
			}

			// 3. call RFC

			bool lResult = false;
			List<CrColumnInfo> lLocalProviderColumns;
			string lProvDescr;
			string lMaxMessageType;
			bool lIsNoLocalProvider;
			List<CrWorkspacesRfcProxy.RSBOLAP_S_WSP_PROV_INFO> lCompoundProviders;


			// RuntimeId goes in as the destination name and Alias as the session id, matching the
			// parameter order of the call_ method.
			call_RSBOLAP_WSP_PROV_GET_DTLS_LOCL(lWorkspace.Connection.SystemInfo.RuntimeId, lWorkspace.Connection.SystemInfo.Alias, iProviderLoacal.Name,
				out lLocalProviderColumns,
				out lProvDescr,
				out lMaxMessageType,
				out lIsNoLocalProvider,
				out lCompoundProviders
				);
			oIsNoLocalProvider = lIsNoLocalProvider;

			if (IsValid(lMaxMessageType) && (!lIsNoLocalProvider) && (lLocalProviderColumns != null) && (lCompoundProviders != null))
			{
				lResult = true;
			}

			if (lResult)
			{
				// fill local provider
				iProviderLoacal.ColumnInfos.Clear();

				// ConvertAll with an identity delegate turns the CrColumnInfo list into
				// ICrColumnInfo items, because List<T> is not covariant and AddRange needs the
				// interface type.
				iProviderLoacal.ColumnInfos.AddRange(lLocalProviderColumns.ConvertAll<ICrColumnInfo>(
                     delegate(CrColumnInfo lColInfo)
					 {
 						 return lColInfo;
					 }
				));

				// fill composite providers
				List<ICrProviderBase> helpProvider = new List<ICrProviderBase>();
				// Each server row becomes a new CrProviderComposite tied to the same workspace.
				// The fourth constructor argument is false here, whereas the local providers built
				// in this class pass true.
				foreach (CrWorkspacesRfcProxy.RSBOLAP_S_WSP_PROV_INFO lCPInfos in lCompoundProviders)
				{
					CrProviderComposite lCP = new CrProviderComposite(lCPInfos.PROV_NAME, lCPInfos.PROV_DESCRIPTION, lCPInfos.TLOGO, false, lCPInfos.OBJNM);
					lCP.Workspaces.Add(lWorkspace);

					helpProvider.Add(lCP);
				}

				// The list returned by UpdateProviders replaces the freshly built one, so callers
				// receive the provider objects the connection hands back.
				helpProvider = lWorkspace.Connection.Workspaces.UpdateProviders(helpProvider);
				// The as cast yields null for any returned entry that is not an
				// ICrProviderComposite, and such nulls are appended as they are.
				iCompositeProviders.AddRange(helpProvider.ConvertAll<ICrProviderComposite>(delegate (ICrProviderBase lProv) { return lProv as ICrProviderComposite; }));

			}

			// 4. return result
			return lResult;
		}

		/// <summary>
		/// Re-uploads CSV data into an existing local provider. It returns false without calling
		/// the server when the config, its workspace, the connection or the CSV settings is null.
		/// Otherwise the result is true only when the message type passes IsValid and the server
		/// did not report that the name is not a local provider.
		/// </summary>
		public static bool UpdateLocalProvider(CrProviderLocalConfig iConfig, CrCsvSettings iCsvSettings, out bool oIsNoLocalProvider)
		{
			bool lResult = false;
			oIsNoLocalProvider = false;

			if (iConfig == null)
			{
				return false;
			}

			if (iConfig.Workspace == null)
			{
				return false;
			}

			if (iConfig.Workspace.Connection == null)
			{
				return false;
			}

			if (iCsvSettings == null)
			{
				return false;
			}

			string lMaxMessageType;

			// Destination and session come from the config's own workspace connection, not from a
			// provider's Workspaces list.
			call_RSBOLAP_WSP_PROV_UPDATE_LOCAL(iConfig.Workspace.Connection.SystemInfo.RuntimeId, iConfig.Workspace.Connection.SystemInfo.Alias,
				iConfig, iCsvSettings,
			    out oIsNoLocalProvider,
				out lMaxMessageType
				);

			if (IsValid(lMaxMessageType) && (!oIsNoLocalProvider))
			{
				lResult = true;
			}

			return lResult;
		}

		private static bool IsValid(string iMaxMessageType)
		{
			return ((string.IsNullOrEmpty(iMaxMessageType)) ||
				iMaxMessageType == "S" ||
				iMaxMessageType == "I" ||
				iMaxMessageType == "W");
		}

		/// <summary>
		/// Creates a local provider from uploaded CSV data in the config's workspace. It returns
		/// false without calling the server on a missing config, workspace, connection or CSV
		/// settings. On success it looks the provider up again by its technical name before
		/// returning true.
		/// </summary>
		public static bool CreateLocalProvider(CrProviderLocalConfig iLocalConfig, CrCsvSettings iCsvSettings, out bool oInvalidProvName, out bool oCompoundInfoObjectIsMissing)
		{
			bool lResult = false;
			oInvalidProvName = false;

			oCompoundInfoObjectIsMissing = false;
			if (iLocalConfig == null)
			{
				return false;
			}

			if (iLocalConfig.Workspace == null)
			{
				return false;
			}

			if (iLocalConfig.Workspace.Connection == null)
			{
				return false;
			}

			if (iCsvSettings == null)
			{
				return false;
			}

			string lMaxMessageType;

			// The workspace name is passed on its own. The config supplies the provider name,
			// description, column list and CSV text to the call.
			call_RSBOLAP_WSP_PROV_CREATE_LOCAL(iLocalConfig.Workspace.Connection.SystemInfo.RuntimeId, iLocalConfig.Workspace.Connection.SystemInfo.Alias,
				iLocalConfig.Workspace.Name,
				iLocalConfig,
				iCsvSettings,
				out oInvalidProvName,
				out lMaxMessageType,
				out oCompoundInfoObjectIsMissing
				);

			// Any result other than "E" or "A" counts as success. Both flags must also be false;
			// the name flag stays true when the call never ran.
			if ((lMaxMessageType != "E") && (lMaxMessageType != "A") && (!oInvalidProvName) && (!oCompoundInfoObjectIsMissing))
			{
                // The provider returned by this lookup is discarded, so the line is kept only for
                // the side effect the trailing comment names.
                iLocalConfig.Workspace.Connection.Workspaces.GetProvider(iLocalConfig.GetTechnicalName(), CreReadFromServer.YES);//force the refresh of local provider cache
                lResult = true;
			}

			return lResult;
		}

		/// <summary>
		/// Shorthand for the dimension overload with an empty filter, which lists every local
		/// provider of the workspace.
		/// </summary>
		public static List<ICrProviderLocal> GetLocalProviders(CrWorkspace iWorkspace)
		{
			return GetLocalProviders(iWorkspace, "");
		}

		/// <summary>
		/// Lists the local providers of a workspace, optionally narrowed by a dimension name. It
		/// returns an empty list, never null, when the workspace or its connection is null. The
		/// message type and the unsupported-filter flag are read but not used.
		/// </summary>
		public static List<ICrProviderLocal> GetLocalProviders(CrWorkspace iWorkspace, string iDimensionName)
		{
			List<ICrProviderLocal> lResult = new List<ICrProviderLocal>();
			List<ICrProviderBase> helpResult = new List<ICrProviderBase>();

			if (iWorkspace != null)
			{
				if (iWorkspace.Connection != null)
				{
					string lMaxMessageType;
					bool lUnsupportedFilterBy;

					List<CrWorkspacesRfcProxy.RSBOLAP_S_WSP_PROV_INFO> lProviders = null;
					// Both branches filter by the Local role. The dimension is passed only when
					// non-empty, through the core overload that also sends I_FILTER_BY_DIMENSION.
					if (string.IsNullOrEmpty(iDimensionName))
					{
						lProviders = CrWorkspacesRfcProxy.call_RSBOLAP_WSP_PROV_GET_LIST(iWorkspace.Connection.SystemInfo.RuntimeId, iWorkspace.Connection.SystemInfo.Alias,
							iWorkspace.Name, CrWorkspacesRfcProxy.ProviderRoleToABAPString(CreProviderRole.Local), out lMaxMessageType, out lUnsupportedFilterBy);
					}
					else
					{
                        lProviders = CrWorkspacesRfcProxy.call_RSBOLAP_WSP_PROV_GET_LIST(iWorkspace.Connection.SystemInfo.RuntimeId, iWorkspace.Connection.SystemInfo.Alias,
							iWorkspace.Name, CrWorkspacesRfcProxy.ProviderRoleToABAPString(CreProviderRole.Local), iDimensionName, out lMaxMessageType, out lUnsupportedFilterBy);
					}

					if (lProviders != null)
					{

						// add providers
						foreach (CrWorkspacesRfcProxy.RSBOLAP_S_WSP_PROV_INFO lProviderInfo in lProviders)
						{
							// Built with true as the fourth argument, the same value
							// FillProviderCompositeDetails uses for its part providers.
							CrProviderLocal lProvierLocal = new CrProviderLocal(lProviderInfo.PROV_NAME, lProviderInfo.PROV_DESCRIPTION, lProviderInfo.TLOGO, true, lProviderInfo.OBJNM);
							lProvierLocal.Workspaces.Add(iWorkspace);

							// add result
							lResult.Add(lProvierLocal);
							helpResult.Add(lProvierLocal);
						}
					}

					// update workspace parent connection
					helpResult = iWorkspace.Connection.Workspaces.UpdateProviders(helpResult);
					// Entries that are not ICrProviderLocal become null through the as cast.
					lResult = helpResult.ConvertAll<ICrProviderLocal>(delegate (ICrProviderBase lProv) { return lProv as ICrProviderLocal; });
				}
			}

			return lResult;
		}

		/// <summary>
		/// Picks the check type by exact runtime type. CrProviderLocalConfig gives LOCAL,
		/// CrProviderCompositeConfig gives COMPOSITE, and anything else gives CENTRAL, including a
		/// subclass of either config type.
		/// </summary>
		public static bool CheckName(CrProviderConfig iProvider, bool iIgnoreMessages, out string oNameProposal)
		{
			string lType = "";
			if (iProvider.GetType() == typeof(CrProviderLocalConfig)) lType = CrWorkspacesRfcProxy.RSBOLAP_WSP_PROV_ROLE_LOCAL;
			else if (iProvider.GetType() == typeof(CrProviderCompositeConfig)) lType = CrWorkspacesRfcProxy.RSBOLAP_WSP_PROV_ROLE_COMPOSITE;
			else lType = CrWorkspacesRfcProxy.RSBOLAP_WSP_PROV_ROLE_CENTRAL;
			return CheckName(iProvider, lType, iIgnoreMessages, out oNameProposal);
		}

		/// <summary>
		/// Checks the composite config's query name rather than its provider name, because the
		/// four-argument overload switches to GetQueryTechnicalName for the TRANSQUERY type.
		/// </summary>
		public static bool CheckQueryName(CrProviderCompositeConfig iProvider, bool iIgnoreMessages, out string oNameProposal)
		{
			string lType = CrWorkspacesRfcProxy.RSBOLAP_WSP_PROV_ROLE_TRANSQUERY;
			return CheckName(iProvider, lType, iIgnoreMessages, out oNameProposal);
		}

		/// <summary>
		/// Chosen by overload resolution when the argument's static type is
		/// CrProviderCompositeConfig. It skips the runtime type test of the general overload and
		/// always checks as COMPOSITE.
		/// </summary>
		public static bool CheckName(CrProviderCompositeConfig iProvider, bool iIgnoreMessages, out string oNameProposal)
		{
			return CheckName(iProvider, CrWorkspacesRfcProxy.RSBOLAP_WSP_PROV_ROLE_COMPOSITE, iIgnoreMessages, out oNameProposal);
		}

		/// <summary>
		/// Lists the info objects of a workspace for one provider role. A null workspace, a missing
		/// connection or a call that did not run all yield an empty list, and the not-found flag
		/// and message type are ignored.
		/// </summary>
		internal static List<ICrInfoObject> GetInfoObjects(CrWorkspace iWorkspace, CreProviderRole iProviderRole)
		{
			List<ICrInfoObject> lResult = new List<ICrInfoObject>();

			if (iWorkspace != null)
			{
				if (iWorkspace.Connection != null)
				{
					string lMaxMessageType;
					bool lNoInfoObjectFound;
					List<CrWorkspacesRfcProxy.RSBOLAP_S_WSP_IOBJ> lResultProvider;

					CrWorkspacesRfcProxy.call_RSBOLAP_WSP_IOBJ_GET_LIST_CTRL(iWorkspace.Connection.SystemInfo.RuntimeId, iWorkspace.Connection.SystemInfo.Alias, iWorkspace.Name, CrWorkspacesRfcProxy.ProviderRoleToABAPString(iProviderRole), out lNoInfoObjectFound, out lResultProvider, out lMaxMessageType);

					if (lResultProvider != null)
					{
						foreach (CrWorkspacesRfcProxy.RSBOLAP_S_WSP_IOBJ lInfoObj in lResultProvider)
						{
							// Each server row is wrapped in a CrInfoObject, keeping the order the
							// server returned.
							lResult.Add(new CrInfoObject(lInfoObj));
						}
					}
				}
			}

			return lResult;
		}

		/// <summary>
		/// Asks the server whether a name is valid in the workspace and returns its name proposal
		/// through oNameProposal. The result is the server's E_IS_VALID, forced to false when the
		/// highest message type is A or E. With no provider, workspace or connection it returns
		/// false and an empty proposal. When the call itself does not run, the proposal comes back
		/// null from the call_ method.
		/// </summary>
		public static bool CheckName(CrProviderConfig iProvider, string iType, bool iIgnoreMessages, out string oNameProposal)
		{
			bool lResult = false;
			oNameProposal = "";

			if (iProvider != null)
			{
				CrWorkspace lWorkspace = iProvider.Workspace;
				if (lWorkspace != null && lWorkspace.Connection != null)
				{
					string lMaxMessageType;
					CrProviderCompositeConfig lCompositeConfig = iProvider as CrProviderCompositeConfig;

					// The query name is checked only for the TRANSQUERY type with a composite
					// config. A TRANSQUERY check on any other config falls through and sends the
					// provider's technical name.
					if (iType == RSBOLAP_WSP_PROV_ROLE_TRANSQUERY && lCompositeConfig != null)
					{
						lResult = call_RSBOLAP_WSP_NAME_CHECK(lWorkspace.Connection.SystemInfo.RuntimeId, lWorkspace.Connection.SystemInfo.Alias,
							lWorkspace.Name, lCompositeConfig.GetQueryTechnicalName(), iType, iIgnoreMessages, out oNameProposal, out lMaxMessageType);
					}
					else
					{
						string lTechnicalName = iProvider.GetTechnicalName();
						lResult = call_RSBOLAP_WSP_NAME_CHECK(lWorkspace.Connection.SystemInfo.RuntimeId, lWorkspace.Connection.SystemInfo.Alias,
							lWorkspace.Name, lTechnicalName, iType, iIgnoreMessages, out oNameProposal, out lMaxMessageType);
					}

					// Example: E_IS_VALID true with message type W stays true, while the same
					// answer with message type E becomes false.
					if (lMaxMessageType == "A" || lMaxMessageType == "E")
					{
						lResult = false;
					}
				}
			}

			return lResult;
		}

		#endregion

		#region ABAP<->I-API Mapping Functions

		/// <summary>
		/// Unknown codes, null included, map to NotInWorkspace, the same as NOT_IN_WSP.
		/// </summary>
		public static CreProviderRole ABAPStringToProviderRole(string PROV_ROLE)
		{
			switch (PROV_ROLE)
			{
				case (RSBOLAP_WSP_PROV_ROLE_CENTRAL): return CreProviderRole.Central;
				case (RSBOLAP_WSP_PROV_ROLE_COMPOSITE): return CreProviderRole.Composite;
				case (RSBOLAP_WSP_PROV_ROLE_LOCAL): return CreProviderRole.Local;
				case (RSBOLAP_WSP_PROV_ROLE_TRANSQUERY): return CreProviderRole.TransientQuery;
				case (RSBOLAP_WSP_PROV_ROLE_NOT_IN_WSP): return CreProviderRole.NotInWorkspace;
				default: return CreProviderRole.NotInWorkspace;
			}
		}

		/// <summary>
		/// Inverse of ABAPStringToProviderRole. Any enum value outside the five listed falls back
		/// to NOT_IN_WSP.
		/// </summary>
		public static string ProviderRoleToABAPString(CreProviderRole iProviderRole)
		{
			switch (iProviderRole)
			{
				case CreProviderRole.Central: return RSBOLAP_WSP_PROV_ROLE_CENTRAL;
				case CreProviderRole.Local: return RSBOLAP_WSP_PROV_ROLE_LOCAL;
				case CreProviderRole.Composite: return RSBOLAP_WSP_PROV_ROLE_COMPOSITE;
				case CreProviderRole.TransientQuery: return RSBOLAP_WSP_PROV_ROLE_TRANSQUERY;
				case CreProviderRole.NotInWorkspace: return RSBOLAP_WSP_PROV_ROLE_NOT_IN_WSP;
				default: return RSBOLAP_WSP_PROV_ROLE_NOT_IN_WSP;
			}
		}

		/// <summary>
		/// Maps a server data-type code to a column type. Example: INT4 gives KF_INTEGER, STRG and
		/// CHAR both give NOKF_CHAR, and an unknown or null code gives INITIAL.
		/// </summary>
		public static CreColumnType ABAPStringToColumnType(string DATA_TYPE)
		{
			switch (DATA_TYPE)
			{
				case (DATA_TYPE_TIMS): return CreColumnType.NOKF_TIMS;
				case (DATA_TYPE_DATS): return CreColumnType.NOKF_DATS;
				case (DATA_TYPE_CHAR): return CreColumnType.NOKF_CHAR;
				case (DATA_TYPE_DEC): return CreColumnType.KF_DECIMAL;
				case (DATA_TYPE_FLTP): return CreColumnType.KF_FLOATING_PT;
				case (DATA_TYPE_INT): return CreColumnType.KF_INTEGER;
				case (DATA_TYPE_STRG): return CreColumnType.NOKF_CHAR;
				default: return CreColumnType.INITIAL;
			}
		}

		/// <summary>
		/// Maps a column type to the code sent to the server. Both character types become STRG. The
		/// info-object types and INITIAL give an empty string, which the column mapping below then
		/// sends as the DATA_TYPE.
		/// </summary>
		public static string ColumnTypeToABAPString(CreColumnType iColumnType)
		{
			switch (iColumnType)
			{
				case (CreColumnType.NOKF_TIMS): return DATA_TYPE_TIMS;// time string
				case (CreColumnType.NOKF_DATS): return DATA_TYPE_DATS;// date string
				case (CreColumnType.NOKF_INFO_OBJ): return "";
				case (CreColumnType.NOKF_CHAR): return DATA_TYPE_STRG;// descriptive text
				case (CreColumnType.NOKF_CHAR_INCL_0S): return DATA_TYPE_STRG;//( xls scientific format) descriptive text
				case (CreColumnType.KF_INTEGER): return DATA_TYPE_INT;//key figure Integer
				case (CreColumnType.KF_DECIMAL): return DATA_TYPE_DEC; // key figure decimal
				case (CreColumnType.KF_FLOATING_PT): return DATA_TYPE_FLTP; // key figure floating point
				case (CreColumnType.KF_INFO_OBJECT): return "";
				case (CreColumnType.INITIAL): return "";
				default: return "";
			}
		}


		#endregion

		/// <summary>
		/// Creates a composite provider over the config's part providers, together with its start
		/// query. It returns false before any server call when the config, workspace or connection
		/// is missing or PartProviders is empty. oInvalidCompProvName starts true, so success needs
		/// the call to run and clear it, plus a message type other than E or A.
		/// </summary>
		public static bool CreateCompositeProvider(CrProviderCompositeConfig iConfig, out string oNewQueryName, out bool oInvalidCompProvName)
		{
			bool lResult = false;
			oNewQueryName = "";
			oInvalidCompProvName = true;
			string lMaxMessageType;
			List<string> lPartProviders = new List<string>();

			if (iConfig == null)
			{
				return false;
			}

			if (iConfig.Workspace == null)
			{
				return false;
			}

			if (iConfig.Workspace.Connection == null)
			{
				return false;
			}

			// Only the part providers' Name values are sent, and at least one is required.
			if (iConfig.PartProviders.Count > 0)
			{
				foreach (ICrProviderLocal lProv in iConfig.PartProviders)
				{
					lPartProviders.Add(lProv.Name);
				}
			}
			else
			{
				return false;
			}

			// Arguments follow the call's parameter order: workspace name, provider name and
			// description, query name and description, part names, reference query, the overwrite
			// and union flags, and I_CREATE_VALID_NAME always set to true.
			call_RSBOLAP_WSP_PROV_CREATE_COMP(iConfig.Workspace.Connection.SystemInfo.RuntimeId, iConfig.Workspace.Connection.SystemInfo.Alias,
				iConfig.Workspace.Name, iConfig.GetTechnicalName(),
				iConfig.Description.StringValue, iConfig.GetQueryTechnicalName(),
				iConfig.QueryDescription.StringValue, lPartProviders, iConfig.ReferenceQueryName.StringValue, iConfig.OverwriteExisting.BoolValue, iConfig.Union.BoolValue, true,
				out oNewQueryName,
				out lMaxMessageType,
				out oInvalidCompProvName
				);

			if ((lMaxMessageType != "E") && (lMaxMessageType != "A") && (!oInvalidCompProvName))
			{
				// The returned query name is stored without its first Prefix.Length + 1
				// characters. Example: with a four-character workspace prefix and a
				// twelve-character returned name, the last seven characters are kept.
				if (oNewQueryName != "")
				{
					iConfig.QueryName.StringValue = oNewQueryName.Remove(0, iConfig.Workspace.Prefix.Length + 1);
				}
				lResult = true;
			}

			return lResult;
		}

		/// <summary>
		/// Changes the part providers and union setting of an existing composite provider named by
		/// iConfig.Provider.Name. It returns false before any call on a missing config, workspace
		/// or connection, or an empty PartProviders list. After the call, success needs a message
		/// type other than E or A and a false not-a-composite flag.
		/// </summary>
		public static bool UpdateCompositeProvider(CrProviderCompositeConfig iConfig, out bool oInvalidCompProvider)
		{
			bool lResult = false;
			oInvalidCompProvider = true;
			string lMaxMessageType;
			List<string> lPartProviders = new List<string>();

			if (iConfig == null)
			{
				return false;
			}

			if (iConfig.Workspace == null)
			{
				return false;
			}

			if (iConfig.Workspace.Connection == null)
			{
				return false;
			}

			if (iConfig.PartProviders.Count > 0)
			{
				foreach (ICrProviderLocal lProv in iConfig.PartProviders)
				{
					lPartProviders.Add(lProv.Name);
				}
			}
			else
			{
				return false;
			}

			// Only the provider name, start query, part names and union flag are sent. The
			// description and overwrite settings of the config play no part in an update.
			call_RSBOLAP_WSP_PROV_UPDATE_COMP(iConfig.Workspace.Connection.SystemInfo.RuntimeId, iConfig.Workspace.Connection.SystemInfo.Alias,
				iConfig.Provider.Name, iConfig.GetQueryTechnicalName(), lPartProviders, iConfig.Union.BoolValue,
				out oInvalidCompProvider,
				out lMaxMessageType);

			if ((lMaxMessageType != "E") && (lMaxMessageType != "A") && (!oInvalidCompProvider))
			{
				lResult = true;
			}

			// Runs whether or not the update succeeded and removes one leading exclamation mark
			// from the stored query name. Example: !SALES becomes SALES, while !!SALES becomes
			// !SALES.
			if (iConfig.QueryName.StringValue.StartsWith("!"))
			{
				iConfig.QueryName.StringValue = iConfig.QueryName.StringValue.Remove(0, 1);
			}

			return lResult;
		}

		/// <summary>
		/// Loads the part providers of a composite provider, in step with FillProviderLocalDetails.
		/// It applies the same input checks on the first workspace and the same IsValid test, and
		/// appends the results to iPartProviders after they pass through UpdateProviders.
		/// oIsNoCompositeProvider is set by the call_ method and is false when that call never ran.
		/// </summary>
		public static bool FillProviderCompositeDetails(CrProviderComposite iProviderComposite, List<ICrProviderLocal> iPartProviders, out bool oIsNoCompositeProvider)
		{
			// 1. prepare output
			oIsNoCompositeProvider = false;

			// 2. check input
			if (iProviderComposite == null)
			{
				return false;
			}

			if (string.IsNullOrEmpty(iProviderComposite.Name))
			{
				return false;
			}

			if (iProviderComposite.Workspaces == null)
			{
				return false;
			}

			if (iProviderComposite.Workspaces.Count < 1)
			{
				return false;
			}

			if (iPartProviders == null)
			{
				return false;
			}

			ICrWorkspace lWorkspace = iProviderComposite.Workspaces[0];

			if (lWorkspace == null)
			{
				return false;
			}

			if (lWorkspace.Connection == null)
			{
				return false;
			}

			if (lWorkspace.Connection.SystemInfo == null)
			{
				return false;
			}

			if (lWorkspace.Connection.SystemInfo.Alias == null)
			{
				return false;
			}

			// 3. call RFC

			bool lResult = false;
			string lMaxMessageType;

			// RuntimeId and Alias serve as destination name and session id, as in the local
			// variant.
			List<CrWorkspacesRfcProxy.RSBOLAP_S_WSP_PROV_INFO> lPartProviders = CrWorkspacesRfcProxy.call_RSBOLAP_WSP_PROV_GET_DTLS_COMP(lWorkspace.Connection.SystemInfo.RuntimeId, lWorkspace.Connection.SystemInfo.Alias, iProviderComposite.Name, out lMaxMessageType, out oIsNoCompositeProvider);

			// Example: message type I, flag false and an empty but non-null list gives true.
			if (IsValid(lMaxMessageType) && (oIsNoCompositeProvider == false) && (lPartProviders != null))
			{
				lResult = true;
			}

			if (lResult)
			{
				// fill composite provider parts
				List<ICrProviderBase> helpPartProvider = new List<ICrProviderBase>();
				foreach (CrWorkspacesRfcProxy.RSBOLAP_S_WSP_PROV_INFO lPPInfos in lPartProviders)
				{
					// Part providers are built as CrProviderLocal with true as the fourth
					// argument, each tied to the composite's first workspace.
					CrProviderLocal lPP = new CrProviderLocal(lPPInfos.PROV_NAME, lPPInfos.PROV_DESCRIPTION, lPPInfos.TLOGO, true, lPPInfos.OBJNM);
					lPP.Workspaces.Add(lWorkspace);
					helpPartProvider.Add(lPP);
				}

				helpPartProvider = lWorkspace.Connection.Workspaces.UpdateProviders(helpPartProvider);
				// Entries returned by UpdateProviders that are not ICrProviderLocal become null
				// through the as cast.
				iPartProviders.AddRange(helpPartProvider.ConvertAll<ICrProviderLocal>(delegate (ICrProviderBase lProv) { return lProv as ICrProviderLocal; }));
			}

			// 4. return result
			return lResult;
		}

		#region RFC Invocation Functions

		/// <summary>
		/// Runs CrRfcProxy.Init for a destination only the first time it is seen. The name is
		/// recorded after Init returns, so if Init throws, the next call tries again. The list is
		/// static, so every caller in the process shares this record.
		/// </summary>
		protected static void Init(string iDestinationName)
		{
			// Always true with the 14 names listed above. The test matters only if that list were
			// empty.
			if (_rfcFunctions.Count > 0)
			{
				if (!_destinations.Contains(iDestinationName))
				{
					CrRfcProxy.Init(iDestinationName, _rfcFunctions);

					_destinations.Add(iDestinationName);
				}
			}
		}

		/// <summary>
		/// Every call_ method gets its function through here, so a destination is prepared before
		/// the first function is requested from it. A null return leaves the calling method with
		/// its preset outputs.
		/// </summary>
		protected static IRfcFunction GetRfcFunction(string destinationName, string functionName)
		{
			Init(destinationName);
			return CrRfcProxy.GetInternalRfcFunction(destinationName, functionName);
		}

		#endregion


		#region RFC Call

		/// <summary>
		/// Reads the properties and header of workspace I_WSPNAME. It returns null and leaves both
		/// outs null when the function is unavailable, the name is empty or the invocation fails.
		/// </summary>
		internal static List<RSBOLAP_S_WSP_DETAILS> call_RSBOLAP_WSP_GET_DETAILS(string destinationName,
			string iSessionId,
			string I_WSPNAME, out RSBOLAP_S_WSP_INFO E_S_WSP_HEADER_INFO, out String E_MAX_MESSAGE_TYPE)
		{
			// preset outputs
			List<RSBOLAP_S_WSP_DETAILS> lDetails = null;
			E_S_WSP_HEADER_INFO = null;
			E_MAX_MESSAGE_TYPE = null;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_GET_DETAILS);
			if (rfcFunction != null)
			{
				if (!string.IsNullOrEmpty(I_WSPNAME))
				{
					rfcFunction.SetValue("I_WSPNAME", I_WSPNAME);

					// The destination object is looked up by name on every call, and the session
					// id is passed along to InvokeRfcFunction.
					if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
					{
						// get outs from table fields
						E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");

						IRfcStructure lS_WSP_INFO = rfcFunction.GetStructure("E_S_WSP_HEADER_INFO");
						E_S_WSP_HEADER_INFO = Get_RSBOLAP_S_WSP_INFO_FromRfcStructure(lS_WSP_INFO);

						// Each row keeps all four fields as strings. The list is non-null whenever
						// the table is returned, even when it has no rows.
						IRfcTable lT_DETAILS = rfcFunction.GetTable("E_T_DETAILS");
						if (lT_DETAILS != null)
						{
							lDetails = new List<RSBOLAP_S_WSP_DETAILS>();
							for (int i = 0; i < lT_DETAILS.Count; i++)
							{
								IRfcStructure lStructure = lT_DETAILS[i];

								RSBOLAP_S_WSP_DETAILS lDetail = new RSBOLAP_S_WSP_DETAILS { PROPERTY_KEY = lStructure.GetString("PROPERTY_KEY"), 
																							PROPERTY_DESCR = lStructure.GetString("PROPERTY_DESCR"),
																							VALUE_EXT = lStructure.GetString("VALUE_EXT"), 
																							VALUE_INT = lStructure.GetString("VALUE_INT") };
								lDetails.Add(lDetail);
							}
						}

						// get outs from internal table fields
						GetMessageType(rfcFunction.GetTable("E_T_MESSAGE"), iSessionId);
					}
				}
			}

			// return result
			return lDetails;
		}

        /// <summary>
        /// Lists all workspaces by passing empty filters, which the core overload then leaves
        /// unset.
        /// </summary>
        internal static List<RSBOLAP_S_WSP_INFO> call_RSBOLAP_WSP_GET_LIST(string destinationName, string sessionId,
			out string E_MAX_MESSAGE_TYPE, out bool E_NO_WORKSPACE_FOUND)
		{
			return call_RSBOLAP_WSP_GET_LIST(destinationName, sessionId, "", "", out E_MAX_MESSAGE_TYPE, out E_NO_WORKSPACE_FOUND);
		}

        /// <summary>
        /// Filters by I_FILTER_BY only, with an empty filter string.
        /// </summary>
        internal static List<RSBOLAP_S_WSP_INFO> call_RSBOLAP_WSP_GET_LIST(string destinationName, string sessionId,
			string I_FILTER_BY, out string E_MAX_MESSAGE_TYPE, out bool E_NO_WORKSPACE_FOUND)
		{
			return call_RSBOLAP_WSP_GET_LIST(destinationName, sessionId, I_FILTER_BY, "", out E_MAX_MESSAGE_TYPE, out E_NO_WORKSPACE_FOUND);
		}

        /// <summary>
        /// Core workspace-list call. Empty filter arguments are not set on the function at all. It
        /// returns null when the function is unavailable or the call fails, and otherwise a list
        /// that may be empty.
        /// </summary>
        internal static List<RSBOLAP_S_WSP_INFO> call_RSBOLAP_WSP_GET_LIST(string destinationName, string sessionId,
			string I_FILTER_BY, string I_FILTER_STRING, out string E_MAX_MESSAGE_TYPE, out bool E_NO_WORKSPACE_FOUND)
		{
			// preset outputs
			List<RSBOLAP_S_WSP_INFO> lResult = null;
			E_MAX_MESSAGE_TYPE = null;
			E_NO_WORKSPACE_FOUND = false;

			// call function module
			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_GET_LIST);
			if (rfcFunction != null)
			{
				// fill inputs
				if (!string.IsNullOrEmpty(I_FILTER_BY))
				{
					rfcFunction.SetValue("I_FILTER_BY", I_FILTER_BY);
				}
				if (!string.IsNullOrEmpty(I_FILTER_STRING))
				{
					rfcFunction.SetValue("I_FILTER_STRING", I_FILTER_STRING);
				}

				// invoke RFC
				if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), sessionId))
				{
					// get outputs internal table fields
					E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");
					// E_NO_WORKSPACE_FOUND arrives as an ABAP flag string and is turned into a
					// bool by TlogoProxyHelper.
					E_NO_WORKSPACE_FOUND = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_NO_WORKSPACE_FOUND"));

					// get outputs from tables
					lResult = GetList_RSBOLAP_S_WSP_INFO_FromRfcTable(rfcFunction.GetTable("E_T_WSP_INFO"));

					// get outs from internal table fields
					GetMessageType(rfcFunction.GetTable("E_T_MESSAGE"), sessionId);
				}
			}

			// return result
			return lResult;
		}

		/// <summary>
		/// Reads the header and compound characteristics of one info object. With an empty name or
		/// an unavailable function it returns with all four outs at their presets: false, null,
		/// null and null.
		/// </summary>
		internal static void call_RSBOLAP_WSP_IOBJ_GET_DETAILS(string destinationName, string iSessionId,
			string I_INFOOBJECT_NAME,
			out bool E_NO_INFOOBJECT_FOUND, out RSBOLAP_S_WSP_IOBJ_INFO E_S_IOBJ_INFOS, out List<RSBOLAP_S_WSP_IOBJ> E_T_COMPUND_CHARS, out String E_MAX_MESSAGE_TYPE)
		{
			// preset outputs
			E_NO_INFOOBJECT_FOUND = false;
			E_S_IOBJ_INFOS = null;
			E_T_COMPUND_CHARS = null;
			E_MAX_MESSAGE_TYPE = null;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_IOBJ_GET_DETAILS);

			if (rfcFunction == null)
			{
				return;
			}

			if (!string.IsNullOrEmpty(I_INFOOBJECT_NAME))
			{
				rfcFunction.SetValue("I_INFOOBJECT_NAME", I_INFOOBJECT_NAME);

				if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
				{
					// get outs from table fields
					E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");
					E_NO_INFOOBJECT_FOUND = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_NO_INFOOBJECT_FOUND"));

					IRfcStructure lStructure = rfcFunction.GetStructure("E_S_IOBJ_INFOS");
					E_S_IOBJ_INFOS = Get_RSBOLAP_S_WSP_IOBJ_INFO_FromRfcStructure(lStructure);

					IRfcTable lTable = rfcFunction.GetTable("E_T_COMPUND_CHARS");
					E_T_COMPUND_CHARS = GetList_RSBOLAP_S_WSP_IOBJ_FromRfcTable(lTable);

					// get outs from internal table fields
					GetMessageType(rfcFunction.GetTable("E_T_MESSAGE"), iSessionId);
				}
			}
		}


		/// <summary>
		/// Lists the info objects of a workspace for one provider role. Only I_WSPNAME is required;
		/// the role string is sent even when empty.
		/// </summary>
		internal static void call_RSBOLAP_WSP_IOBJ_GET_LIST_CTRL(string destinationName, string iSessionId,
			string I_WSPNAME, string I_PROV_ROLE,
			out bool E_NO_INFOOBJECT_FOUND, out List<RSBOLAP_S_WSP_IOBJ> E_T_INFOOBJECTS, out String E_MAX_MESSAGE_TYPE)
		{
			// preset outputs
			E_NO_INFOOBJECT_FOUND = false;
			E_T_INFOOBJECTS = null;
			E_MAX_MESSAGE_TYPE = null;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_IOBJ_GET_LIST_CTRL);

			if (rfcFunction == null)
			{
				return;
			}

			if (!string.IsNullOrEmpty(I_WSPNAME))
			{
				rfcFunction.SetValue("I_WSPNAME", I_WSPNAME);
				rfcFunction.SetValue("I_PROV_ROLE", I_PROV_ROLE);

				if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
				{
					// get outs from table fields
					E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");
					E_NO_INFOOBJECT_FOUND = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_NO_INFOOBJECT_FOUND"));

					IRfcTable lTable = rfcFunction.GetTable("E_T_INFOOBJECTS");
					E_T_INFOOBJECTS = GetList_RSBOLAP_S_WSP_IOBJ_FromRfcTable(lTable);

					// get outs from internal table fields
					GetMessageType(rfcFunction.GetTable("E_T_MESSAGE"), iSessionId);
				}
			}
		}

	    /// <summary>
	    /// Public, unlike most call_ methods here. Workspace name, object name and type must all be
	    /// non-empty; otherwise it returns false with null outputs. E_IS_VALID is converted from an
	    /// ABAP flag to the returned bool.
	    /// </summary>
	    public static bool call_RSBOLAP_WSP_NAME_CHECK(string destinationName, string iSessionId,
			string I_WSPNAME, string I_OBJECT_NAME, string I_OBJECT_TYPE, bool iIgnoreMessages,
			out string E_NAME_PROPOSAL, out String E_MAX_MESSAGE_TYPE)
		{
			// preset outputs
			bool lResult = false;
			E_NAME_PROPOSAL = null;
			E_MAX_MESSAGE_TYPE = null;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_NAME_CHECK);

			if (rfcFunction == null)
			{
				return lResult;
			}

			if (!string.IsNullOrEmpty(I_WSPNAME) && !string.IsNullOrEmpty(I_OBJECT_NAME) && !string.IsNullOrEmpty(I_OBJECT_TYPE))
			{
				rfcFunction.SetValue("I_WSPNAME", I_WSPNAME);
				rfcFunction.SetValue("I_OBJECT_NAME", I_OBJECT_NAME);
				rfcFunction.SetValue("I_OBJECT_TYPE", I_OBJECT_TYPE);

				if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
				{
					// get outs from table fields
					lResult = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_IS_VALID"));
					E_NAME_PROPOSAL = rfcFunction.GetString("E_NAME_PROPOSAL");
					E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");

					// get outs from internal table fields
					if (!iIgnoreMessages)
					{
						// When iIgnoreMessages is true, the message table is never passed to
						// GetMessageType, but the max message type read above is still returned.
						GetMessageType(rfcFunction.GetTable("E_T_MESSAGE"), iSessionId);
					}
				}
			}

			// return result
			return lResult;
		}

		/// <summary>
		/// Creates a composite provider. Each required input gates the next: workspace name, then
		/// provider name, then query name, then a non-null part list. If any is missing, nothing is
		/// invoked and the outputs keep their presets, with E_INVALID_COMP_NAME true. Descriptions
		/// and the reference query are optional and are sent only when non-empty.
		/// </summary>
		internal static void call_RSBOLAP_WSP_PROV_CREATE_COMP(string destinationName, string sessionId,
			string I_WSPNAME, string I_COMP_NAME, string I_COMP_DESCRIPTION, string I_COMP_QUERY_NAME, string I_COMP_QUERY_DESCRIPTION,
			List<string> I_T_PART_PROVIDER, string I_QUERY_ON_CENTRAL_PROV, bool I_OVERWRITE_EXIST_COMP, bool I_AS_UNION, bool I_CREATE_VALID_NAME,
			out string E_NEW_QUERY_NAME, out String E_MAX_MESSAGE_TYPE, out bool E_INVALID_COMP_NAME)
		{
			// preset outputs
			E_NEW_QUERY_NAME = null;
			E_MAX_MESSAGE_TYPE = null;
			E_INVALID_COMP_NAME = true;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_PROV_CREATE_COMP);

			if (rfcFunction == null)
			{
				return;
			}

			if (!string.IsNullOrEmpty(I_WSPNAME))
			{
				rfcFunction.SetValue("I_WSPNAME", I_WSPNAME);

				if (!string.IsNullOrEmpty(I_COMP_NAME))
				{
					rfcFunction.SetValue("I_COMP_NAME", I_COMP_NAME);

					if (!string.IsNullOrEmpty(I_COMP_DESCRIPTION))
					{
						rfcFunction.SetValue("I_COMP_DESCRIPTION", I_COMP_DESCRIPTION);
					}

					if (!string.IsNullOrEmpty(I_COMP_QUERY_NAME))
					{
						rfcFunction.SetValue("I_COMP_QUERY_NAME", I_COMP_QUERY_NAME);

						if (!string.IsNullOrEmpty(I_COMP_QUERY_DESCRIPTION))
						{
							rfcFunction.SetValue("I_COMP_QUERY_DESCRIPTION", I_COMP_QUERY_DESCRIPTION);
						}

						if (I_T_PART_PROVIDER != null)
						{
							// Booleans are sent as ABAP flag strings produced by TlogoProxyHelper.
							rfcFunction.SetValue("I_OVERWRITE_EXIST_COMP", TlogoProxyHelper.BoolToAbapString(I_OVERWRITE_EXIST_COMP));
							rfcFunction.SetValue("I_AS_UNION", TlogoProxyHelper.BoolToAbapString(I_AS_UNION));
							rfcFunction.SetValue("I_CREATE_VALID_NAME", TlogoProxyHelper.BoolToAbapString(I_CREATE_VALID_NAME));
							if (!string.IsNullOrEmpty(I_QUERY_ON_CENTRAL_PROV))
							{
								rfcFunction.SetValue("I_QUERY_ON_CENTRAL_PROV", I_QUERY_ON_CENTRAL_PROV);
							}

							IRfcTable lT_PART_PROVIDER = rfcFunction.GetTable("I_T_PART_PROVIDER");
							// Rows are appended in list order, one per part-provider name.
							FillRfcTablePartProviders_RSBOLAP_T_WSP_PROV_NAME(I_T_PART_PROVIDER, lT_PART_PROVIDER);

							if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), sessionId))
							{
								E_NEW_QUERY_NAME = rfcFunction.GetString("E_NEW_QUERY_NAME");
								E_INVALID_COMP_NAME = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_INVALID_COMP_NAME"));

								IRfcTable lTable = (rfcFunction.GetTable("E_T_MESSAGE"));
								// Unlike most call_ methods here, the max message type is taken
								// from the return value of GetMessageType over E_T_MESSAGE, not
								// from an E_MAX_MESSAGE_TYPE export.
								E_MAX_MESSAGE_TYPE = GetMessageType(lTable, sessionId);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates a local provider from CSV text. E_INVALID_PROV_NAME starts true and is cleared
		/// only by a successful invocation. The workspace name and the definition must be present,
		/// and CsvData must not be null because UTF8Encoding.GetBytes rejects null.
		/// </summary>
		internal static void call_RSBOLAP_WSP_PROV_CREATE_LOCAL(string destinationName, string iSessionId,
			string I_WSPNAME, CrProviderLocalConfig iLocalProviderDefinition,
			CrCsvSettings iCsvSettings,
			out bool E_INVALID_PROV_NAME, out String E_MAX_MESSAGE_TYPE,
			out bool E_COMPOUND_IOBJ_IS_MISSING)
		{
			// preset outputs
			E_INVALID_PROV_NAME = true;
			E_MAX_MESSAGE_TYPE = null;
			E_COMPOUND_IOBJ_IS_MISSING = false;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_PROV_CREATE_LOCAL);

			if (rfcFunction == null)
			{
				return;
			}

			if (!string.IsNullOrEmpty(I_WSPNAME))
			{
				rfcFunction.SetValue("I_WSPNAME", I_WSPNAME);

				if (iLocalProviderDefinition != null)
				{
					rfcFunction.SetValue("I_PROVIDER_NAME", iLocalProviderDefinition.GetTechnicalName());
					rfcFunction.SetValue("I_PROVIDER_DESCRIPTION", iLocalProviderDefinition.Description.StringValue);

					IRfcStructure lSettings = rfcFunction.GetStructure("I_S_DATA_CSV_SETTINGS");
					// A null iCsvSettings leaves the settings structure unfilled instead of
					// failing.
					FillRfcSructureFileSettings_RSBOLAP_S_WSP_FILE_SETTINGS(iCsvSettings, lSettings);

					IRfcTable lTable = rfcFunction.GetTable("I_T_DATA_COLUMN_INFO");
					// The definition's column list is passed as it is. Which
					// FillRfcTableColumnMapping overload runs is fixed at compile time by the
					// declared type of ColumnInfos.
					FillRfcTableColumnMapping_RSBOLAP_S_WSP_COLUMN_INFO(iLocalProviderDefinition.ColumnInfos, lTable);

					// CsvData is sent as UTF-8 bytes. GetBytes emits no byte-order mark.
					byte[] lResultByte = (new UTF8Encoding()).GetBytes(iLocalProviderDefinition.CsvData);
					rfcFunction.SetValue("I_DATA_AS_CSV" /*DATA_AS_CSV*/, lResultByte);

					if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
					{
						E_INVALID_PROV_NAME = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_INVALID_PROV_NAME"));
						E_COMPOUND_IOBJ_IS_MISSING = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_COMPOUND_IOBJ_IS_MISSING"));

						IRfcTable lT_DATA_COLUMN_INFO = rfcFunction.GetTable("E_T_MESSAGE");
						// As in the composite create, the message type comes from GetMessageType
						// over E_T_MESSAGE.
						E_MAX_MESSAGE_TYPE = GetMessageType(lT_DATA_COLUMN_INFO, iSessionId);
					}
				}
			}
		}


		/// <summary>
		/// Always passes true for I_DELETE_MY_PROVIDERS_ONLY. The private overload that takes this
		/// flag is called only from here.
		/// </summary>
		internal static void call_RSBOLAP_WSP_PROV_DELETE(string destinationName, string iSessionId,
			string I_PROVIDER_NAME,
			out bool E_WRONG_PROV_TYPE_FOR_DELETION, out bool E_PROV_NOT_FOUND, out String E_MAX_MESSAGE_TYPE,
			out bool E_USER_IS_NOT_CREATOR)
		{
			call_RSBOLAP_WSP_PROV_DELETE(destinationName, iSessionId, I_PROVIDER_NAME, true, out E_WRONG_PROV_TYPE_FOR_DELETION, out E_PROV_NOT_FOUND, out E_MAX_MESSAGE_TYPE, out E_USER_IS_NOT_CREATOR);
		}

		/// <summary>
		/// Deletes one provider. An empty name or an unavailable function leaves all four outs at
		/// false or null; otherwise each flag is read from its ABAP export.
		/// </summary>
		private static void call_RSBOLAP_WSP_PROV_DELETE(string destinationName, string iSessionId,
			string I_PROVIDER_NAME, bool I_DELETE_MY_PROVIDERS_ONLY,
			out bool E_WRONG_PROV_TYPE_FOR_DELETION, out bool E_PROV_NOT_FOUND, out String E_MAX_MESSAGE_TYPE,
			out bool E_USER_IS_NOT_CREATOR)
		{
			// preset outputs
			E_PROV_NOT_FOUND = false;
			E_WRONG_PROV_TYPE_FOR_DELETION = false;
			E_MAX_MESSAGE_TYPE = null;
			E_USER_IS_NOT_CREATOR = false;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_PROV_DELETE);

			if (rfcFunction != null)
			{
				if (!string.IsNullOrEmpty(I_PROVIDER_NAME))
				{
					rfcFunction.SetValue("I_PROVIDER_NAME", I_PROVIDER_NAME);
					rfcFunction.SetValue("I_DELETE_MY_PROVIDERS_ONLY" /*DELETE_MY_PROVIDERS_ONLY*/, TlogoProxyHelper.BoolToAbapString(I_DELETE_MY_PROVIDERS_ONLY));

					if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
					{
						E_PROV_NOT_FOUND = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_PROV_NOT_FOUND"));
						E_WRONG_PROV_TYPE_FOR_DELETION = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_WRONG_PROV_TYPE_FOR_DELETION"));
						E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");
						E_USER_IS_NOT_CREATOR = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_USER_IS_NOT_CREATOR"));

						IRfcTable lT_MESSAGE = rfcFunction.GetTable("E_T_MESSAGE");
						GetMessageType(lT_MESSAGE, iSessionId);
					}
				}
			}
		}

        /// <summary>
        /// Returns true when the server did not set E_PROV_NOT_FOUND. It returns false when the
        /// name is empty, the function is unavailable or the call fails. It also returns the
        /// workspace names from E_T_WSP_NAME, without duplicates.
        /// </summary>
        internal static bool call_RSBOLAP_WSP_PROV_GET_DETAILS(string destinationName, string iSessionId,
			string I_PROVIDER_NAME,
			out List<string> E_T_WSP_NAME,
            out RSBOLAP_S_WSP_PROV_INFO E_S_DETAILS,
			out String E_MAX_MESSAGE_TYPE)
		{
			// preset outputs
			bool isProvidersFound = false;
			E_T_WSP_NAME = null;
            E_S_DETAILS  = null;
			E_MAX_MESSAGE_TYPE = null;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_PROV_GET_DETAILS);

			if (rfcFunction != null)
			{
				if (!string.IsNullOrEmpty(I_PROVIDER_NAME))
				{
					rfcFunction.SetValue("I_PROVIDER_NAME", I_PROVIDER_NAME);

					if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
					{
						isProvidersFound = !TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_PROV_NOT_FOUND"));
						E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");

						IRfcTable lT_WSP_NAME = rfcFunction.GetTable("E_T_WSP_NAME");
						if (lT_WSP_NAME != null)
						{
							E_T_WSP_NAME = new List<string>();
							for (int i = 0; i < lT_WSP_NAME.Count; i++)
							{
								// Reads the first field of each row by position. Duplicates are
								// dropped and first-seen order is kept: rows A, B, A give A, B.
								string lTechnicalName = lT_WSP_NAME[i].GetString(0); // get first field

								if (!E_T_WSP_NAME.Contains(lTechnicalName))
								{
									E_T_WSP_NAME.Add(lTechnicalName);
								}
							}
						}

						IRfcStructure lStructure = rfcFunction.GetStructure("E_S_DETAILS");
						E_S_DETAILS = Get_RSBOLAP_S_WSP_PROV_INFO_FromRfcStructure(lStructure);

						// get outs from internal table fields
						GetMessageType(rfcFunction.GetTable("E_T_MESSAGE"), iSessionId);
					}
				}
			}

			return isProvidersFound;
		}


		/// <summary>
		/// Returns the child providers of a composite as raw rows. It returns null when the name is
		/// empty, the function is unavailable or the call fails.
		/// </summary>
		internal static List<RSBOLAP_S_WSP_PROV_INFO> call_RSBOLAP_WSP_PROV_GET_DTLS_COMP(string destinationName, string iSessionId,
			string I_COMP_NAME,
			out String E_MAX_MESSAGE_TYPE, out bool E_IS_NO_COMP_PROVIDER)
		{
			// preset outputs
			List<RSBOLAP_S_WSP_PROV_INFO> lResult = null;
			E_MAX_MESSAGE_TYPE = null;
			E_IS_NO_COMP_PROVIDER = false;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_PROV_GET_DTLS_COMP);

			if (rfcFunction != null)
			{
				if (!string.IsNullOrEmpty(I_COMP_NAME))
				{
					rfcFunction.SetValue("I_COMP_NAME", I_COMP_NAME);

					if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
					{

						// get outs from table fields
						E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");
						E_IS_NO_COMP_PROVIDER = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_IS_NO_COMP_PROVIDER"));

						IRfcTable lT_CHILD_PROVIDER = rfcFunction.GetTable("E_T_CHILD_PROVIDER");
						lResult = GetList_RSBOLAP_S_WSP_PROV_INFO_FromRfcTable(lT_CHILD_PROVIDER);

						// get outs from internal table fields
						GetMessageType(rfcFunction.GetTable("E_T_MESSAGE"), iSessionId);
					}
				}
			}

			// return result
			return lResult;
		}

		/// <summary>
		/// Same call as call_RSBOLAP_WSP_PROV_GET_DTLS_LOCL, but the columns become
		/// _CrUploadColumnInfo through the legacy reader. That reader fills only the name,
		/// description, key-figure flag and info-object name.
		/// </summary>
		private static void call_RSBOLAP_WSP_PROV_GET_DTLS_LOCL_legacy(string destinationName, string iSessionId,
			string I_LOCAL_PROV_NAME, 
			out List<_CrUploadColumnInfo> E_T_DATA_COLUMN_INFO, out String E_PROV_DESCRIPTION, out String E_MAX_MESSAGE_TYPE, 
			out bool E_IS_NO_LOCAL_PROVIDER, out List<RSBOLAP_S_WSP_PROV_INFO> E_T_COMP_PROVIDERS)
		{
			// preset outputs
			E_T_DATA_COLUMN_INFO = null;
			E_PROV_DESCRIPTION = null;
			E_MAX_MESSAGE_TYPE = null;
			E_IS_NO_LOCAL_PROVIDER = false;
			E_T_COMP_PROVIDERS = null;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_PROV_GET_DTLS_LOCL);

			if (rfcFunction != null)
			{
				if (!string.IsNullOrEmpty(I_LOCAL_PROV_NAME))
				{
					rfcFunction.SetValue("I_LOCAL_PROV_NAME", I_LOCAL_PROV_NAME);

					if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
					{

						// get outs from table fields
						E_PROV_DESCRIPTION = rfcFunction.GetString("E_PROV_DESCRIPTION");
						E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");
						E_IS_NO_LOCAL_PROVIDER = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_IS_NO_LOCAL_PROVIDER"));

						IRfcTable lT_DATA_COLUMN_INFO = rfcFunction.GetTable("E_T_DATA_COLUMN_INFO");
						E_T_DATA_COLUMN_INFO = GetList_RSBOLAP_S_WSP_COLUMN_INFO_FromRfcTable_legacy(lT_DATA_COLUMN_INFO);

						IRfcTable lT_COMP_PROVIDERS = rfcFunction.GetTable("E_T_COMP_PROVIDERS");
						E_T_COMP_PROVIDERS = GetList_RSBOLAP_S_WSP_PROV_INFO_FromRfcTable(lT_COMP_PROVIDERS);

						// get outs from internal table fields
						GetMessageType(rfcFunction.GetTable("E_T_MESSAGE"), iSessionId);
					}
				}
			}
		}

		/// <summary>
		/// Reads a local provider's description, its column definitions and the composite providers
		/// returned with it. With an empty name, an unavailable function or a failed call, every
		/// out stays null or false.
		/// </summary>
		internal static void call_RSBOLAP_WSP_PROV_GET_DTLS_LOCL(string destinationName, string iSessionId,
			string I_LOCAL_PROV_NAME,
			out List<CrColumnInfo> E_T_DATA_COLUMN_INFO, out String E_PROV_DESCRIPTION, out String E_MAX_MESSAGE_TYPE,
			out bool E_IS_NO_LOCAL_PROVIDER, out List<RSBOLAP_S_WSP_PROV_INFO> E_T_COMP_PROVIDERS)
		{
			// preset outputs
			E_T_DATA_COLUMN_INFO = null;
			E_PROV_DESCRIPTION = null;
			E_MAX_MESSAGE_TYPE = null;
			E_IS_NO_LOCAL_PROVIDER = false;
			E_T_COMP_PROVIDERS = null;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_PROV_GET_DTLS_LOCL);

			if (rfcFunction != null)
			{
				if (!string.IsNullOrEmpty(I_LOCAL_PROV_NAME))
				{
					rfcFunction.SetValue("I_LOCAL_PROV_NAME", I_LOCAL_PROV_NAME);

					if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
					{

						// get outs from table fields
						E_PROV_DESCRIPTION = rfcFunction.GetString("E_PROV_DESCRIPTION");
						E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");
						E_IS_NO_LOCAL_PROVIDER = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_IS_NO_LOCAL_PROVIDER"));

						IRfcTable lT_DATA_COLUMN_INFO = rfcFunction.GetTable("E_T_DATA_COLUMN_INFO");
						// Columns become CrColumnInfo objects, with the data type mapped by
						// ABAPStringToColumnType.
						E_T_DATA_COLUMN_INFO = GetList_RSBOLAP_S_WSP_COLUMN_INFO_FromRfcTable(lT_DATA_COLUMN_INFO);

						IRfcTable lT_COMP_PROVIDERS = rfcFunction.GetTable("E_T_COMP_PROVIDERS");
						E_T_COMP_PROVIDERS = GetList_RSBOLAP_S_WSP_PROV_INFO_FromRfcTable(lT_COMP_PROVIDERS);

						// get outs from internal table fields
						GetMessageType(rfcFunction.GetTable("E_T_MESSAGE"), iSessionId);
					}
				}
			}
		}

        /// <summary>
        /// Unfiltered provider list for a workspace.
        /// </summary>
        private static List<RSBOLAP_S_WSP_PROV_INFO> call_RSBOLAP_WSP_PROV_GET_LIST(string destinationName, string iSessionId,
			string I_WSPNAME,
			out String E_MAX_MESSAGE_TYPE, out bool E_UNSUPPORTED_FILTERBY)
		{
			return call_RSBOLAP_WSP_PROV_GET_LIST(destinationName, iSessionId, I_WSPNAME, "", "", out E_MAX_MESSAGE_TYPE, out E_UNSUPPORTED_FILTERBY);
		}

        /// <summary>
        /// Filters by provider role only.
        /// </summary>
        private static List<RSBOLAP_S_WSP_PROV_INFO> call_RSBOLAP_WSP_PROV_GET_LIST(string destinationName, string iSessionId,
			string I_WSPNAME, string I_FILTER_BY_ROLE,
			out String E_MAX_MESSAGE_TYPE, out bool E_UNSUPPORTED_FILTERBY)
		{
			return call_RSBOLAP_WSP_PROV_GET_LIST(destinationName, iSessionId, I_WSPNAME, I_FILTER_BY_ROLE, "", out E_MAX_MESSAGE_TYPE, out E_UNSUPPORTED_FILTERBY);
		}

        /// <summary>
        /// Filters by dimension only. The dimension comes after the out parameters, which gives
        /// this overload a signature distinct from the role-only one with its extra string.
        /// </summary>
        private static List<RSBOLAP_S_WSP_PROV_INFO> call_RSBOLAP_WSP_PROV_GET_LIST(string destinationName, string iSessionId,
			string I_WSPNAME,
			out String E_MAX_MESSAGE_TYPE, out bool E_UNSUPPORTED_FILTERBY, string I_FILTER_BY_DIMENSION)
		{
			return call_RSBOLAP_WSP_PROV_GET_LIST(destinationName, iSessionId, I_WSPNAME, "", I_FILTER_BY_DIMENSION, out E_MAX_MESSAGE_TYPE, out E_UNSUPPORTED_FILTERBY);
		}

        /// <summary>
        /// Core provider-list call. Unlike most call_ methods, it checks the workspace name before
        /// requesting the function, so an empty name never prepares the destination. Empty role or
        /// dimension filters are left unset.
        /// </summary>
        internal static List<RSBOLAP_S_WSP_PROV_INFO> call_RSBOLAP_WSP_PROV_GET_LIST(string destinationName, string iSessionId,
			string I_WSPNAME, string I_FILTER_BY_ROLE, string I_FILTER_BY_DIMENSION,
			out String E_MAX_MESSAGE_TYPE, out bool E_UNSUPPORTED_FILTERBY)
		{
			// preset outputs
			List<RSBOLAP_S_WSP_PROV_INFO> lResult = null;
			E_MAX_MESSAGE_TYPE = null;
			E_UNSUPPORTED_FILTERBY = false;

			if (!string.IsNullOrEmpty(I_WSPNAME))
			{
				IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_PROV_GET_LIST);

				if (rfcFunction != null)
				{
					// set inputs
					rfcFunction.SetValue("I_WSPNAME", I_WSPNAME);
					if (!string.IsNullOrEmpty(I_FILTER_BY_ROLE))
					{
						rfcFunction.SetValue("I_FILTER_BY_ROLE", I_FILTER_BY_ROLE);
					}
					if (!string.IsNullOrEmpty(I_FILTER_BY_DIMENSION))
					{
						rfcFunction.SetValue("I_FILTER_BY_DIMENSION", I_FILTER_BY_DIMENSION);
					}

					// call rfc
					if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
					{
						// get outs from table fields
						E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");
						// E_UNSUPPORTED_FILTERBY is read as an ABAP flag.
						E_UNSUPPORTED_FILTERBY = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_UNSUPPORTED_FILTERBY"));

						IRfcTable lT_PROVIDER_INFO = rfcFunction.GetTable("E_T_PROVIDER_INFO");
						lResult = GetList_RSBOLAP_S_WSP_PROV_INFO_FromRfcTable(lT_PROVIDER_INFO);

						// get outs from internal table fields
						GetMessageType(rfcFunction.GetTable("E_T_MESSAGE"), iSessionId);
					}
				}
			}

			// return result
			return lResult;
		}

		/// <summary>
		/// Updates a composite provider. It requires the provider name, the start query and a
		/// non-null part list, in that order. If any is missing, nothing is invoked and both outs
		/// keep their presets of false and null.
		/// </summary>
		internal static void call_RSBOLAP_WSP_PROV_UPDATE_COMP(string destinationName, string iSessionId,
			string I_COMP_PROVIDER, string I_START_QUERY, List<string> I_T_PART_PROVIDER, bool I_AS_UNION, 
			out bool E_IS_NO_COMP_PROVIDER, out String E_MAX_MESSAGE_TYPE)
		{
			// preset outputs
			E_IS_NO_COMP_PROVIDER = false;
			E_MAX_MESSAGE_TYPE = null;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_PROV_UPDATE_COMP);

			if (rfcFunction != null)
			{
				if (!string.IsNullOrEmpty(I_COMP_PROVIDER))
				{
					rfcFunction.SetValue("I_COMP_PROVIDER", I_COMP_PROVIDER);

					if (!string.IsNullOrEmpty(I_START_QUERY))
					{
						rfcFunction.SetValue("I_START_QUERY", I_START_QUERY);

						if (I_T_PART_PROVIDER != null)
						{
							rfcFunction.SetValue("I_AS_UNION", TlogoProxyHelper.BoolToAbapString(I_AS_UNION));
			
							IRfcTable lT_PART_PROVIDER = rfcFunction.GetTable("I_T_PART_PROVIDER");
							FillRfcTablePartProviders_RSBOLAP_T_WSP_PROV_NAME(I_T_PART_PROVIDER, lT_PART_PROVIDER);

							if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
							{
								E_IS_NO_COMP_PROVIDER = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_IS_NO_COMP_PROVIDER"));
								E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");

								IRfcTable lT_MESSAGE = rfcFunction.GetTable("E_T_MESSAGE");
								GetMessageType(lT_MESSAGE, iSessionId);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Re-uploads CSV data to the local provider named by the config's technical name. Only the
		/// CSV settings and data are sent, with no column table. A null config leaves the outputs
		/// at false and null.
		/// </summary>
		internal static void call_RSBOLAP_WSP_PROV_UPDATE_LOCAL(string destinationName, string iSessionId,
			CrProviderLocalConfig iUploadConfig,
			CrCsvSettings iCsvSettings, 
			out bool E_IS_NO_LOCAL_PROVIDER, out String E_MAX_MESSAGE_TYPE)
		{
			// preset outputs
			E_IS_NO_LOCAL_PROVIDER = false;
			E_MAX_MESSAGE_TYPE = null;

			IRfcFunction rfcFunction = GetRfcFunction(destinationName, RFC_RSBOLAP_WSP_PROV_UPDATE_LOCAL);

			if (rfcFunction != null)
			{
				if (iUploadConfig != null)
				{
					rfcFunction.SetValue("I_PROVIDER_NAME", iUploadConfig.GetTechnicalName());

					IRfcStructure lSettings = rfcFunction.GetStructure("I_S_DATA_CSV_SETTINGS");
					FillRfcSructureFileSettings_RSBOLAP_S_WSP_FILE_SETTINGS(iCsvSettings, lSettings);

          
					// Same UTF-8 conversion as the create path, so CsvData must not be null here
					// either.
					byte[] lResultByte = (new UTF8Encoding()).GetBytes(iUploadConfig.CsvData);
					rfcFunction.SetValue("I_DATA_AS_CSV" /*DATA_AS_CSV*/, lResultByte);

                    if (InvokeRfcFunction(rfcFunction, RfcDestinationManager.GetDestination(destinationName), iSessionId))
				    {
						E_IS_NO_LOCAL_PROVIDER = TlogoProxyHelper.AbapStringToBool(rfcFunction.GetString("E_IS_NO_LOCAL_PROVIDER"));
						E_MAX_MESSAGE_TYPE = rfcFunction.GetString("E_MAX_MESSAGE_TYPE");

						IRfcTable lT_MESSAGE = rfcFunction.GetTable("E_T_MESSAGE");
						GetMessageType(lT_MESSAGE, iSessionId);
					}
				}
			}
		}


		#endregion

		#region Filling RFC Structures And Tables

		/// <summary>
		/// Copies the six CSV settings into the import structure, and does nothing if either
		/// argument is null.
		/// </summary>
		static private void FillRfcSructureFileSettings_RSBOLAP_S_WSP_FILE_SETTINGS(CrCsvSettings iCsvSettings, IRfcStructure I_S_DATA_CSV_SETTINGS)
		{
			if (iCsvSettings != null)
			{
				if (I_S_DATA_CSV_SETTINGS != null)
				{
					I_S_DATA_CSV_SETTINGS.SetValue("FIRST_DATA_ROW", iCsvSettings.FirstDataRow);
					I_S_DATA_CSV_SETTINGS.SetValue("HEADER_ROW", iCsvSettings.HeaderRow);
					I_S_DATA_CSV_SETTINGS.SetValue("CSV_SEPERATOR", iCsvSettings.ColumnSeparator);
					I_S_DATA_CSV_SETTINGS.SetValue("CSV_DELIMITER", iCsvSettings.ColumnDelimiter);
					I_S_DATA_CSV_SETTINGS.SetValue("DEC_DELIMITER", iCsvSettings.DecimalsSeparator);
					I_S_DATA_CSV_SETTINGS.SetValue("DATE_FORMAT"/*RSBOLAP_S_DATE_FORMAT*/, iCsvSettings.DateFormat);
				}
			}
		}

		/// <summary>
		/// Appends one row per name and writes the name into the row's first field by position.
		/// Rows are addressed by the loop index, which matches the appended row only while the
		/// table starts empty.
		/// </summary>
		static private void FillRfcTablePartProviders_RSBOLAP_T_WSP_PROV_NAME(List<string> lPartProviders, IRfcTable RSBOLAP_T_WSP_PROV_NAME)
		{
			if (lPartProviders != null)
			{
				if (RSBOLAP_T_WSP_PROV_NAME != null)
				{
					for (int i = 0; i < lPartProviders.Count; i++)
					{
						RSBOLAP_T_WSP_PROV_NAME.Append();
						IRfcStructure lStructureCI = RSBOLAP_T_WSP_PROV_NAME[i];
						lStructureCI.SetValue(0, lPartProviders[i] /*COMP_PROVIDER*/);
						RSBOLAP_T_WSP_PROV_NAME[i] = lStructureCI;
					}
				}
			}
		}

		//old
		static private void FillRfcTableColumnMapping_RSBOLAP_S_WSP_COLUMN_INFO(List<_CrUploadColumnInfo> iColumnInfos, IRfcTable I_T_DATA_COLUMN_INFO)
		{
			// Only columns marked IsUsed become rows, and IDs count the rows written, starting at
			// 1. Example: columns used, unused, used produce IDs 1 and 2 in rows 0 and 1.
			if (iColumnInfos != null)
			{
				if (I_T_DATA_COLUMN_INFO != null)
				{
					int lCountAppend = 0;
					for (int i = 0; i < iColumnInfos.Count; i++)
					{
						_CrUploadColumnInfo lUploadColumn = iColumnInfos[i];

						if (lUploadColumn.IsUsed)
						{
							I_T_DATA_COLUMN_INFO.Append();
							IRfcStructure lStructureCI = I_T_DATA_COLUMN_INFO[lCountAppend];


							lStructureCI.SetValue("ID"/*ID*/, lCountAppend + 1);
							lStructureCI.SetValue("COLUMN_NAME" /*COLUMN_NAME*/, lUploadColumn.ColumnName);
							lStructureCI.SetValue("COLUMN_DESCRIPTION" /*COLUMN_DESCRIPTION */, lUploadColumn.ColumnDescription);
							lStructureCI.SetValue("IS_KEYFIGURE" /*IS_KEYFIGURE */, TlogoProxyHelper.BoolToAbapString(lUploadColumn.IsKeyfigure));
							lStructureCI.SetValue("INFOOBJECTNAME"/*INFOOBJECTNAME*/, lUploadColumn.InfoObjectName);
							lStructureCI.SetValue("DATA_TYPE" /*DATA_TYPE */, lUploadColumn.DataType);

							lStructureCI.SetValue("ALPHACONVERSION" /*ALPHACONVERSION */, TlogoProxyHelper.BoolToAbapString(lUploadColumn.AlphaConversion));
							lStructureCI.SetValue("DECIMALS" /*DECIMALS*/, lUploadColumn.Decimals);
							lStructureCI.SetValue("LENGTH"/*LENGTH*/, lUploadColumn.Length);
							lStructureCI.SetValue("XLS_FORMAT_STRING"/*XLS_FORMAT_STRING*/, lUploadColumn.Xls_FormatString);



							I_T_DATA_COLUMN_INFO[lCountAppend] = lStructureCI;
							lCountAppend++;
						}
					}
				}
			}
		}

		//new
		static private void FillRfcTableColumnMapping_RSBOLAP_S_WSP_COLUMN_INFO(List<CrColumnInfoConfig> iColumnInfos, IRfcTable I_T_DATA_COLUMN_INFO)
		{
			// Every column becomes a row, so ID is the list index plus one, and COLUMN_DESCRIPTION
			// also receives the column name. The type branches below decide which of DATA_TYPE,
			// LENGTH, DECIMALS and ALPHACONVERSION get set; fields a branch skips are not set by
			// this code.
			if (iColumnInfos == null) return;

			if (I_T_DATA_COLUMN_INFO == null) return;

			int lCountAppend = 0;
			for (int i = 0; i < iColumnInfos.Count; i++)
			{
				CrColumnInfoConfig lUploadColumn = iColumnInfos[i];

				I_T_DATA_COLUMN_INFO.Append();
				IRfcStructure lStructureCI = I_T_DATA_COLUMN_INFO[lCountAppend];

				lStructureCI.SetValue("ID"/*ID*/, lCountAppend + 1);
				lStructureCI.SetValue("COLUMN_NAME" /*COLUMN_NAME*/, lUploadColumn.ColumnName.StringValue);
				lStructureCI.SetValue("COLUMN_DESCRIPTION" /*COLUMN_DESCRIPTION */, lUploadColumn.ColumnName.StringValue);
				lStructureCI.SetValue("IS_KEYFIGURE" /*IS_KEYFIGURE */, TlogoProxyHelper.BoolToAbapString(lUploadColumn.IsMeasure.BoolValue));
                lStructureCI.SetValue("INFOOBJECTNAME"/*INFOOBJECTNAME*/, lUploadColumn.InfoObjectName.StringValue);

				// Plain character columns are sent as STRG with a fixed length of 12.
				if (lUploadColumn.Type.GenericValue == CreColumnType.NOKF_CHAR)
				{
					lStructureCI.SetValue("DATA_TYPE" /*DATA_TYPE */, DATA_TYPE_STRG);
					lStructureCI.SetValue("LENGTH"/*LENGTH*/, 12); // this is a workaround. leads to 'string' above precision 'warnings'
				}
				else if (lUploadColumn.Type.GenericValue == CreColumnType.NOKF_CHAR_INCL_0S)
				{
					lStructureCI.SetValue("DATA_TYPE" /*DATA_TYPE */, DATA_TYPE_STRG);
					int lStrLen = 0;
					// The length is parsed from the InfoObjectName value, and 12 is used when that
					// is not a positive integer. Example: "20" gives 20, while a non-numeric value
					// leaves 0 and becomes 12. This branch also sets ALPHACONVERSION.
					int.TryParse(lUploadColumn.InfoObjectName.StringValue, out lStrLen);
					if (lStrLen < 1) lStrLen = 12;
					lStructureCI.SetValue("LENGTH"/*LENGTH*/, lStrLen); // this is a workaround. leads to 'string' above precision 'warnings'
					lStructureCI.SetValue("ALPHACONVERSION" /*ALPHACONVERSION */, TlogoProxyHelper.BoolToAbapString(true));
				}
				else if (lUploadColumn.Type.GenericValue == CreColumnType.KF_DECIMAL)
				{
					// Decimal key figures are the only type that sends DECIMALS and LENGTH from
					// the config.
					lStructureCI.SetValue("DATA_TYPE" /*DATA_TYPE */, DATA_TYPE_DEC);
					lStructureCI.SetValue("DECIMALS" /*DECIMALS*/, lUploadColumn.Decimals.IntegerValue);
					lStructureCI.SetValue("LENGTH"/*LENGTH*/, lUploadColumn.Length.IntegerValue);
				}
				else
				{
					// All other types go through ColumnTypeToABAPString, for example KF_INTEGER to
					// INT4, KF_FLOATING_PT to FLTP and NOKF_DATS to DATS. The info-object and
					// INITIAL types send an empty code.
					string ABAPStringForColumnType = ColumnTypeToABAPString(lUploadColumn.Type.GenericValue);
					lStructureCI.SetValue("DATA_TYPE" /*DATA_TYPE */, ABAPStringForColumnType);
				}

				I_T_DATA_COLUMN_INFO[lCountAppend] = lStructureCI;
				lCountAppend++;
			}
		}

		#endregion

		#region Converting RFC Structures And Tables

		/// <summary>
		/// Returns null for a null table, and otherwise one entry per row, skipping any row whose
		/// conversion returns null.
		/// </summary>
		static private List<RSBOLAP_S_WSP_INFO> GetList_RSBOLAP_S_WSP_INFO_FromRfcTable(IRfcTable E_T_WSP_INFO)
		{
			List<RSBOLAP_S_WSP_INFO> lResult = null;

			if (E_T_WSP_INFO != null)
			{
				lResult = new List<RSBOLAP_S_WSP_INFO>();

				for (int i = 0; i < E_T_WSP_INFO.Count; i++)
				{
					RSBOLAP_S_WSP_INFO lInt = Get_RSBOLAP_S_WSP_INFO_FromRfcStructure(E_T_WSP_INFO[i]);

					if (lInt != null)
					{
						lResult.Add(lInt);
					}
				}
			}

			return lResult;
		}

		/// <summary>
		/// Copies seven fields as strings. IS_ACTIVE stays as the ABAP flag text and is not
		/// converted to bool.
		/// </summary>
		static private RSBOLAP_S_WSP_INFO Get_RSBOLAP_S_WSP_INFO_FromRfcStructure(IRfcStructure E_S_WSP_INFO)
		{
			RSBOLAP_S_WSP_INFO lResult = null;

			if (E_S_WSP_INFO != null)
			{
				lResult = new RSBOLAP_S_WSP_INFO { WSPNAME = E_S_WSP_INFO.GetString("WSPNAME"), DESCRIPTION = E_S_WSP_INFO.GetString("DESCRIPTION"), OBJSTAT = E_S_WSP_INFO.GetString("OBJSTAT"),
												   CHANGED_BY = E_S_WSP_INFO.GetString("CHANGED_BY"), CHANGE_AT = E_S_WSP_INFO.GetString("CHANGE_AT"), PREFIX = E_S_WSP_INFO.GetString("PREFIX"),
												   IS_ACTIVE = E_S_WSP_INFO.GetString("IS_ACTIVE")};
			}

			return lResult;
		}

		/// <summary>
		/// Copies the info-object header. IS_COMPOUNDED is the only field converted from an ABAP
		/// flag to bool.
		/// </summary>
		static private RSBOLAP_S_WSP_IOBJ_INFO Get_RSBOLAP_S_WSP_IOBJ_INFO_FromRfcStructure(IRfcStructure E_S_IOBJ_INFOS)
		{
			RSBOLAP_S_WSP_IOBJ_INFO lResult = null;

			if (E_S_IOBJ_INFOS != null)
			{
				lResult = new CrWorkspacesRfcProxy.RSBOLAP_S_WSP_IOBJ_INFO();
				lResult.IOBJ_TYPE = E_S_IOBJ_INFOS.GetString("IOBJ_TYPE");
				lResult.DATA_TYPE = E_S_IOBJ_INFOS.GetString("DATA_TYPE");
				lResult.DESCR_SHORT = E_S_IOBJ_INFOS.GetString("DESCR_SHORT");
				lResult.DESCR_LONG = E_S_IOBJ_INFOS.GetString("DESCR_LONG");
				lResult.KYF_TYPE = E_S_IOBJ_INFOS.GetString("KYF_TYPE");
				lResult.KYF_FIX_UNIT = E_S_IOBJ_INFOS.GetString("KYF_FIX_UNIT");
				lResult.KYF_FIX_CURRENCY = E_S_IOBJ_INFOS.GetString("KYF_FIX_CURRENCY");
				lResult.KYF_REF_INFOOBJECT = E_S_IOBJ_INFOS.GetString("KYF_REF_INFOOBJECT");
				lResult.IS_COMPOUNDED = TlogoProxyHelper.AbapStringToBool(E_S_IOBJ_INFOS.GetString("IS_COMPOUNDED"));
			}

			return lResult;
		}

		/// <summary>
		/// Used for both the compound-characteristic table and the info-object list table, which
		/// share the row layout read below.
		/// </summary>
		static private List<RSBOLAP_S_WSP_IOBJ> GetList_RSBOLAP_S_WSP_IOBJ_FromRfcTable(IRfcTable E_T_COMPUND_CHARS)
		{
			List<RSBOLAP_S_WSP_IOBJ> lResult = null;
			if (E_T_COMPUND_CHARS != null)
			{
				lResult = new List<RSBOLAP_S_WSP_IOBJ>();

				for (int i = 0; i < E_T_COMPUND_CHARS.Count; i++)
				{
					RSBOLAP_S_WSP_IOBJ lInt = Get_RSBOLAP_S_WSP_IOBJ_FromRfcStructure(E_T_COMPUND_CHARS[i]);

					if (lInt != null)
					{
						lResult.Add(lInt);
					}
				}
			}

			return lResult;
		}

		/// <summary>
		/// Maps the five fields of one info-object row. A null input gives a null result.
		/// </summary>
		static private RSBOLAP_S_WSP_IOBJ Get_RSBOLAP_S_WSP_IOBJ_FromRfcStructure(IRfcStructure lRfcStructure)
		{
			RSBOLAP_S_WSP_IOBJ lResult = null;

			if (lRfcStructure != null)
			{
				lResult = new RSBOLAP_S_WSP_IOBJ { INFOPROVIDER = lRfcStructure.GetString("INFOPROVIDER"), INFOOBJECT = lRfcStructure.GetString("INFOOBJECT"), IOBJ_TYPE = lRfcStructure.GetString("IOBJ_TYPE"),
												   DESCRIPTION_SHORT = lRfcStructure.GetString("DESCRIPTION_SHORT"), DESCRIPTION_LONG = lRfcStructure.GetString("DESCRIPTION_LONG")};
			}

			return lResult;
		}

		//old
		static private List<_CrUploadColumnInfo> GetList_RSBOLAP_S_WSP_COLUMN_INFO_FromRfcTable_legacy(IRfcTable E_T_DATA_COLUMN_INFO)
		{
			// Reads only four of the column fields. Data type, length, decimals and format string
			// are not carried over.
			List<_CrUploadColumnInfo> lResult = null;
			if (E_T_DATA_COLUMN_INFO != null)
			{
				lResult = new List<_CrUploadColumnInfo>();

				for (int i = 0; i < E_T_DATA_COLUMN_INFO.Count; i++)
				{
					_CrUploadColumnInfo lUC = new _CrUploadColumnInfo();

					IRfcStructure lStructure = E_T_DATA_COLUMN_INFO[i];

					lUC.ColumnName = lStructure.GetString("COLUMN_NAME"/*COLUMN_NAME*/);
					lUC.ColumnDescription = lStructure.GetString("COLUMN_DESCRIPTION"/*COLUMN_DESCRIPTION*/);

					lUC.IsKeyfigure = TlogoProxyHelper.AbapStringToBool(lStructure.GetString("IS_KEYFIGURE"/*IS_KEYFIGURE*/));
					lUC.InfoObjectName = lStructure.GetString("INFOOBJECTNAME"/*INFOOBJECTNAME*/);

					lResult.Add(lUC);
				}
			}
			return lResult;
		}

		//new
		static private List<CrColumnInfo> GetList_RSBOLAP_S_WSP_COLUMN_INFO_FromRfcTable(IRfcTable E_T_DATA_COLUMN_INFO)
		{
			// Each row's index becomes the first constructor argument of CrColumnInfo, so
			// positions start at 0 in server order. DECIMALS and LENGTH are read as integers, the
			// other fields as strings or flags.
			List<CrColumnInfo> lResult = null;
			if (E_T_DATA_COLUMN_INFO != null)
			{
				lResult = new List<CrColumnInfo>();

				for (int i = 0; i < E_T_DATA_COLUMN_INFO.Count; i++)
				{
					IRfcStructure lStructure = E_T_DATA_COLUMN_INFO[i];

					string COLUMN_NAME = lStructure.GetString("COLUMN_NAME"/*COLUMN_NAME*/);
					string COLUMN_DESCRIPTION = lStructure.GetString("COLUMN_DESCRIPTION"/*COLUMN_DESCRIPTION*/);

					bool IS_KEYFIGURE = TlogoProxyHelper.AbapStringToBool(lStructure.GetString("IS_KEYFIGURE"/*IS_KEYFIGURE*/));
					string INFOOBJECTNAME = lStructure.GetString("INFOOBJECTNAME"/*INFOOBJECTNAME*/);

					bool ALPHACONVERSION = TlogoProxyHelper.AbapStringToBool(lStructure.GetString("ALPHACONVERSION"/*ALPHACONVERSION*/));

					string DATA_TYPE  = lStructure.GetString("DATA_TYPE"/*DATA_TYPE*/);
					int DECIMALS  = lStructure.GetInt("DECIMALS"/*DECIMALS*/);
					int LENGTH  = lStructure.GetInt("LENGTH"/*LENGTH*/);
					string XLS_FORMAT_STRING  = lStructure.GetString("XLS_FORMAT_STRING"/*XLS_FORMAT_STRING*/);

					// Example: DEC gives KF_DECIMAL, STRG gives NOKF_CHAR, and an unknown code
					// gives INITIAL.
					CreColumnType lType = ABAPStringToColumnType(DATA_TYPE);

					CrColumnInfo lUC = new CrColumnInfo(i, COLUMN_NAME, COLUMN_DESCRIPTION, IS_KEYFIGURE, INFOOBJECTNAME, ALPHACONVERSION, lType, DECIMALS, LENGTH, XLS_FORMAT_STRING);
					lResult.Add(lUC);
				}
			}
			return lResult;
		}

		/// <summary>
		/// Shared by the provider list, the composite children and the composites returned for a
		/// local provider. A null table gives null; otherwise the list holds one entry per
		/// converted row.
		/// </summary>
		static private List<RSBOLAP_S_WSP_PROV_INFO> GetList_RSBOLAP_S_WSP_PROV_INFO_FromRfcTable(IRfcTable E_T_PROVIDER_INFO)
		{
			List<RSBOLAP_S_WSP_PROV_INFO> lResult = null;

			if (E_T_PROVIDER_INFO != null)
			{
				lResult = new List<RSBOLAP_S_WSP_PROV_INFO>();

				for (int i = 0; i < E_T_PROVIDER_INFO.Count; i++)
				{
					RSBOLAP_S_WSP_PROV_INFO lInt = Get_RSBOLAP_S_WSP_PROV_INFO_FromRfcStructure(E_T_PROVIDER_INFO[i]);
					if (lInt != null)
					{
						lResult.Add(lInt);
					}
				}
			}
			return lResult;
		}

		/// <summary>
		/// PROV_ROLE and IS_LOCAL stay raw strings. ABAPStringToProviderRole can turn a PROV_ROLE
		/// value into the enum.
		/// </summary>
		static private RSBOLAP_S_WSP_PROV_INFO Get_RSBOLAP_S_WSP_PROV_INFO_FromRfcStructure(IRfcStructure structure)
		{
			RSBOLAP_S_WSP_PROV_INFO lResult = null;
			if (structure != null)
			{
				lResult = new RSBOLAP_S_WSP_PROV_INFO { PROV_NAME = structure.GetString("PROV_NAME"), PROV_DESCRIPTION = structure.GetString("PROV_DESCRIPTION"),
													    PROV_ROLE = structure.GetString("PROV_ROLE"), TLOGO = structure.GetString("TLOGO"), 
													    IS_LOCAL = structure.GetString("IS_LOCAL"), OBJNM = structure.GetString("OBJNM")};
			}
			return lResult;
		}

		#endregion

		#region RFC Internal Structures

		/// <summary>
		/// Field containers named after the ABAP structures and fields they are read from. This is
		/// the only one marked Serializable.
		/// </summary>
		[Serializable]
		public class RSBOLAP_S_WSP_INFO
		{
			public String WSPNAME;
			public String DESCRIPTION;
			public String OBJSTAT;
			public String CHANGED_BY;
			public String CHANGE_AT;
			public String PREFIX;
			public String IS_ACTIVE;
		}

		/// <summary>
		/// One provider row. PROV_NAME, PROV_DESCRIPTION, TLOGO and OBJNM are passed unchanged to
		/// the provider constructors.
		/// </summary>
		public class RSBOLAP_S_WSP_PROV_INFO
		{
			public String PROV_NAME;
			public String PROV_DESCRIPTION;
			public String PROV_ROLE;
			public String TLOGO;
			public String IS_LOCAL;
			public String OBJNM;
		}

		public class RSD_S_INFOPROV
		{
			public String INFOPROV;
			public String TLOGO;
			public String CUBETYPE;
			public String IO_TYPE;
			public String OBJVERS;
		}

		/// <summary>
		/// One workspace property with its key, description, and internal and external value
		/// strings, filled by call_RSBOLAP_WSP_GET_DETAILS.
		/// </summary>
		public class RSBOLAP_S_WSP_DETAILS
		{
			public String PROPERTY_KEY;
			public String PROPERTY_DESCR;
			public String VALUE_INT;
			public String VALUE_EXT;
		}

		/// <summary>
		/// One info-object row, read by Get_RSBOLAP_S_WSP_IOBJ_FromRfcStructure and wrapped in
		/// CrInfoObject by GetInfoObjects.
		/// </summary>
		public class RSBOLAP_S_WSP_IOBJ
		{
			public String INFOPROVIDER;
			public String INFOOBJECT;
			public String IOBJ_TYPE;
			public String DESCRIPTION_SHORT;
			public String DESCRIPTION_LONG;
		}

		/// <summary>
		/// Info-object header from call_RSBOLAP_WSP_IOBJ_GET_DETAILS. The key-figure fields are
		/// strings and IS_COMPOUNDED is a bool.
		/// </summary>
		public class RSBOLAP_S_WSP_IOBJ_INFO
		{
			public String IOBJ_TYPE;
			public String DATA_TYPE;
			public String DESCR_SHORT;
			public String DESCR_LONG;
			public String KYF_TYPE;
			public String KYF_FIX_UNIT;
			public String KYF_FIX_CURRENCY;
			public String KYF_REF_INFOOBJECT;
			public Boolean IS_COMPOUNDED;
		}

		#endregion

		#endregion
	}
}
