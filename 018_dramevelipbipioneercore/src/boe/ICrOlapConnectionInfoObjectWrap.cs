/*
 * Describes an info object that carries an OLAP connection: its connection type, named string
 * parameters, and the data source object type, which it returns together with an isContained flag.
 */
namespace dramevel.ip.bi.pioneer.core.boe
{
    using System.Collections.Generic;
    using dramevel.ip.bi.pioneer.core.serializing;

    public interface ICrOlapConnectionInfoObjectWrap : ICrInfoObjectWrap
    {
        CrConnectionTypes ConnectionType { get; }

        Dictionary<string /*cParamName */, string/*cParamValue*/> ConnectionParameters { get; }

        CrInteropSerializing.DataSourceObjectTypes GetDataSourceObjectType(out bool isContained);
    }
}
