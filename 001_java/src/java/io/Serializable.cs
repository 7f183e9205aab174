/*
 * Marker interface with no members, implemented by classes such as File and Enum.
 */
namespace java.io
{
    public interface Serializable
    {
    }
}
