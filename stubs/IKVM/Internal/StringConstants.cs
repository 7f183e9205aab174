// Stand-in for IKVM's string constants: the package prefix under which the class library's types stand.
namespace IKVM.Internal
{
    public static class StringConstants
    {
        public const string NAMESPACEPREFIX = "java";
    }
}
