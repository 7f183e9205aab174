/*
 * Result-set manager for a blended query view. It keeps the base manager's flow but builds a
 * blended result set from the provider query view, cast to its blended interface. Calling
 * getResultSet() with no arguments uses the DEFAULT type. The typed overload calls the
 * two-argument base overload with false and casts the result to the blended internal interface.
 * The extra virtual members only forward to createResultSet and to the getResultSet overloads.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset
{
    public class RsResultSetManagerBlended : RsResultSetManager
    {
        // Calling it runs the static initialization of the class first.
        public static void gsq()
        {
        }

        public RsResultSetManagerBlended(IQueryViewInternal blendedQueryView) : base(blendedQueryView)
        { }

        /// <summary>
        /// The cast throws InvalidCastException if the base overload returns a result set that is
        /// not blended.
        /// </summary>
        public override dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase getResultSet(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType type) => (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending.IResultSetBaseBlendedInternal)getResultSet(type, false);

        protected internal override dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt createResultSet(IRsResultSetManagerBase manager, IQueryViewInternal queryView, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView pqv)
        {
            // The provider view is cast through object to the blended provider interface, so a
            // non-blended provider fails here with InvalidCastException.
            var resultSetBlendedInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending.ResultSetBlended.createResultsetBlended(manager, queryView, (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView)(object)pqv);

            return resultSetBlendedInternal;
        }

        public override dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase getResultSet() => getResultSet(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.DEFAULT);

        /// <summary>
        /// Forwards to createResultSet, so this returns whatever an override of createResultSet
        /// produces.
        /// </summary>
        protected internal virtual IResultSetBaseInt __n476f7f56d37239b2cf6cbf2d(IRsResultSetManagerBase irrsmb, IQueryViewInternal iqvi, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView ipqv) => this.createResultSet(irrsmb, iqvi, ipqv);

        public virtual IResultSetBase __nfdaa8715d30c5e1c06232623(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType iqvrst) => this.getResultSet(iqvrst);


        public virtual IResultSetBase __nfdaa8715d30c5e1c06232623() => this.getResultSet();

    }
}
