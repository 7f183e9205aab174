/*
 * Backs a logon dialog: the editable client, language, user and password fields each pair with a
 * read-only label, plus a title, an options label and a cause message.
 */
namespace DrameVel.Cof.ConnectionService.ViewModel.Interfaces
{
    public interface IRfcLoginViewModel
    {
        string Title { get; }

        string ClientLabel { get; }

        string Client { get; set; }

        string LanguageLabel { get; }

        string Language { get; set; }

        string UserLabel { get; }

        string User { get; set; }

        string PasswordLabel { get; }

        string Password { get; set; }
        
        string OptionsLabel { get; }

        string Cause { get; }
    }
}
