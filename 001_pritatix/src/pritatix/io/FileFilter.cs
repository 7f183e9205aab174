namespace pritatix.io
{
    public interface FileFilter
    {
        bool accept(File pathname);
    }
}
