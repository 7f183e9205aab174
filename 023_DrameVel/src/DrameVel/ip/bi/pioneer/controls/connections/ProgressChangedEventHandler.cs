/*
 * Delegate for a progress-changed event, given its sender and event arguments.
 */
namespace dramevel.ip.bi.pioneer.controls.connections
{
    public delegate void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);
}
