/*
 * Search direction choices: next match, previous match, or no action.
 */
namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    public enum SearchAction { Next, Previous, NoAction };
}
