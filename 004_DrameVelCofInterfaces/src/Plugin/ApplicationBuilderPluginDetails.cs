/*
 * Collects control ids a plugin declares: hidden default controls, non-configurable controls,
 * application builder control ids and master-to-slave groupings, plus side panels by key. The
 * lists grow only through the Add methods and are exposed as read-only views.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public class ApplicationBuilderPluginDetails
    {
        /// <summary>
        /// Unlike the other collections, this one starts null and is replaced as a whole by its
        /// setter.
        /// </summary>
        public Dictionary<string, string> SidePanels { get; set; }

        private List<string> _notVisibleDefaultControls = new List<string>();

        /// <summary>
        /// AsReadOnly wraps the live list, so later Add calls show up in a view already handed out;
        /// duplicate entries are kept.
        /// </summary>
        public IReadOnlyCollection<string> NotVisibleDefaultControls
        {
            get { return _notVisibleDefaultControls.AsReadOnly(); }
        }

        public void AddNotVisibleControl(string notVisibleDefaultControl)
        {
            _notVisibleDefaultControls.Add(notVisibleDefaultControl);
        }

        private readonly Dictionary<string, List<string>> _groupedControls = new Dictionary<string, List<string>>();

        /// <summary>
        /// Builds a new wrapper on each read; the dictionary cannot be changed through it, but the
        /// inner lists can.
        /// </summary>
        public ReadOnlyDictionary<string, List<string>> GroupedControls
        {
            get { return new ReadOnlyDictionary<string, List<string>>(_groupedControls); }
        }

        /// <summary>
        /// For example, adding b and then c under master a maps a to [b, c]; the first call for a
        /// master creates its list.
        /// </summary>
        public void AddGroupedControl(string slaveControl, string masterControl)
        {
            List<string> slaveControls;
            if (!_groupedControls.TryGetValue(masterControl, out slaveControls))
            {
                slaveControls = new List<string>();
                _groupedControls.Add(masterControl, slaveControls);
            }

            slaveControls.Add(slaveControl);
        }

        private readonly List<string> _notConfigurableControls = new List<string>();

        public IReadOnlyCollection<string> NotConfigurableControls
        {
            get { return _notConfigurableControls.AsReadOnly(); }
        }

        public void AddNotConfigurableControl(string notConfigurableControls)
        {
            _notConfigurableControls.Add(notConfigurableControls);
        }

        private readonly List<string> _applicationBuilderControlIds = new List<string>();

        public IReadOnlyCollection<string> ApplicationBuilderControlIds
        {
            get { return _applicationBuilderControlIds.AsReadOnly(); }
        }

        public void AddApplicationBuilderControlId(string applicationBuilderControlId)
        {
            _applicationBuilderControlIds.Add(applicationBuilderControlId);
        }
    }
}
