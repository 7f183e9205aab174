/*
 * Describes one preparation step: its executor, its context, its owning IPreparationSupport and
 * its event, plus an executed flag and a result object with a bool-returning setter.
 */
namespace dramevel.ip.bi.@base.application.preparation
{
    public interface IPreparationStep
    {
        IPreparationExecutor getPreparationExecutor();

        IPreparationContext getContext();

        IPreparationSupport getStepOwner();

        PreparationEvent getPreparationEvent();

        bool isExecuted();

        object getStepResult();

        bool setStepResult(object o);
    }
}
