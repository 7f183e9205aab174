/*
 * Declares a test that decides whether a File is accepted.
 */
namespace java.io
{
    public interface FileFilter
    {
        bool accept(File pathname);
    }
}
