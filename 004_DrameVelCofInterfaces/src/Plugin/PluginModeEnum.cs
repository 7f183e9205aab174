namespace DrameVel.Cof.Interfaces.Plugin
{
    /// <summary>
    /// Values 0 to 3 in order; Inactive is the default for an unset field.
    /// </summary>
    public enum PluginModeEnum
    {
        Inactive = 0,
        StandBy = 1,
        Active = 2,
        Design = 3,
    }
}
