/*
 * Lists filter rule kinds numbered 0 to 5, with Undefined set apart at 999.
 */
namespace dramevel.ip.bi.pioneer.controls.models
{
    public enum FilterRuleTypes
    {
        All = 0,
        Formats = 1,
        Formulas = 2,
        Texts = 3,
        NewLines = 4,
        LineExtent = 5,
        Undefined = 999
    }
}
