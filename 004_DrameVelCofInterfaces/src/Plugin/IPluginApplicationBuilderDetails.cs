/*
 * Lets a plugin hand back its application builder details on request.
 */
namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginApplicationBuilderDetails
    {
        ApplicationBuilderPluginDetails GetDetails();
    }
}
