/*
 * One mutable name-value pair; getNameValueTable on IOsMasterInitParams returns an array of these.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterNameValueTable
    {
        string getName();
        string getValue();
        void setName(string s);       
        void setValue(string s);
    }
}
