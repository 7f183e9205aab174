using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.Interfaces.Ppt
{
    /// <summary>
    /// Interface to define behaviour of powerpoint plugins in COF
    /// </summary>
    public interface IPptPlugin : IPlugin
    {
        /// <summary>
        /// Executes set PPt Application in startup
        /// </summary>
        /// <param name="iPptApplication"> object of type cof  PPT Application</param>
        void SetPptApplicationInStartup(ICofPptApplication iPptApplication);
    }
}
