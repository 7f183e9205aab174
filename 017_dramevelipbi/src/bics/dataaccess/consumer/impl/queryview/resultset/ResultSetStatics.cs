/*
 * Builds a text summary of a result set: its state, its row and column counts, then a rendered
 * text grid when the state reports data.
 */
using java.io;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset
{
    public class ResultSetStatics
    {
        public static string createToString(IResultSet rs)
        {
            // Stays empty when the state reports no data, so only the header line is produced.
            string table = "";
            if (rs.getState().hasData())
            {
                IRsValidationTextGrid textGrid = ValidationGridFactory.createTextGrid(rs, true);
                try
                {
                    table = textGrid.getGrid();
                }
                catch (IOException e)
                {
                    // A grid rendering failure is written into the output as the exception text
                    // instead of propagating to the caller.
                    table = e.ToString();
                }
            }
            BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ResultSetStatics).TypeHandle));
            sb.append(rs.getState().ToString());
            sb.append(": ");
            // A missing axis counts as 0, giving for example "...: 0 rows, 4 columns".
            if (rs.getRowsAxis() != null)
            {
                sb.append(rs.getRowsAxis().size());
            }
            else
            {
                sb.append(0);
            }
            sb.append(" rows, ");
            if (rs.getColumnsAxis() != null)
            {
                sb.append(rs.getColumnsAxis().size());
            }
            else
            {
                sb.append(0);
            }
            sb.append(" columns\n\n");
            sb.append(table);
            // The pooled builder is resolved once here, and its text is returned.
            return sb.resolveAndRelease();
        }
    }
}
