/*
 * Lets a plugin report whether a given document holds content.
 */
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginDocumentPersistence
    {
        bool HasDocumentContent(ICofDocument iCofDocument);
    }
}
