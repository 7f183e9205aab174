namespace pritatix.security
{
    public interface PrivilegedAction
    {
        object run();
    }
}
