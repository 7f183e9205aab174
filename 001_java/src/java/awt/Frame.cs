/*
 * Window subclass with only an empty public constructor and no members.
 */
namespace java.awt
{
    public class Frame : Window
    {
        public Frame()
        {
        }
    }
}
