using System.Windows.Controls;

namespace BiControls.SystemReplacement.View
{
    /// <summary>
    /// Shows a system in one line that expands to its details; the details can be shown only when
    /// the control has a system.
    /// </summary>
    public class SystemInfoControl : Expander
    {
        public bool CanShowDetails => DataContext != null && Content != null;
    }
}
