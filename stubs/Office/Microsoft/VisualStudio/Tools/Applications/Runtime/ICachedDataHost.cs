// Stand-in for the office add-in runtime's cache of add-in data in documents: only the members the program calls.
namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    public interface ICachedDataHost
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }
}
