/*
 * Three wait-cursor choices; the default value 0 is WhenCallback0.
 */
namespace dramevel.ip.bi.pioneer.common.cursor
{
    public enum CoUseWaitCursorEnum {
        WhenCallback0 = 0, Yes = 1, No = 2
    };
}
