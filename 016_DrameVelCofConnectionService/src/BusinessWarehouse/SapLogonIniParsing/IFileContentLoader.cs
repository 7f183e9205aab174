/*
 * Supplies a file's whole content as one string.
 */
namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing
{
    public interface IFileContentLoader
    {
        string GetContent();
    }
}
