/*
 * Gives a server call's name and whether it has been executed.
 */
namespace dramevel.ip.bi.@base.application.service.validator
{
    public interface IServerCallInformationProvider
    {
        string getName();

        bool isExecuted();
    }
}
