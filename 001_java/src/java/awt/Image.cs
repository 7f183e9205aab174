namespace java.awt
{
    /// <summary>
    /// Holds no image data.
    /// </summary>
    public abstract class Image : lang.Object
    {
        protected Image()
        {
        }
    }
}
