/*
 * Extends the command-enabled control with OK and Cancel handlers and a processor name.
 */
namespace dramevel.ip.bi.pioneer.controls.commands
{
    public interface ICnCommandEnabledDialog : ICnCommandEnabledControl
    {
        void OKHandler();

        void CancelHandler();

        string CommandProcessorName { get; }
    }
}
