namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Changes a setting's value or its configuration level while keeping value and persisted
    /// storage consistent.
    /// </summary>
    public interface ISettingChanger
    {
        /// <summary>
        /// Assigns the new value and always persists it in the used config source.
        /// 
        /// This ignores the settings registered configuration level and always stores the new value in configuration location from which the setting was read.
        /// 
        /// This overload is intended to avoid situations with endless update loops, when the associated config changes (which triggers the change
        /// of the setting by calling this method here) triggers another update somewhere else.
        ///
        /// If you assign newValueToPersist while the settings registration indicates that we are in PerMachine mode, the new value is always assigned, for others the possibly assigned value
        /// value is kept in case of conflicts. The assigned or persisted values might be different in such cases of conflicts. In case of PerMachine mode, assigned
        /// and persisted values are definitely the same.
        /// </summary>
        /// <param name="setting">The setting to be changed.</param>
        /// <param name="newValueToPersist">The new value to be used and persisted.</param>
        /// <param name="levelUpdateAttemptAllowChangeSettingValue">If true a change of Configuration level allow a change of the value</param>
        void ChangeSettingValue<T>(ITypedSetting<T> setting, T newValueToPersist, bool levelUpdateAttemptAllowChangeSettingValue);
        /// <summary>
        /// Moves the setting to another configuration level and persists the value given here.
        /// </summary>
        void ChangeSettingConfigurationLevel<T>(ITypedSetting<T> setting, T newValueToPersist);
    }
}
