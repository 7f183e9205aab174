namespace DrameVel.Cof.FrameworkExt.UI.Views.Controls
{
    using System.ComponentModel;
    using System.Windows.Controls;

    using DrameVel.Cof.FrameworkExt.UI.Utilities;

    /// <summary>
    /// A common base class for User Controls. Automatically sets flow direction property to support RTL languages. 
    /// </summary>
    public class BaseUserControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseUserControl"/> class.
        /// </summary>
        public BaseUserControl()
        {
            // Skipped in the designer, where the RTL setting is not evaluated.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Read once at construction. Later changes to RtlUtilities do not affect existing
                // controls.
                this.FlowDirection = RtlUtilities.FlowDirection;
            }
       }
    }
}
