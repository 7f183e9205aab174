/*
 * Shows messages, or shows an error dialog that returns a DialogResult and optionally clears the
 * messages.
 */
using System.Windows.Forms;

namespace DrameVel.Cof.Interfaces.Messaging
{
    public interface IMessageAndErrorUi
    {
        void Show();

        DialogResult ShowErrorDialog(bool iClearMessages);
    }
}
