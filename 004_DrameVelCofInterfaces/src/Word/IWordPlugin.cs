/*
 * Lets a plugin receive the Word application wrapper during startup.
 */
namespace DrameVel.Cof.Interfaces.Word
{
	public interface IWordPlugin : Plugin.IPlugin
    {
        void SetWordApplicationInStartup(ICofWordApplication iWordApplication);
	}
}
