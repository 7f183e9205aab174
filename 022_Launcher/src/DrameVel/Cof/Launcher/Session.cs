using System.Diagnostics;
using System.Globalization;

using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Launcher.Officewrap;
using dramevel.ip.bi.pioneer.addins.launcher;

namespace DrameVel.Cof.Launcher {
	/// <summary>
	/// Contains the data for the MS Office integration session.<br/>
	/// This class is implemented as a singleton.
	/// </summary>
	public class Session {

		/// <summary>
		/// The singleton instance of the session.
		/// </summary>
		protected static Session msInstance;

		/// <summary>
		/// Gets the singleton instance of the session.
		/// </summary>
		public static Session Instance {
			// Returns null until SetInstance has been called, so callers must be ready for no
			// session.
			get {
				return msInstance;
			}
		}

		/// <summary>
		/// Sets the singleton instance of the session.
		/// </summary>
		/// <param name="iInstance">The session instance to be used.</param>
		public static void SetInstance(Session iInstance) {
			// The log records only whether the instance is null, not its contents.
			TraceLog.Debug(LauncherLogCategory.Default, "Session.SetInstance called with " + (iInstance == null ? "NULL iInstance" : "not NULL"));
			// Replaces any earlier session without locking, so every caller afterwards sees the
			// new instance or null.
			msInstance = iInstance;
		}

		/// <summary>
		/// The current MS Office Application.
		/// </summary>
		private IOfficeApplication mOfficeApplication;
		/// <summary>
		/// Gets or sets the current MS Office Application.
		/// </summary>
		public IOfficeApplication OfficeApplication {
			get {
				return this.mOfficeApplication;
			}
			set {
				this.mOfficeApplication = value;
			}
		}

		/// <summary>
		/// Used to remember the original culture for which the launcher has been started.
		/// </summary>
		private CultureInfo mOriginalCultureInfo;
		/// <summary>
		/// Gets or sets the original culture.
		/// </summary>
		public CultureInfo OriginalCultureInfo {
			get {
				return this.mOriginalCultureInfo;
			}
			set {
				this.mOriginalCultureInfo = value;
			}
		}

		/// <summary>
		/// The office accessor
		/// </summary>
		private OfficeAccessor mOfficeAccessor;
		/// <summary>
		/// Gets or sets the office accessor.
		/// </summary>
		public OfficeAccessor OfficeAccessor {
			get {
				return this.mOfficeAccessor;
			}
			set {
				this.mOfficeAccessor = value;
			}
		}

	}
}
