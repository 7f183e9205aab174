/*
 * Keeps a per-system logon history of user, SAP BW client and language, each in its own dictionary
 * keyed by system id. The constructor loads an earlier XML copy, trying the app-data file first
 * and falling back to the user file, then copies the three dictionaries out of the deserialized
 * instance. Store methods change the dictionaries in memory only, and Save must be called to
 * persist them; it always writes to the app-data file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.controls.connections
{
	/**
	 * Contains the connection history for the user.
	 */

	[Serializable]
	public class CnLogonUserHistory
	{
		#region Constructors

		public CnLogonUserHistory()
		{
			try
			{
				var iStreamReader = CoSettingsService.GetAppDataFileStream(FILE_NAME, FileMode.Open, FileAccess.Read) ??
				                    (CoSettingsService.UserFileExists(FILE_NAME)
					                    ? CoSettingsService.GetUserFileStream(FILE_NAME, FileMode.Open, FileAccess.Read)
					                    : null);
				// If neither file is found, the dictionaries keep their empty initial values.
				if (iStreamReader != null)
				{
					var iHistory = (CnLogonUserHistory) new CoXmlFormatter(GetType()).Deserialize(iStreamReader);
					mSystemClients = iHistory.mSystemClients;
					mSystemUsers = iHistory.mSystemUsers;
					mLanguage = iHistory.mLanguage;
					iStreamReader.Close();
				}
			}
			catch (Exception ex)
			{
				// The exception is logged, not rethrown, so construction still succeeds.
				CoLogger.Write("Error deserializing history - starting with empty", ex, CoLogger.Severity.Information);
			}
		}

		#endregion

		#region Public Methods

		public void StoreSapBwUser(string iSystemId, string iUser, string iClient, string iLanguage)
		{
			mSystemClients[iSystemId] = iClient;
			mSystemUsers[iSystemId] = iUser;
			mLanguage[iSystemId] = iLanguage;
		}

		/// <summary>
		/// HANA entries carry no client, so a client stored earlier for the same id stays.
		/// </summary>
		public void StoreHanaUser(string iSystemId, string iUser, string iLanguage)
		{
			mSystemUsers[iSystemId] = iUser;
			mLanguage[iSystemId] = iLanguage;
		}

		internal void StoreUser(string iSystemId, string iUser)
		{
			mSystemUsers[iSystemId] = iUser;
		}

		public string GetSapBwClient(string iId) => mSystemClients.ContainsKey(iId) ? mSystemClients[iId] : null;

		/// <summary>
		/// Returns null for a null or unknown id; GetLanguage also treats an empty id as unknown.
		/// </summary>
		public string GetUser(string iId) => iId == null || !mSystemUsers.ContainsKey(iId) ? null : mSystemUsers[iId];

		public string GetLanguage(string iId) => string.IsNullOrEmpty(iId) || !mLanguage.ContainsKey(iId) ? null : mLanguage[iId];

		public ISystemInfo[] GetAllSystems()
		{
			var iSystems = new List<ISystemInfo>();
			// Systems are listed from the user dictionary only, so a system appears only once a
			// user is stored for it; each becomes a CoBwRfcSystemInfo with just its id set.
			foreach (var iId in mSystemUsers.Keys)
			{
				ISystemInfo iSysInfo = new CoBwRfcSystemInfo {SystemId = iId};
				iSystems.Add(iSysInfo);
			}
			return iSystems.ToArray();
		}

		public void Save()
		{
			var iFormatter = new CoXmlFormatter(GetType());
			// FileMode.Create replaces any existing file, so the whole in-memory history is
			// written each time.
			var stream = CoSettingsService.GetAppDataFileStream(FILE_NAME, FileMode.Create, FileAccess.Write);
			iFormatter.Serialize(stream, this);
			stream.Close();
		}

		#endregion

		#region Private Fields

		private Dictionary<string, string> mSystemClients = new Dictionary<string, string>();
		private Dictionary<string, string> mSystemUsers = new Dictionary<string, string>();
		private Dictionary<string, string> mLanguage = new Dictionary<string, string>();
		[NonSerialized] private const string FILE_NAME = "logonHistory2.xml";

		#endregion
	}
}
