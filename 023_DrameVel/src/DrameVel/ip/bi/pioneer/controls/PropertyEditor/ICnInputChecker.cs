/*
 * Checks a proposed string value and returns whether it passes.
 */
namespace dramevel.ip.bi.pioneer.controls.PropertyEditor
{
    public interface ICnInputChecker
    {
        bool CheckNewValue(string iValue);
    }
}
