/*
 * Holds one lazily created shared instance carrying the profile search directories from
 * AppBuilderConfiguration and the image subfolder name used when loading custom images.
 */
using System.Collections.Generic;
using DrameVel.Cof.Core.Configuration;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    internal class Globals
    {
        private static volatile Globals _msInstance;
        private static readonly object MyLock = new object();

        /// <summary>
        /// Profile retrieval directory. See <see cref="AppBuilderConfiguration.AppBuilderUserProfilePaths"/>
        /// </summary>
        public List<string> ProfileDirectories = AppBuilderConfiguration.AppBuilderUserProfilePaths;

        /// <summary>
        /// Image retrieval directory.
        /// </summary>
        public readonly string ImageDirectory = "Images";


        protected Globals()
        {
        }


        public static Globals Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test under MyLock stops two threads from both constructing it.
                // Volatile makes the published instance visible to other threads.
                if (_msInstance == null)
                {
                    lock (MyLock)
                    {
                        if (_msInstance == null)
                        {
                            _msInstance = new Globals();
                        }
                    }
                }
                return _msInstance;
            }
        }
    }
}
