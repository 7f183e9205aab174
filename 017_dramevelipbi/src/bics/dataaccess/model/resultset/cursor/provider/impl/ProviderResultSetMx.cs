/*
 * Provides a base provider cursor for a multidimensional result set: it holds the consumer-side
 * result set and offers factory methods for axis and data-cell providers. Both factory methods
 * here throw UnsupportedOperationException, so any usable provider has to override them.
 * activateWindowInternal does nothing in this class.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl
{
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderResultSetMx"
    })]
    public class ProviderResultSetMx : ProviderCursor, IProviderResultSetMx, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
    {
        // Stays null until setResultSet is called; subclasses read it through getResultSet.
        private dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IResultSetMx resultSet;

        [LineNumberTable(11)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderResultSetMx()
        {
        }

        public virtual dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IResultSetMx getResultSet()
        {
            return resultSet;
        }

        public virtual void setResultSet(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IResultSetMx resultSet)
        {
            this.resultSet = resultSet;
        }

        [LineNumberTable(27)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProviderRsAxisMx createAxisProvider()
        {
            // Subclasses that support axes must override this, or callers get
            // UnsupportedOperationException.
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        [LineNumberTable(32)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProviderRsDataCellMx createDataCellProvider()
        {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        // Empty on purpose at this level, so window activation has no effect unless a subclass
        // overrides it.
        public virtual void activateWindowInternal(int columnFrom, int rowFrom, int columnCount, int rowCount)
        {
        }
    }
}
