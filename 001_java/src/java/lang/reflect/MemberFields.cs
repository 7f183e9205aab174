/*
 * Holds two member-selection constants: PUBLIC is 0 and DECLARED is 1.
 */
namespace java.lang.reflect
{
    public class MemberFields
    {
        public const int DECLARED = 1;
        public const int PUBLIC = 0;
        public MemberFields()
        {
        }
    }
}
