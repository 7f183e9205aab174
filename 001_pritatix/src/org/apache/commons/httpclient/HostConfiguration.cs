using pritatix.lang;

namespace org.apache.commons.httpclient
{
    /// <summary>
    /// Empty marker type; it only declares the cloneable interface.
    /// </summary>
    public class HostConfiguration : pritatix.lang.Cloneable.__Interface
    {
    }
}
