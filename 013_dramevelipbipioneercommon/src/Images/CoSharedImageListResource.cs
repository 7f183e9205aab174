using System.Resources;

namespace dramevel.ip.bi.pioneer.common.Images
{
    /// <summary>
    /// The embedded resource that holds the shared image lists and their mappings.
    /// </summary>
    internal class CoSharedImageListResource
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("dramevel.ip.bi.pioneer.common.Images.CoSharedImageListResource", typeof(CoSharedImageListResource).Assembly));
    }
}
