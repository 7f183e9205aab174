namespace pritatix.io
{
    public interface Serializable
    {
    }
}
