/*
 * Asks for a user name, with a title, a cause message and a label.
 */
namespace DrameVel.Cof.ConnectionService.ViewModel.Interfaces
{
    internal interface ISelectUserViewModel
    {
        string Title { get; }

        string Cause { get; }

        string UserLabel { get; }

        string User { get; set; }
    }
}
