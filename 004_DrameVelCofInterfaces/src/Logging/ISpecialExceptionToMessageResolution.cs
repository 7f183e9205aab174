/*
 * A manager registers and unregisters providers. Each provider turns an exception into a short
 * message text and a longer detail text.
 */
using System;

using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Interfaces.Logging
{
    public interface ISpecialExceptionToTextResolutionManager
    {
        void RegisterSpecialExceptionToMessageResolutionProvider(ISpecialExceptionToTextResolutionProvider iProvider);

        void UnRegisterSpecialExceptionToMessageResolutionProvider(ISpecialExceptionToTextResolutionProvider iProvider);
    }

    public interface ISpecialExceptionToTextResolutionProvider
    {
        string GetMessageText(Exception iEx);

        string GetDetailText(Exception iEx);
    }
}
