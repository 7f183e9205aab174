/*
 * Returns sample relational data of a fixed size: the size given at construction is kept and
 * passed to a new SampleRelationalRecords on each getRecords call. It always reports that data is
 * available, so callers never wait on it.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.relational;
using Object = java.lang.Object;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.IResultSet" })]
    public class SampleRelationalResultSet : Object, IResultSet
    {

        // Number of records each getRecords call asks SampleRelationalRecords for.
        internal int rsSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 157, 104, 103 })]
        internal SampleRelationalResultSet(int size)
           : base()
        {
            this.rsSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(24)]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State getState()
        {
            // The state is fixed, whatever the size, including zero.
            return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_AVAILABLE;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(32)]
        public virtual IRecords getRecords()
        {
            // Builds a fresh records object on every call, so repeated calls do not share a
            // cursor.
            return (IRecords)new SampleRelationalRecords(this.rsSize);
        }
    }
}
