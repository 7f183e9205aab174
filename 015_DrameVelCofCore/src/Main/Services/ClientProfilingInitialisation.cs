/*
 * Keeps one profiling service, created on first setup and reused afterwards. It follows the
 * client-profiling setting: turning the setting on runs the setup again, and turning it off
 * unregisters the listeners. The setup order matters, because subscribing to the setting needs the
 * service to exist first. Each listener is attached only when the settings allow it.
 */
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Profiling;
using DrameVel.Cof.Framework.Configuration;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;
using System;

namespace DrameVel.Cof.Core.Main.Services
{
	/// <summary>
	/// Handles the client profiling initialisation and updates depending on changes of the relevant setting.
	/// </summary>
	public class ClientProfilingInitialisation : IClientProfilingInitialisation
	{
		/// <summary>
		/// Created lazily in SetupProfiling and never cleared, so teardown and a later setup share
		/// the same instance.
		/// </summary>
		private IProfilingService _profilingService = null;
		private IProfilingListener _profilingListener = null;
		private ICommunicationListener _loggingListener = null;

		/// <summary>
		/// Sets up profiling.
		/// </summary>
		/// <returns>
		/// Instance of <see cref="IProfilingService"/>.
		/// </returns>
		public IProfilingService SetupProfiling()
		{
			if (_profilingService == null)
			{
				SupportConfiguration configurationService = new SupportConfiguration();
				ITypedSetting<bool> clientProfilingSetting = configurationService.ClientProfiling;

				_profilingService = new ProfilingService { ClientProfilingSetting = clientProfilingSetting };
			}

			// Removing the handler before adding it keeps a single subscription. This holds even
			// though SetupProfiling runs again from the change handler each time the setting turns
			// on.
			RegisterSettingValueChangedEvent();
			SetupClientProfiling(_profilingService);
			SetupCommunicationListening(_profilingService);

			return _profilingService;
		}

		private void RegisterSettingValueChangedEvent()
		{
			ITypedSetting<bool> profilingSetting = _profilingService.ClientProfilingSetting;

			profilingSetting.ValueChanged -= new EventHandler<ValueChangedEventArgs<bool>>(ClientProfiling_ValueChanged);
			profilingSetting.ValueChanged += new EventHandler<ValueChangedEventArgs<bool>>(ClientProfiling_ValueChanged);
		}

		private void SetupClientProfiling(IProfilingService profilingService)
		{
			if (!profilingService.ClientProfilingSetting.Value)
			{
				return;
			}

			// The listener object is kept across off/on cycles, and RegisterToEvents is called
			// again on every enabled setup.
			if (_profilingListener == null)
			{
				_profilingListener = new ProfilingListener();
			}

			_profilingListener.RegisterToEvents(profilingService);
		}

		private void SetupCommunicationListening(IProfilingService profilingService)
		{
			// Both settings are read from a new configuration instance, not from the setting
			// stored on the service. Two conditions must hold to go on: profiling is on, and the
			// tracking mode is not None.
			SupportConfiguration configurationService = new SupportConfiguration();

			if (!configurationService.ClientProfiling.Value)
			{
				return;
			}

			if (configurationService.CommunicationTracking.Value == CommunicationTrackingMode.None)
			{
				return;
			}

			string logFolderPath = TraceLog.GetDefaultLogFolderPath(FrameworkLogCategory.Default, true);
			// Each enabled setup builds a new communication listener that writes to the default
			// log folder, and assigns it to the field.
			_loggingListener = new CommunicationListener(logFolderPath);
			_loggingListener.RegisterToEvents(profilingService);
		}

		private void ClientProfiling_ValueChanged(object sender, EventArgs e)
		{
			// Only a bool typed setting can drive the switch; any other sender is ignored.
			if (!(sender is ITypedSetting<bool> setting))
			{
				return;
			}

			if (setting.Value)
			{
				SetupProfiling();
			}
			else
			{
				TeardownProfiling();
			}
		}

		/// <summary>
		/// The listeners are only unregistered, and the field references stay in place. A later
		/// enable therefore reuses the profiling listener and the service, while the communication
		/// listener is replaced.
		/// </summary>
		private void TeardownProfiling()
		{
			if (_profilingListener != null)
			{
				_profilingListener.UnregisterFromEvents();
			}

			if (_loggingListener != null)
			{
				_loggingListener.UnregisterFromEvents();
			}
		}
	}
}
