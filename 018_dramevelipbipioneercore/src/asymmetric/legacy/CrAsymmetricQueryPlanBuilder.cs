namespace dramevel.ip.bi.pioneer.core.asymmetric.legacy
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;

    using IProfilingService = DrameVel.Cof.Interfaces.Profiling.IProfilingService;
    using ProfilingTimeType = DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType;

    /// <summary>Asymmetric query plan builder</summary>
    public class CrAsymmetricQueryPlanBuilder
    {
        // The source query view
        private readonly CrQueryView _sourceQueryView;

        // All the clusters
        private readonly ICollection<ICollection<IDataPoint>> _clusters;

        /// <summary>Default constructor building the plan on top of given rich result set</summary>
        /// <param name="dataSource">The data source to build the query plan on top of.</param>
        public CrAsymmetricQueryPlanBuilder(IDataSource dataSource)
        {
            // Only a resolvable data provider exposes the query view the plan is built on, so
            // anything else is rejected at construction rather than failing later in
            // CreateQueryPlan.
            if (dataSource is IResolvableDataProvider dataProvider)
            {
                _sourceQueryView = dataProvider.DataProvider.CrQueryView;
                _clusters = new List<ICollection<IDataPoint>>();
            }
            else
            {
                var message = new StringBuilder();
                message.Append(nameof(dataSource));
                message.Append(" is not an instance of ");
                message.Append(nameof(IResolvableDataProvider));
                message.Append("! ");
                message.Append("That means that ");
                // The alias is read from a source that could not be resolved, so the exception
                // message depends on dataSource itself being non-null.
                message.Append(dataSource.Alias);
                message.Append(" could not be resolved to a valid data source.");
                throw new ArgumentException(message.ToString());
            }
        }

        /// <summary>Creates query plan</summary>
        /// <returns>The created asymmetric query plan</returns>
        public CrAsymmetricQueryPlan CreateQueryPlan()
        {
            var queryViewKey = this._sourceQueryView.Key.StringValue;
            CrAsymmetricQueryPlan queryPlan;
            // The profiling service may be absent, in which case the null-conditional yields null
            // and the using block simply skips disposal.
            using (CrCofGlobals.ProfilingService?.Start(this, ProfilingTimeType.Measurable, "Asymmetric: create query plan for " + queryViewKey))
            {
                queryPlan = new CrAsymmetricQueryPlan(this._sourceQueryView);
                // One query definition is produced per cluster, in the order the clusters were
                // added; with no clusters the plan carries no definitions.
                foreach (var cluster in this._clusters)
                {
                    var queryDefinition = this.CreateQueryDefinitionFromCluster(cluster);
                    queryPlan.AsymmetricQueryDefinitions.Add(queryDefinition);
                }
            }

            return queryPlan;
        }

        /// <summary>Adds clusters to the plan</summary>
        /// <param name="clusters">All the clusters</param>
        public void AddClustersToPlan(ICollection<ICollection<IDataPoint>> clusters)
        {
            foreach (var cluster in clusters)
            {
                this.AddClusterToPlan(cluster);
            }
        }

        /// <summary>Adds cluster to the plan</summary>
        /// <param name="cluster">The cluster</param>
        public void AddClusterToPlan(ICollection<IDataPoint> cluster)
        {
            // Clusters are stored by reference and not copied, so later changes to a cluster show
            // up in a plan created afterwards.
            this._clusters.Add(cluster);
        }

        /// <summary>
        /// Creates query definition from a cluster
        /// </summary>
        /// <param name="culsteredDataPoints">The clustered data points</param>
        /// <returns>An asymmetric query definition</returns>
        private CrAsymmetricQueryDefinition CreateQueryDefinitionFromCluster(ICollection<IDataPoint> culsteredDataPoints)
        {
            var queryDefinition = new CrAsymmetricQueryDefinition();
            queryDefinition.Type = CrAsymmetricQueryType.DrillDown;
            // Each data point overwrites the data source, so the definition keeps the last point's
            // source; the cluster is assumed to share one source. An empty cluster leaves it
            // unset.
            foreach (var clusteredDataPoint in culsteredDataPoints)
            {
                queryDefinition.DataSource = clusteredDataPoint.DataSource;
                queryDefinition.DataPointDefinitions.Add(clusteredDataPoint);
            }

            return queryDefinition;
        }
    }
}
