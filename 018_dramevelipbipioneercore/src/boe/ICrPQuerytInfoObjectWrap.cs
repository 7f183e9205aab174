/*
 * Extends the info object wrapper with a query view string, a connection and a name-to-integer map
 * of conditional formattings, each of which is replaced through its own update method.
 */
namespace dramevel.ip.bi.pioneer.core.boe
{
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
    using dramevel.ip.bi.pioneer.core.models;
    using System.Collections.Generic;

    public interface ICrPQuerytInfoObjectWrap : ICrInfoObjectWrap
    {
         string QueryView { get; set; }

         CrPQueryConnection Connection { get; }

         Dictionary<string, int> ConditionalFormattings { get; }

         void UpdateQueryData(IDataSourceInfo iDsInfo, CrQueryView iQueryView);

         void UpdatePQueryConnection(CrPQueryConnection iConnection);

         void UpdateQueryViewXml(string iQueryViewXml);
    }
}
