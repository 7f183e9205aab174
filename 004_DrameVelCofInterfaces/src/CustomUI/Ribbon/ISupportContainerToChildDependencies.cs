namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// the container object handles itself the show / hide of the subcontrols
    /// which is what should be default. 
    /// In special cases, where the container is not created on activateCustomDefaultUi event,
    /// this can present a problem, hiding controls randomly or always showing all controls.
    /// 
    /// Note that this does not impact the post event calls for the visibility and or enabled
    /// of a subcontrol - these calls will always be sent with the logic on each control.
    /// </summary>
    public interface ISupportContainerToChildDependencies
    {
        /// <summary>
        /// When true, the container takes its state from its children instead of its own property.
        /// Set these to false for containers created outside activateCustomDefaultUi.
        /// </summary>
        bool EnablementDependsOnChildren { get; set; }

        bool VisibilityDependsOnChildren { get; set; }

        /// <summary>
        /// Visibility follows the children's enabled state. For example, a container whose children
        /// are all disabled is hidden.
        /// </summary>
        bool VisibilityDependsOnChildrenEnablement { get; set; }
    }
}
