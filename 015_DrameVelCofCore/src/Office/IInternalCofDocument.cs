using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Core.Office
{
    /// <summary>
    /// Internal Cof-Document Interface
    /// </summary>
    public interface IInternalCofDocument : ICofDocument    {

        #region Public Properties

        /// <summary>
        /// Gets/sets AutomaticRefreshAfterOpeningDone
        /// </summary>
        bool AutomaticRefreshAfterOpeningDone { get; set; }

        #endregion
    }
}
