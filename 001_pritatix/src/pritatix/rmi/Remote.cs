namespace pritatix.rmi
{
    public interface Remote
    {
    }
}
