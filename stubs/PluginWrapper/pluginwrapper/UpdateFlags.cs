// Stand-in for the trace agent's UpdateFlags type: the bits that say which values updateRequest carries.
namespace pluginwrapper
{
    public class UpdateFlags
    {
        public static uint REQ_RETURNCODE = 1 << 1;
        public static uint REQ_BYTESSENT = 1 << 2;
        public static uint REQ_BYTESRECV = 1 << 3;
        public static uint REQ_REQHEADERS = 1 << 4;
        public static uint REQ_RSPHEADERS = 1 << 5;
    }
}
