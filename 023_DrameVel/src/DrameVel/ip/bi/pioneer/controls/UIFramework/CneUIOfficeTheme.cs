/*
 * Lists Office color themes in 2007 and 2013 styles, with None first.
 */
namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
    public enum CneUIOfficeTheme
    {
        None,
        Office2007_blue,
        Office2007_silver,
        Office2007_black,
        Office2013_white,
        Office2013_lightGray,
        Office2013_darkGray
    }
}
