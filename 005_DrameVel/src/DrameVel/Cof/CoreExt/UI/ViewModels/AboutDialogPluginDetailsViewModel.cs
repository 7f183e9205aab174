/*
 * Carries a name and a version as plain, settable text.
 */
namespace DrameVel.Cof.CoreExt.UI.ViewModels
{
    internal class AboutDialogPluginDetailsViewModel
    {
        public string Name { get; set; }
        public string Version { get; set; }
    }
}
