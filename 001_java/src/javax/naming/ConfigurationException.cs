/*
 * Naming exception for configuration problems, created with or without an explanation message.
 */
namespace javax.naming
{
    public class ConfigurationException : NamingException
    {
        public ConfigurationException()
        {
        }
        public ConfigurationException(string explanation) : base(explanation)
        {
        }
    }
}
