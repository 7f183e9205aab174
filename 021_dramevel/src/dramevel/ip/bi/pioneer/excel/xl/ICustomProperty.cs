/*
 * A single named custom property with a settable value and deletion.
 */
namespace dramevel.ip.bi.pioneer.excel.xl
{
    public interface ICustomProperty
    {
        void Delete();

        string Name { get; }

        object Value { get; set; }

    }
}
