/*
 * Container subclass with only an empty public constructor and no members.
 */
namespace java.awt
{
    public class Panel : Container
    {
        public Panel()
        {
        }
    }
}
