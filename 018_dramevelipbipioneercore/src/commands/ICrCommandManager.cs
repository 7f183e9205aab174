/*
 * Manages command processors through push and pop calls and through creation, lookup and removal
 * by a string id; creation can add an undo stack.
 */
namespace dramevel.ip.bi.pioneer.core.commands
{
    using dramevel.ip.bi.pioneer.common.commands;

    public interface ICrCommandManager
    {
        void CommandProcessorPush(CoCommandProcessor commandProcessor);
        CoCommandProcessor CommandProcessorPop();
        void RemoveProcessor(string processorId);
        CoCommandProcessor GetCommandProcessor(string processorId);
        CoCommandProcessor CreateProcessor(bool withUndoStack, string processorId);
       
    }
}
