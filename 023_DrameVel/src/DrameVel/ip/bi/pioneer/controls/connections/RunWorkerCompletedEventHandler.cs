/*
 * Delegate for a worker-completed event, given its sender and event arguments.
 */
namespace dramevel.ip.bi.pioneer.controls.connections
{
    public delegate void RunWorkerCompletedEventHandler(object sender, RunWorkerCompletedEventArgs e);
}
