using DrameVel.Cof.Interfaces.Excel.Protection;

namespace DrameVel.Cof.Core.Excel.Protection
{
    /// <summary>
    /// A protection option that a plugin offers beside the sheet options of the host.
    /// </summary>
    public class CofCustomProtectionOption : ICofCustomProtectionOption
    {
        public CofCustomProtectionOption(string id, string caption, bool isDefault)
        {
            Id = id;
            Caption = caption;
            IsDefault = isDefault;
        }

        public string Caption { get; }

        public string Id { get; }

        public bool IsDefault { get; }
    }
}
