/*
 * Adds to IMessageManager a boolean display-once-a-day flag, with a setter and a matching
 * has-accessor.
 */
namespace dramevel.ip.bi.@base.application.message
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.message.IMessageManager" })]
    public interface ISystemMessageManager : IMessageManager
    {
        void setDisplayOnceADay(bool b);

        bool hasDisplayOnceADay();
    }
}
