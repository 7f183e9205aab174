/*
 * Pairs a session id with a step id, both strings.
 */
namespace dramevel.ip.bi.@base.application.statistic
{
    public interface IBIStepIds
    {
        string getSessionId();

        string getStepId();
    }
}
