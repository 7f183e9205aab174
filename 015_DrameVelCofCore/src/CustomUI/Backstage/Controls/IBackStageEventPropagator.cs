namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
    /// <summary>
    /// This interface provides backstage methods.
    /// </summary>
    public interface IBackStageEventPropagator
    {
        /// <summary>
        /// Fire backstage show event to all backstage controls.
        /// </summary>
        void FireBackstageOnShow();
        
        /// <summary>
        /// Fire backstage hide event to all backstage controls.
        /// </summary>
        void FireBackstageOnHide();
    }
}
