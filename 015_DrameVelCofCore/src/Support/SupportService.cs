/*
 * Exposes support-mode, file-mode and log-level settings by forwarding each public call to one
 * SupportModeSwitcher owned by this instance. It also keeps the "DefaultTraceFileAppender"
 * appender in step with the global trace log level. The constructor subscribes through a weak
 * event manager, so the long-lived TraceLogConfiguration setting does not keep this service alive.
 * On each level change the handler re-applies the file mode when logging comes back on, sets the
 * new level, and then removes the appender when logging is switched off.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DrameVel.Cof.Core.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Support;
using System.Windows;
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Support
{
    public class SupportService : ISupportService
    {
        private readonly SupportModeSwitcher _supportModeSwitcher;

        public SupportService()
        {
            _supportModeSwitcher = new SupportModeSwitcher();

            WeakEventManager<ITypedSetting<LogLevel>, ValueChangedEventArgs<LogLevel>>.AddHandler(
                TraceLogConfiguration.Instance.TraceLogLevel, nameof(ITypedSetting<LogLevel>.ValueChanged),
                TraceLogLevelValueChanged);
        }

        public SupportMode GetSupportMode()
        {
            return _supportModeSwitcher.GetSupportMode();
        }

        public LogLevel GetActiveLogLevel()
        {
            return _supportModeSwitcher.GetActiveLogLevel("DefaultTraceFileAppender");
        }

        public void SetSupportMode(SupportMode mode)
        {
            _supportModeSwitcher.SetSupportMode(mode);
        }

        public SupportFileMode GetSupportFileMode()
        {
            return _supportModeSwitcher.GetSupportFileMode();
        }

        public void SetSupportFileMode(SupportFileMode fileMode)
        {
            _supportModeSwitcher.SetSupportFileMode(fileMode);
        }

        public IReadOnlyCollection<ISupportSettingWrap> GetSupportSettings(AdvancedSupportCapables plugin)
        {
            return _supportModeSwitcher.GetSupportSettings(plugin);
        }

        public Dictionary<string, object> GetSettingTargetValues(AdvancedSupportCapables capable, SupportMode mode)
        {
            return _supportModeSwitcher.GetSettingTargetValues(capable, mode);
        }

        /// <summary>
        /// Synchronized locks on the instance, so two change notifications cannot interleave their
        /// steps against the shared switcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void TraceLogLevelValueChanged(object sender, ValueChangedEventArgs<LogLevel> e)
        {
            // Only a transition out of Off re-applies the current file mode. For example, Off to
            // Debug does this, but Debug to Info does not.
            if (e.OldValue == LogLevel.Off && e.NewValue != LogLevel.Off)
            {
                _supportModeSwitcher.SetSupportFileMode(_supportModeSwitcher.GetSupportFileMode());
            }

            _supportModeSwitcher.SetLogLevel(e.NewValue, "DefaultTraceFileAppender");

            // The level is set to Off first, and only then is the appender removed from the active
            // set.
            if (e.NewValue == LogLevel.Off)
            {
                _supportModeSwitcher.RemoveActiveAppender("DefaultTraceFileAppender");
            }
        }
    }
}
