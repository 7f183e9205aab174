using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
    /// <summary>
    /// Finds the query view data cell that belongs to a pair of axis tuples: the structure
    /// members of the column tuple and of the row tuple name the data cell. The cells found are
    /// kept until the next initialize.
    /// </summary>
    public class QvDataCellAccess : java.lang.Object
    {
        private readonly IQueryViewInternal queryView;

        private readonly Dictionary<KeyValuePair<IQvStructureMember, IQvStructureMember>, IQvDataCell> dataCells =
            new Dictionary<KeyValuePair<IQvStructureMember, IQvStructureMember>, IQvDataCell>();

        private IQvDataCell defaultDataCell;

        public QvDataCellAccess(IQueryViewInternal queryView)
        {
            this.queryView = queryView;
        }

        /// <summary>
        /// Forgets the cells found so far; called whenever the result set is rebuilt.
        /// </summary>
        public virtual void initialize()
        {
            dataCells.Clear();
            defaultDataCell = null;
        }

        public virtual IQvDataCell getQvDataCell(IRsAxisTuple column, IRsAxisTuple row)
        {
            IQvStructureMember first = getStructureMember(column);
            IQvStructureMember second = getStructureMember(row);
            if (first == null)
            {
                first = second;
                second = null;
            }
            if (first == null)
            {
                if (defaultDataCell == null)
                {
                    defaultDataCell = queryView.getDataCell();
                }
                return defaultDataCell;
            }
            var key = new KeyValuePair<IQvStructureMember, IQvStructureMember>(first, second);
            IQvDataCell dataCell;
            if (!dataCells.TryGetValue(key, out dataCell))
            {
                dataCell = second == null ? queryView.getDataCell(first) : queryView.getDataCell(first, second);
                dataCells[key] = dataCell;
            }
            return dataCell;
        }

        private static IQvStructureMember getStructureMember(IRsAxisTuple tuple)
        {
            if (tuple == null)
            {
                return null;
            }
            for (int i = 0; i < tuple.size(); i++)
            {
                IQvCharacteristicMember member = tuple.getElement(i).getCharacteristicMember();
                if (member is IQvStructureMember)
                {
                    return (IQvStructureMember)member;
                }
            }
            return null;
        }
    }
}
