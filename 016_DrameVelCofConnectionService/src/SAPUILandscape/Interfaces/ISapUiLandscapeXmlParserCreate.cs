/*
 * Factory that produces a landscape XML parser for callers.
 */
namespace DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces
{
    public interface ISapUiLandscapeXmlParserCreate
    {
        ISapUiLandscapeXmlParser CreateParser();
    }
}
