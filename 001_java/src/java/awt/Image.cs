namespace java.awt
{
    /// <summary>
    /// Lives in namespace java.awt despite its folder; holds no image data.
    /// </summary>
    public abstract class Image : lang.Object
    {
        protected Image()
        {
        }
    }
}
