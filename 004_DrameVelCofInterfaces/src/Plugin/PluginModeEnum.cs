namespace DrameVel.Cof.Interfaces.Plugin
{
    /// <summary>
    /// Values 0 to 2 in order; Inactive is the default for an unset field.
    /// </summary>
    public enum PluginModeEnum
    {
        Inactive = 0,
        StandBy = 1,
        Active = 2,
    }
}
