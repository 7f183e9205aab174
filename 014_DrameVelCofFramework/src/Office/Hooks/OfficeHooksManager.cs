namespace DrameVel.Cof.Framework.Office.Hooks
{
    /// <summary>
    /// The hooks on the thread of the office host, one of each kind for the whole program.
    /// </summary>
    public class OfficeHooksManager
    {
        private static readonly OfficeHooksManager _instance = new OfficeHooksManager();

        public static OfficeHooksManager Instance => _instance;

        public WindowMessageHookHandler WindowMessageHookHandler { get; } = new WindowMessageHookHandler();

        public KeyboardHookHandler KeyboardHookHandler => KeyboardHookHandler.Instance;

        public GetMessageHookHandler GetMessageHookHandler { get; } = new GetMessageHookHandler();

        /// <summary>
        /// Removes every hook, when the add-in shuts down.
        /// </summary>
        public void StopAllHooks()
        {
            WindowMessageHookHandler.StopHook();
            KeyboardHookHandler.StopHook();
            GetMessageHookHandler.StopHook();
        }
    }
}
