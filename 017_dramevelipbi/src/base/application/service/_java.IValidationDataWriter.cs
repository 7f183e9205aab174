/*
 * Writes validation data through a series of calls. startWriter takes a string. The element, node
 * and leaf entries each take a name string and one to three ints, and node entries also take a
 * bool. startNewRow and submitData take no arguments.
 */
namespace dramevel.ip.bi.@base.application.service
{
    public interface IValidationDataWriter
    {
        void startWriter(string s);

        void addElement(string s);

        void addElement(string s, int i);

        void addElement(string s, int i1, int i2);

        void addNodeElement(string s, int i, bool b);

        void addNodeElement(string s, int i1, bool b, int i2);

        void addNodeElement(string s, int i1, bool b, int i2, int i3);

        void addLeafElement(string s, int i);

        void addLeafElement(string s, int i1, int i2);

        void addLeafElement(string s, int i1, int i2, int i3);

        void startNewRow();

        void submitData();
    }
}
