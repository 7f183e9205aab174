/*
 * Read-only name, display mode, value and value text of one initialization parameter.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterInitParamsStructure
    {
        string getName ();
        string getDisplayMode ();
        string getValue ();
        string getValueText ();
    }
}
