using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.core.utils {
    // Event args for ModelApplication Flashs.
    public class ModelAppEventArgs : CoEventArgs {
        // Type of event.
        public AppEvents Type { get; private set; }

        // If event is a model application event this holds the instance.
        public CrModelApplication ModelApplication { get; private set; }

        /// <summary>
        /// Both values are set once here; their setters are private, so the event data cannot
        /// change after it is raised.
        /// </summary>
        public ModelAppEventArgs(AppEvents appEvent, CrModelApplication application) {
            Type = appEvent;
            ModelApplication = application;
        }
    }
}
