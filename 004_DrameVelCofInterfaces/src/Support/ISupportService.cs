/*
 * Declares the support service: it gets and sets a SupportMode and a SupportFileMode, lists each
 * component's settings as named, typed, UI-labelled values, and reports the active log level.
 * GetSettingTargetValues takes a component and a mode and returns a string-keyed value map.
 */
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Support
{
    public interface ISupportService
    {
        SupportMode GetSupportMode();
        void SetSupportMode( SupportMode mode );

        SupportFileMode GetSupportFileMode();
        void SetSupportFileMode( SupportFileMode fileMode );

        IReadOnlyCollection< ISupportSettingWrap > GetSupportSettings( AdvancedSupportCapables plugin );
        Dictionary< string, object > GetSettingTargetValues( AdvancedSupportCapables capable, SupportMode mode );

        LogLevel GetActiveLogLevel();
    }

    public interface ISupportSettingWrap
    {
         string Name { get; }
         object Value { get; set; }
         Type SettingType { get; }
         string UiText { get; }
    }

    public enum SupportFileMode
    {
        None,

        Support,
        Profiling,
        SupportAndProfiling,
        Custom,
        /// <summary>The mode could not be determined.</summary>
        Unknown
    }

    [Flags]
    public enum SupportMode
    {
        /// <summary>
        /// None is 1, not 0, so a zero SupportMode matches no named value.
        /// </summary>
        None = 0x0001,

        Support = 0x0002,
        Profiling = 0x0004,
        SimpleProfiling = 0x0008,

        /// <summary>
        /// Equals 0x000A, so both the Support bit and the SimpleProfiling bit are set.
        /// </summary>
        SupportAndSimpleProfiling = Support | SimpleProfiling,
        SupportAndProfiling = Support | Profiling,

        Advanced = 0x0010,
        Custom = 0x0020
    }
}
