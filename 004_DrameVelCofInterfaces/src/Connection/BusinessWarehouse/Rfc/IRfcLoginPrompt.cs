/*
 * Login dialog for an RFC destination; it outputs a cancel flag, client and language alongside the
 * credentials.
 */
using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc
{
    public interface IRfcLoginPrompt
    {
        IPasswordAuthentication ShowDialog(IRfcDestination destination, out bool loginCancelled, out string client, out string language);
    }
}
