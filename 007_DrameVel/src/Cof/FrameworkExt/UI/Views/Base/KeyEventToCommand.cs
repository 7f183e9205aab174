namespace DrameVel.Cof.FrameworkExt.UI.Views.Base
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Input;
    using GalaSoft.MvvmLight.Command;

    /// <summary>
    /// Converts KeyEventArgs to Commands and supports setting supressing the event and setting RoutedEventArgs.Handle to true.
    /// </summary>
    public class KeyEventToCommand : EventToCommand
    {
        /// <summary>
        /// Associated keys that fire the commands
        /// </summary>
        private readonly List<Key> _associatedKeys = new List<Key>();

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyEventToCommand" /> class.
        /// </summary>
        public KeyEventToCommand()
        {
        }

        /// <summary>
        /// Tries to parse the AssociatedKeys property' string value space separated to a list of keys.
        /// Gets or sets the associated keys. These are the keys that are handled by the command invocation
        /// All other keys ar ignored
        /// </summary>
        public string AssociatedKeys
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                foreach (Key key in this._associatedKeys)
                {
                    builder.AppendFormat("{0} ", key);
                }

                if (this._associatedKeys.Count > 0)
                {
                    // Drops the trailing space left by the loop, so "Enter Escape" round-trips
                    // without a separator at the end; skipped when empty to avoid removing from an
                    // empty builder.
                    builder.Remove(builder.Length - 1, 1);
                }

                return builder.ToString();
            }

            set
            {
                // Each assignment replaces the whole list; keys are not merged with earlier
                // values.
                this._associatedKeys.Clear();
                foreach (string key in value.Split(' '))
                {
                    // Case-insensitive, so "enter" and "Enter" both parse; names that are not Key
                    // values, including empty pieces from double spaces, are silently dropped.
                    if (System.Enum.TryParse<Key>(key, true, out Key keyValue))
                    {
                        this._associatedKeys.Add(keyValue);
                        // supported key
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Sets RoutedEventArgs.Handled to true in order to tell other listeners that the event has been handled.
        /// </summary>
        public bool MarkEventAsHandled { get; set; }

        /// <summary>
        /// Invokes the command if the associated key is not equal to Key.None.
        /// </summary>
        /// <param name="parameter"></param>
        protected override void Invoke(object parameter)
        {
            // Non-keyboard events carry other argument types and are ignored rather than forwarded
            // to the command.
            KeyEventArgs args = parameter as KeyEventArgs;

            if (args == null)
            {
                return;
            }

            // With no associated keys configured, no key ever fires the command.
            if (!this._associatedKeys.Contains(args.Key))
            {
                return;
            }

            // Handles the event if MarkEventAsHandled is true
            base.Invoke(parameter);

            // Handled is set only after the command ran, and only for keys that fired it; ignored
            // keys keep routing normally.
            if (this.MarkEventAsHandled)
            {
                args.Handled = true;
            }
        }
    }
}
