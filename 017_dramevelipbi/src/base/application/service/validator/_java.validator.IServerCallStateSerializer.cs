/*
 * Reads a state, for a long argument, as an XML string, into an OutputStream or as an IDomReader.
 * It sets the state from a string, an InputStream or an IDomReader, with supportsSetState as a
 * separate flag.
 */
namespace dramevel.ip.bi.@base.application.service.validator
{
    public interface IServerCallStateSerializer
    {
        string getStateXml(long l);

        void getStateXml(java.io.OutputStream os, long l);

        dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long l);

        bool supportsSetState();

        void setStateByXml(string s);

        void setStateByXml(java.io.InputStream @is);

        void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader idr);
    }
}
