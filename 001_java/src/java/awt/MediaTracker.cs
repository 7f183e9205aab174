namespace java.awt
{
    /// <summary>
    /// Namespace is java.awt, not an image sub-namespace; it has no members.
    /// </summary>
    public class MediaTracker : lang.Object, io.Serializable
    {
        public MediaTracker()
        {
        }
    }
}
