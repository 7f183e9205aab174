namespace pritatix.lang
{
    public interface Runnable
    {
        void run();
    }
}
