// Stand-in for the RFC connector's JCoDestination: a named logon target; no server answers it.
namespace dramevel.conn.jco
{
    public class JCoDestination : java.lang.Object
    {
        private readonly string destinationName;

        internal JCoDestination(string destinationName)
        {
            this.destinationName = destinationName;
        }

        // Reaching the system needs a server, and none answers here.
        public virtual void ping()
        {
            throw new JCoException("No system answers for destination '" + destinationName + "'");
        }
    }
}
