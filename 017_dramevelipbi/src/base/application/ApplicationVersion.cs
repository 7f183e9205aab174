/*
 * Holds two public integer constants, both equal to 5; the class has no other state or behavior.
 */
namespace dramevel.ip.bi.@base.application
{
    using java.lang;

    public class ApplicationVersion : Object
    {
        public const int CURRENT_SUPPORTED_APPLICATION_VERSION = 5;
        public const int ADDITIONAL_CALLS_INPROVIDER_COMPONENT_LIST = 5;

        public ApplicationVersion()
        {
        }
    }
}
