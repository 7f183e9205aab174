/*
 * Connects to an SAP BW system over RFC through SAP NCo, clones such connections for other
 * sessions and closes them. Connect builds config parameters from the authentication, registers
 * them with the destination config manager, fetches the NCo destination by name and pings it
 * inside the session's context. After a failed ping the error handler picks a reaction whose
 * parameter changes are merged in before the next try. Clone builds a sibling through the subclass
 * factory, makes sure its destination config exists and pings it. IsConnected and
 * _ncoRfcDestination are shared by Connect, Close, Clone and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SAP.Middleware.Connector;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.ErrorHandling;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces;
using static DrameVel.Cof.Interfaces.Connection.ConnectionGlobals;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
	internal abstract class BwConnection : BwConnectionBase, IBwConnection
	{
		/// <summary>
		/// Factory that Clone uses to build the new connection; subclasses decide its concrete
		/// type.
		/// </summary>
		protected abstract BwConnection CreateNewConnection(ITicketProvider ticketProvider, IBwSession session);

		protected BwConnection(
			DestinationConfigurationManager destConfigManager,
			IBwSessionProvider sessionProvider,
			IBwSession bwSession,
			ConnectedEventHandler connectedEventHandler,
			IBwErrorHandler errorHandler = null)
			: base(destConfigManager, sessionProvider, bwSession, connectedEventHandler)
		{
			// The base constructor must have resolved _destination; without it no NCo destination
			// can be looked up by name.
			if (_destination == null)
			{
				throw new InvalidOperationException("Could not get a valid RFC destination to create the connection.");
			}
			if (_destConfigManager == null)
			{
				throw new ArgumentNullException(nameof(destConfigManager));
			}

			// With no handler passed in, a BwErrorHandler bound to this session decides the
			// reactions to ping failures.
			_errorHandler = errorHandler ?? new BwErrorHandler(bwSession);
			TraceLog.Debug(FrameworkLogCategory.Connection, "Created a new instance of RFC Connection.");
		}

		#region IBwConnection implementation

		/// <summary>
		/// Pings up to four times. After each failure the error handler returns parameter changes,
		/// they are applied, and the destination is rebuilt before the next try. Throws when no try
		/// succeeds.
		/// </summary>
		public override void Connect(IAuthentication authentication)
		{
			if (authentication == null)
			{
				throw new ArgumentNullException(nameof(authentication));
			}
			TraceLog.Debug(FrameworkLogCategory.Connection, $"Try to establish RFC connection with Authentication type '{authentication.AuthenticationType}' for\r\n  " +
				$"RFC DESTINATION:\r\n\t{_destination}");

			RfcDestination rfcDestination = null;
			_errorHandler.SetAuthenticationType(authentication.AuthenticationType);

			var tryCount = 0;
			// Holds one hash per distinct error chain, so a repeated error does not get a second
			// reaction from the error handler.
			var processedExceptions = new HashSet<int>();
			BwConfigParameters rfcConfigParams = null;
			Exception exception = null;
			try
			{
				// Failures while building the parameters are already wrapped as connection
				// exceptions, and the catch below then rethrows them unchanged.
				rfcConfigParams = InitNcoParameters(authentication);

				do
				{
					// Registers the current parameters under _destination.Name and fetches the NCo
					// destination again, so parameters changed in the last round take effect.
					rfcDestination = GetDestination(rfcConfigParams) ?? throw new InvalidOperationException("Could not get a valid NCO RFC destination.");
					if (TryPingDestination(rfcDestination, out exception))
					{
						if (exception == null)
						{
							_ncoRfcDestination = rfcDestination;
							OnConnectedEventHandler();
							break;
						}
					}
					// An error already handled in an earlier round gets a ThrowExceptionReaction
					// wrapping it instead of a new reaction from the handler.
					var exceptionId = GetExceptionHash(exception);
					var reaction = processedExceptions.Add(exceptionId) 
						? _errorHandler.GetErrorReaction(exception) ?? throw new ConnectionException("RFC Error Handler failed to deliver a reaction to the connection error.", exception) 
						: new ThrowExceptionReaction(exception);

					TraceLog.Debug(FrameworkLogCategory.Connection, $"Executing error handling reaction {reaction.GetType().Name}");
					var changedParams = reaction.Execute();
					if (changedParams == null || !changedParams.Any())
					{
						throw new ConnectionException("Could not get the changed RFC parameters according to the last exception.", exception);
					}
					// Changed values overwrite keys of the same name in the parameters; other keys
					// keep their values.
					changedParams.ToList().ForEach(kvp => rfcConfigParams[kvp.Key] = kvp.Value);
					// Ends the failed context and removes the destination config, so the next
					// round registers a fresh one.
					EndContext(rfcDestination, removeDestination: true);
				} while (++tryCount < 4);
				// The fourth failed try leaves no connection: this fails with the last error as cause.
				if (tryCount == 4)
				{
					throw new ConnectionException("Could not establish the RFC connection after four tries.", exception);
				}
			}
			catch
			{
				// Ends the context of the last destination but keeps its config registered, then
				// rethrows the original error.
				EndContext(rfcDestination);
				throw;
			}
			finally
			{
				_changedPassword = null;
				// Runs on failure too; UpdateSessionLanguage returns at once unless the connection
				// is up.
				UpdateSessionLanguage(rfcConfigParams);
			}
		}

		public override void Close()
		{
			// A connection that is not open raises no Closed event.
			if (!IsConnected)
			{
				return;
			}
			try
			{
				// Marked as disconnected first; errors in this step are only logged, and the
				// context still ends and Closed is still raised.
				IsConnected = false;
				_bwSessionProvider.SetStatus(Session.SessionId, false);
			}
			catch (Exception ex)
			{
				TraceLog.Error(FrameworkLogCategory.Connection, $"Exception while closing the RFC connection: {ex}");
			}
			finally
			{
				EndContext(_ncoRfcDestination);
				OnClosed(new ClosedEventArgs(this));
			}
		}

		public override IBwConnection Clone(IBwSession session, [System.Runtime.InteropServices.Optional] ITicketProvider ticketProvider)
		{
			// Without a ticket provider, the new connection shares this connection's provider.
			var ticketProvidr = ticketProvider ?? TicketProvider;
			var newConnection = CreateNewConnection(ticketProvidr, session);
			var destConfig = _destConfigManager.GetParameters(session.Destination.Name);
			if (destConfig == null)
			{
				//The constructed connection parameters (BwConfigParameters) are not yet configured in the connector config (if a user with the same user name is already connected for example).
				//Thus we have to configure it now -> (Copy from existing RFC connection parameters)
				var existingDestConfig = _destConfigManager.GetParameters(Session.Destination.Name);
				TraceLog.Debug(FrameworkLogCategory.Connection, "Existing RFC params for session '" + Session.Destination.Name + "': " + (existingDestConfig?.ToString() ?? "<null>"));

				if(existingDestConfig != null)
				{
					// Copy existing parameters to match new destination (System, Group) and create a new RFC Destination.
					destConfig = new BwConfigParameters(session.Destination as IRfcDestination, ticketProvidr, existingDestConfig);
					_destConfigManager.AddOrEditDestination(destConfig);
				}
			}
			// Pings with the new connection's own destination and session and sets its
			// IsConnected; if neither config lookup found parameters, the ping still runs.
			PingDestination(newConnection);
			return newConnection;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Guarded by _disposedValue, so later calls do nothing; only an explicit Dispose closes
		/// the connection.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (_disposedValue)
			{
				return;
			}
			if (disposing)
			{
				// Dispose managed state.
				Close();
			}

			_ncoRfcDestination = null;
			BwPasswordChange = null;

			_disposedValue = true;
		}

		public override void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#region private members

		private bool _disposedValue = false; // To detect redundant calls
		private readonly IBwErrorHandler _errorHandler;

		private void UpdateSessionLanguage(IDictionary<string, string> rfcConfigParams)
		{
			// Takes the LANG parameter only after a successful connect. For example, LANG "EN"
			// against a session language "DE" sets the session to "EN", while "de" against "DE"
			// counts as equal and changes nothing.
			if (!IsConnected || !rfcConfigParams.TryGetValue("LANG", out var paramLanguage) || string.IsNullOrWhiteSpace(paramLanguage))
			{
				return;
			}
			if (Session?.Destination == null || paramLanguage.Equals(Session.Destination.Language, StringComparison.OrdinalIgnoreCase))
			{
				return;
			}
			TraceLog.Debug(FrameworkLogCategory.Connection, "Updating RFC session language from params: " + Session.Destination.Language + " -> " + paramLanguage);
			Session.Destination.Language = paramLanguage;
		}

		/// <summary>
		/// Combines type name and message of each exception in the inner chain by XOR, ending with
		/// 0 for a null. An exception with no inner one hashes to just its own "Type_Message" hash.
		/// </summary>
		private static int GetExceptionHash(Exception exception)
		{
			return exception == null 
				? 0 
				: (exception.GetType().FullName + "_" + exception.Message).GetHashCode() ^ GetExceptionHash(exception.InnerException);
		}

		/// <summary>
		/// Errors here are logged and swallowed, so cleanup in catch and finally paths does not
		/// hide the original exception.
		/// </summary>
		private void EndContext(RfcDestination rfcDestination, bool removeDestination = false)
        {
            if (rfcDestination == null)
            {
                return;
            }
            try
            {
                // The session is switched first so that the context that ends belongs to this
                // connection's session.
                using (_bwSessionProvider.SwitchSession(Session.SessionId))
                {
                    RfcSessionManager.EndContext(rfcDestination);
                }
                if (removeDestination)
                {
                    _destConfigManager.RemoveDestination(_destination.Name);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Connection, "Exception during ending context: " + ex.Message);
            }
        }

        private BwConfigParameters InitNcoParameters(IAuthentication authentication)
        {
            try
            {
                BwConnectionManager.InitializeClientPassportHandler();
                SetNcoAndCpicTraceLevel();

                // Password change is forced only when the type is the very UserPassword instance,
                // compared by reference.
                var doChangePassword = ReferenceEquals(authentication.AuthenticationType, AuthenticationType.UserPassword);
                TraceLog.Debug(FrameworkLogCategory.Default, $"Set force change password to: {doChangePassword}");

                var rfcConfigParams = GetRfcConfigParameters(authentication);
                SetPasswordChangeHandler(rfcConfigParams, doChangePassword);

                return rfcConfigParams;
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Connection, $"Caught exception while initializing RFC parameters: {ex}");
                throw BwErrorHandler.GetConnectionException(ex, _destination, this, false);
            }
        }

        private RfcDestination GetDestination(BwConfigParameters rfcConfigParams)
        {
            _destConfigManager.AddOrEditDestination(rfcConfigParams);
            return RfcDestinationManager.GetDestination(_destination.Name);
        }

        private bool TryPingDestination(RfcDestination rfcDestination, out Exception exception)
        {
            exception = null;
            try
            {
                // endContext is false, so a failed ping leaves its context open; Connect ends it
                // before the next try or in its catch.
                PingDestination(this, rfcDestination, endContext: false);
                return true;
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Connection, $"PING Exception [{rfcDestination.Name}]: {ex}");
                exception = ex;
            }
            return false;
        }

        /// <summary>
        /// Works on any connection, not just this one: with no destination given, it uses that
        /// connection's _ncoRfcDestination. IsConnected on that connection ends up true only if the
        /// ping got through.
        /// </summary>
        private void PingDestination(BwConnection bwConnection, RfcDestination ncoDestination = null, bool endContext = true)
		{
			if (ncoDestination == null)
			{
				ncoDestination = bwConnection._ncoRfcDestination;
			}
			var connected = false;
			try
			{
				TraceLog.Debug(FrameworkLogCategory.Connection, "Try to switch to newly cloned RFC connection with session " + bwConnection.Session.SessionId);
				using (_bwSessionProvider.SwitchSession(bwConnection.Session.SessionId))
				{
					// A stateful context is opened in the target session before the ping; on
					// success it stays open until EndContext.
					RfcSessionManager.BeginContext(ncoDestination);
					ncoDestination.Ping();
					connected = true;

					_bwSessionProvider.SetStatus(bwConnection.Session.SessionId, true);
					TraceLog.Debug(FrameworkLogCategory.Connection, "Successfully pinged (cloned) RFC destination " + ncoDestination.Name + " with session " + bwConnection.Session.SessionId);
				}
			}
			catch (RfcBaseException) when (endContext)
			{
				RfcSessionManager.EndContext(ncoDestination);
				throw;
			}
			finally
			{
				bwConnection.IsConnected = connected;
			}
		}

		#endregion
	}
}
