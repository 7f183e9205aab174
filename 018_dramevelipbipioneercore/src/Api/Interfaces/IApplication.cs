using dramevel.ip.bi.analysis.api.document;

namespace dramevel.ip.bi.analysis.api.main
{
    /// <summary>
    /// The application as scripts see it through the object model.
    /// </summary>
    public interface IApplication
    {
        int LastError { get; }

        string LastErrorText { get; }

        void AddHandler(IApplicationEventHandler iHandler);

        void RemoveHandler(IApplicationEventHandler iHandler);

        IMessageService GetMessageService();

        IDocument GetActiveDocument();
    }
}
