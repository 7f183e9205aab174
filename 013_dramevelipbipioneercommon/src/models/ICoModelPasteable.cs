/*
 * Lets a model accept a paste and undo or redo it through string buffers.
 */
namespace dramevel.ip.bi.pioneer.common.models
{
    using dramevel.ip.bi.pioneer.common.commands;

    public interface ICoModelPasteable
    {
        string RefKey { get; }

        CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo);

        bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer);

        /// <summary>
        /// Undo reads the buffer Paste filled and writes a redo buffer; Redo reads that and
        /// rewrites the undo buffer.
        /// </summary>
        bool Undo(string iUndoBuffer, ref string iRedoBuffer);

        bool Redo(ref string iUndoBuffer, string iRedoBuffer);
    }
}
