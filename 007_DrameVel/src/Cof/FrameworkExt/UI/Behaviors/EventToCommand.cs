namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    /// <summary>
    /// Behavior to attach an events to an command.
    /// </summary>
    public class EventToCommand : GalaSoft.MvvmLight.Command.EventToCommand 
    {
    }
}
