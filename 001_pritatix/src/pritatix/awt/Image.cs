namespace pritatix.awt
{
    /// <summary>
    /// Lives in namespace bali.awt despite its folder; holds no image data.
    /// </summary>
    public abstract class Image : lang.Object
    {
        protected Image()
        {
        }
    }
}
