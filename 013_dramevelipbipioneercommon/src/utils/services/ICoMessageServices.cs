/*
 * Shows titled messages and questions; every call but Input returns a Message.Result, while Input
 * takes a default and returns a string.
 */
namespace dramevel.ip.bi.pioneer.common.utils.services
{
    public interface ICoMessageServices
    {
        Message.Result Error(string iTitle, string iMessage);

        Message.Result Warning(string iTitle, string iMessage);

        Message.Result Info(string iTitle, string iMessage);

        string Input(string iTitle, string iMessage, string iDefault);

        Message.Result QuestionYesNo(string iTitle, string iMessage);

        Message.Result QuestionWithCancel(string iTitle, string iMessage);

    }
}
