namespace pritatix.awt
{
    public interface LayoutManager
    {
    }
}
