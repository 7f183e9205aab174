/*
 * Gets, tests, sets and names the member access mode, which is passed as a string; setting it
 * returns a success flag.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;

    public interface ICrInfoObjectMemberAccessor
    {
        IMemberAccessMode GetMemberAccessMode();

        bool IsActiveMemberAccessMode(string iAccessMode);

        bool SetMemberAccessMode(string iAccessMode);

        string GetMemberAccessModeName();
    }
}
