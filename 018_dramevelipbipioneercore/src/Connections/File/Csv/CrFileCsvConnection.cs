/*
 * Adapts a system info object to the connection base class for local CSV files. The constructor
 * keeps the info typed as IFileCsvSystemInfo and copies its FilePath. Login, the raw connection
 * object, security status, user and language get fixed answers or a NotSupportedException.
 */
using DrameVel.Cof.ConnectionService.Security;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.File.Csv
{
	public class CrFileCsvConnection : CrConnection
	{
		public CrFileCsvConnection(ISystemInfo iInfo)
			: base(iInfo)
		{
			// The as-cast leaves FileCsvSystemInfo and FilePath null when the info is of another
			// kind. CrFileConnectionImplementation reads isCurrentWorkbook through this property
			// to choose between folder mode and workbook mode.
			FileCsvSystemInfo = iInfo as IFileCsvSystemInfo;
			if (FileCsvSystemInfo != null)
			{
				FilePath = FileCsvSystemInfo.FilePath;
			}
		}

		public string FilePath { get; }

		// connection type "FILE"
		public string ConnectionType => "FILE";

		public IFileCsvSystemInfo FileCsvSystemInfo { get; }

		/// <summary>
		///    disables timezone handling in import and export
		/// </summary>
		public bool DisableTimeZoneHandling => true;

		public override string CurrentUser
		{
			get { return "localWindowsUser"; }
		}

		public override object ConnectionObject
		{
			get { throw new System.NotSupportedException(); }
		}

		public override ConnectionSecurityStatus CheckIsSecure(bool useCache)
		{
			return ConnectionSecurityStatus.None;
		}

		public override void Connect(string iUser, string iPassword)
		{
			throw new System.NotSupportedException();
		}

		public override void Close()
		{
			Close((System.Action)null, 4000);
		}

		public override string GetConnectionLanguage()
		{
			return string.Empty;
		}
	}
}
