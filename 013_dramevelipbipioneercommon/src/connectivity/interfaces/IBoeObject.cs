/*
 * Gives an object a BOE identity as two read/write values: a string CUID and an integer ID.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    /// <summary>
    /// Description of IBoeObject.
    /// </summary>
    public interface IBoeObject
    {
        string BoeCuid
        {
            get;
            set;
        }

        int BoeId
        {
            get;
            set;
        }
    }
}
