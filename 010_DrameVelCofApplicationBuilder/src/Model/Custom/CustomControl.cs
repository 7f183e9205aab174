using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    ///     Base class for all controls which can be used to create a menu
    /// </summary>
    [XmlInclude(typeof(CustomButton))]
    [XmlInclude(typeof(CustomSeparator))]
    [XmlInclude(typeof(CustomToggleButton))]
    [XmlInclude(typeof(CustomSplitButton))]
    [XmlInclude(typeof(CustomMenuSeparator))]
    [XmlInclude(typeof(CustomMenu))]
    [XmlInclude(typeof(CustomBackstageButton))]
    [XmlInclude(typeof(CustomBackstageToggleButton))]
    [XmlInclude(typeof(CustomBackstageGroupMenu))]
    [XmlInclude(typeof(CustomBackstageMenuGroup))]
    [XmlInclude(typeof(CustomBackstageGroupButton))]
    [SuppressMessage("Minor Code Smell", "S3881:\"IDisposable\" should be implemented correctly",
        Justification =
            "This is a regression: CustomControl is located a MVVM folder, not yet refactored regarding naming conventions. No change in C0 : respect current naming")]
    public abstract class CustomControl : Control
    {
        /// <summary>
        /// Protect default constructor, only child must initialize this class.
        /// </summary>
        protected CustomControl()
        {
            // Every derived custom control starts configurable and custom; subclasses may still
            // change these afterwards.
            IsConfigurableControl = true;
            IsCustomControl = true;
        }
    }
}
