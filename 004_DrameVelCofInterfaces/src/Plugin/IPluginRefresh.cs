/*
 * Refreshes a plugin's content in a document, with or without prompts, and reports whether any
 * content is refreshable.
 */
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginRefresh
    {
        void RefreshAll(bool iWithPrompts, ICofDocument iCofDocument, string sourceId);

        bool HasRefreshableContent(ICofDocument iCofDocument);
    }
}
