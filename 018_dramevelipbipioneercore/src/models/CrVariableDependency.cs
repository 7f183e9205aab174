/*
 * Collects variable dependencies for one or more data providers by asking a design-time service
 * about each provider's query. For each dependent variable, every object it depends on is recorded
 * as a master. Masters whose dependent variable is compounded or hierarchy dependent are also
 * recorded in two public lists. Messages added to the session messenger during each lookup are
 * removed afterwards. The master to dependents map is filled only during construction and read
 * through GetDependents.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrVariableDependency
    {
        #region Construction
        public CrVariableDependency(ICrDataProvider dataProvider) 
        {
            RetrieveDependencies(dataProvider);
        }
        /// <summary>
        /// Results of all providers are merged into the same map and lists; providers whose
        /// instantiation failed are skipped.
        /// </summary>
        public CrVariableDependency(IEnumerable<ICrDataProvider> dataProviders)
        {
            foreach (var dataProvider in dataProviders)
            {
                if(dataProvider.InstantiationFailed) { continue; }
                RetrieveDependencies(dataProvider);
            }
        } 
        #endregion

        private void RetrieveDependencies(ICrDataProvider dataProvider)
        {
            // Providers without a query view add nothing.
            var dtQueryView = dataProvider?.CrQueryView?.QueryView;
            if (dtQueryView == null)
            {
                return;
            }

            var sessionAnchor = dtQueryView.getSessionAnchor();

            // The service is created for the view's session and system alias, with hierarchies and
            // members enabled.
            var designTimeService = (dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDesignTimeServiceDescription) dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDesignTimeService.__Fields.SERVICE_TYPE.createServiceDescription(sessionAnchor);
            designTimeService.setSystemAlias(dtQueryView.getSystemDescription().getSystemAlias());
            designTimeService.setReadHierarchies(true);
            designTimeService.setReadMembers(true);
            var service = (dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDesignTimeService)designTimeService.createService(dtQueryView.getApplication(), dtQueryView.getApplication());

            if (service == null)
            {
                CoLogger.Write($"BICS DesignTimeService not available for {dataProvider.GetName()}", CoLogger.Severity.Error);
            }
            else
            {
                CoLogger.Write($"Retrieving variable dependencies of {dataProvider.GetName()}", CoLogger.Severity.Error);

                var messenger = CrSession.Instance.Messenger;
                // The queue length is noted before the query, so the messages raised by the lookup
                // can be found afterwards.
                var indexOfQueueBeforeLastQueryState = messenger.GetMessageQueue(true).Count;
                try
                {
                    var query =
                        service.createQuery(dataProvider.GetName());

                    if (query.isVariableHavingDependency())
                    {
                        // Only variables that depend on other variables contribute entries.
                        foreach (
                            var variable in
                                java.util.IteratorAdapter.OfType
                                    <dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable
                                        .IDtVariableDependency>(query.getVariablesOrderedByDependency()))
                        {
                            if (variable.isDependingOnVariables())
                            {
                                var objectList = variable.getDependingOnObjects();
                                foreach (var o in java.util.IteratorAdapter.OfType<object>(objectList))
                                {
                                    // Each object the variable depends on is stored as a master,
                                    // with the variable as its dependent, keyed by their ToString
                                    // values.
                                    Add(o.ToString(),
                                        variable.ToString());
                                    // The master name is added, not the variable, and without a
                                    // duplicate check, so a master can appear more than once.
                                    if (variable.isCompounded())
                                    {
                                        Compounded.Add(o.ToString());
                                    }
                                    if (variable.isHierarchyDependent())
                                    {
                                        Hierarchical.Add(o.ToString());
                                    }
                                }
                                if (CoLogger.IsLogged(CoLogger.Severity.Error))
                                {
                                    CoLogger.Write($"{variable} has master: {objectList}", CoLogger.Severity.Error);
                                }
                            }
                        }
                        if (CoLogger.IsLogged(CoLogger.Severity.Error))
                        {
                            CoLogger.Write("Compounded: " + String.Join(";", Compounded), CoLogger.Severity.Error);
                            CoLogger.Write("Hierarchical: " + String.Join(";", Hierarchical), CoLogger.Severity.Error);
                        }
                    }
                    service.releaseService(dtQueryView.getApplication());
                }
                catch (Exception eTh)
                {
                    CoLogger.Write($"Retrieving variable dependencies of {dataProvider.GetName()} failed due to exception", CoLogger.Severity.Warning);
                    CoLogger.Write(eTh, CoLogger.Severity.Warning);
                }

                var indexOfQueueAfterLastQueryState = messenger.GetMessageQueue(true).Count;
                // Any messages added during the lookup, including after an exception, are removed
                // from the queue.
                if (indexOfQueueAfterLastQueryState > indexOfQueueBeforeLastQueryState)
                {
                    messenger.DeleteMessages(indexOfQueueBeforeLastQueryState, indexOfQueueAfterLastQueryState);
                }
            }
        }

        /// <summary>
        /// Maps a master name to the distinct names of the variables that depend on it.
        /// </summary>
        private readonly Dictionary<string, List<string>> _masterDependentsDictionary = new Dictionary<string, List<string>>();
        
        /// <summary>
        /// Keeps each dependent once per master; for example, adding X then X again for master M
        /// leaves M with [X].
        /// </summary>
        private void Add(string master, string dependent)
        {
            List<string> dependents;
            if (_masterDependentsDictionary.TryGetValue(master, out dependents))
            {
                if (!dependents.Contains(dependent))
                {
                    dependents.Add(dependent);
                }
            }
            else
            {
                _masterDependentsDictionary.Add(master, new List<string> { dependent });
            }
        }

        /// <summary>
        /// Returns the list of variables that depend on the master
        /// </summary>
        /// <param name="master">Master variable</param>
        public List<string> GetDependents(string master)
        {
            // A master that was never recorded yields null, not an empty list.
            List<string> dependents;
            _masterDependentsDictionary.TryGetValue(master, out dependents);
            return dependents;
        }

        /// <summary>
        /// Holds master names, so IsCompounded expects a master name as its argument.
        /// </summary>
        public readonly List<string> Compounded = new List<string>();

        public bool IsCompounded(string variable)
        {
            return Compounded.Contains(variable);
        }

        public readonly List<string> Hierarchical = new List<string>();

        public bool IsHierarchical(string variable)
        {
            return Hierarchical.Contains(variable);
        }
    }
}
