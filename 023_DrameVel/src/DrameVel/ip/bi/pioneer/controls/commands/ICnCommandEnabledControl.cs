/*
 * Defines a control that exposes its command processor and handles command initialization, command
 * and context deserialization, and the end of processing; three of the four handlers are given the
 * processor involved.
 */
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    public interface ICnCommandEnabledControl
    {
        void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs);

        void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs);

        void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs);

        void InitializeCommandsHandler(CoCommandProcessor commandProcessor);

        CoCommandProcessor ControlCommandProcessor { get; set; }
    }
}
