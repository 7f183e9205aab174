/*
 * Reports whether an object supports preparation, and prepares it for a PreparationEvent within an
 * IPreparationContext.
 */
namespace dramevel.ip.bi.@base.application.preparation
{
    public interface IPreparationSupport
    {
        bool supportsPreparation();

        bool prepareForEvent(PreparationEvent pe, IPreparationContext ipc);
    }
}
