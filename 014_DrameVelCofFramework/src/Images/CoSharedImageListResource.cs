using System.Resources;

namespace DrameVel.Cof.Framework.Images
{
    /// <summary>
    /// The embedded resource that holds the shared image lists and their mappings.
    /// </summary>
    internal class CoSharedImageListResource
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("DrameVel.Cof.Framework.Images.CoSharedImageListResource", typeof(CoSharedImageListResource).Assembly));
    }
}
