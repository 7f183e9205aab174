/*
 * Handler signature for the cancellable ValueChanging event of typed settings.
 */
namespace DrameVel.Cof.Interfaces.Configuration
{
    public delegate void ValueChangingCancelEventHandler<T>(object sender, ValueChangingCancelEventArgs<T> args);
}
