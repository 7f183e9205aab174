/*
 * Values follow Office major version numbers; 13 is absent, so 2010 maps to 14.
 */
namespace DrameVel.Cof.Interfaces.Office
{
    // As in CoF1
    public enum OfficeVersionEnum
    {
        Office2003 = 11,
        Office2007 = 12,
        Office2010 = 14,
        Office2013 = 15,
        Office2016 = 16
    }
}
