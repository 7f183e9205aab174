/*
 * Gives access to the font of a span of cell text.
 */
namespace dramevel.ip.bi.pioneer.excel.xl
{
    public interface ICharacters
    {
        IFont Font { get; }
    }
}
