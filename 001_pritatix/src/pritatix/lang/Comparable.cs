namespace pritatix.lang
{
    public interface Comparable
    {
        int compareTo(object o);
    }
}
