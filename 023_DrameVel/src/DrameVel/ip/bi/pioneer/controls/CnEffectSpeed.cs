/*
 * Lists effect speeds, from none through slow and normal to fast.
 */
namespace dramevel.ip.bi.pioneer.controls
{
    public enum CnEffectSpeed
    {
        None,
        Slow,
        Normal,
        Fast
    }
}
