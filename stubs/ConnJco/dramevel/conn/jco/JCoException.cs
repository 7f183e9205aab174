// Stand-in for the RFC connector's JCoException: the checked error of a connector call.
namespace dramevel.conn.jco
{
    public class JCoException : java.lang.Exception
    {
        public JCoException(string message) : base(message)
        {
        }
    }
}
