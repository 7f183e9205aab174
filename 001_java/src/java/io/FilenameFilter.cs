/*
 * Declares a test on a name inside a directory, deciding whether it is accepted.
 */
namespace java.io
{
    public interface FilenameFilter
    {
        bool accept(File dir, string name);
    }
}
