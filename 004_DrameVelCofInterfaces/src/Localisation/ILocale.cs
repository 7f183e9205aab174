/*
 * Exposes the UI language as a string, the Office language as an int, and a change event.
 */
using System;
namespace DrameVel.Cof.Interfaces.Localisation
{
    public interface ILocale
    {
        event LocalisationGlobals.SapUiLanguageChangedEventHandler SapUiLanguageChangedEvent;

        String SapUiLanguage { get; }

        int OfficeLanguage { get; }
    }
}
