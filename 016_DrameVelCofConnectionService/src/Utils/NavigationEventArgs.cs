using System;

namespace DrameVel.Cof.ConnectionService.Utils
{
    /// <summary>
    /// NavigationEventArgs
    /// </summary>
    public class NavigationEventArgs<T> : NavigationEventArgs where T : EventArgs
    {
        internal NavigationEventArgs(T originalEventArgs, NavigationEvents navEvent)
                : base(originalEventArgs)
        {
            // The base class keeps the same object untyped so that TryGetUri can read its Uri
            // through dynamic access.
            SourceEventArgs = originalEventArgs ?? throw new ArgumentNullException(nameof(originalEventArgs));
            NavigationEvent = navEvent;
        }

        /// <summary>
        /// The original event args that triggered the navigation event.
        /// </summary>
        public T SourceEventArgs { get; }
    }

    /// <summary>
    /// NavigationEventArgs
    /// </summary>
    public abstract class NavigationEventArgs : EventArgs
    {
        /// <summary>
        /// Local time when this event was created.
        /// </summary>
        public DateTime NavigatedOn { get; } = DateTime.Now;

        private readonly object _sourceEvent;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sourceEvent"></param>
        protected NavigationEventArgs(object sourceEvent)
        {
            _sourceEvent = sourceEvent;
        }

        /// <summary>
        /// Triggering event
        /// </summary>
        public NavigationEvents NavigationEvent { get; protected set; }

        /// <summary>
        /// Try to retrieve the URI
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public bool TryGetUri(out Uri uri)
        {
            uri = null;
            try
            {
                // Only Starting events are expected to carry a URI; any other event returns false.
                if(NavigationEvent != NavigationEvents.Starting)
                {
                    return false;
                }

                // Dynamic access throws if the source has no Uri member; the catch turns this into
                // false.
                string uriString = ((dynamic)_sourceEvent).Uri?.ToString();

                // Only absolute URIs are accepted; relative or empty values give false with uri
                // left null.
                return !string.IsNullOrWhiteSpace(uriString) &&
                       Uri.TryCreate(uriString, UriKind.Absolute, out uri) &&
                       uri != null;
            }
            catch(Exception)
            {
                return false;
            }
        }
    }
}
