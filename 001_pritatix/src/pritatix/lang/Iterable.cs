namespace pritatix.lang
{
    public interface Iterable
    {
        pritatix.util.Iterator iterator();
    }
}
