// Stand-in for the RFC connector's JCoException: the checked error of a connector call.
namespace dramevel.conn.jco
{
    public class JCoException : pritatix.lang.Exception
    {
        public JCoException(string message) : base(message)
        {
        }
    }
}
