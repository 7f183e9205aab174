/*
 * Extends IMessage with where a system message comes from: a system alias and an application
 * server name, an id and an author, and creation and expiry as java.util.Date.
 */
namespace dramevel.ip.bi.@base.application.message
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.message.IMessage" })]
    public interface ISystemMessage : IMessage
    {
        string getSystemAlias();

        string getApplicationServerName();

        string getId();

        string getAuthor();

        java.util.Date getCreatedOn();

        java.util.Date getExpiresOn();
    }
}
