/*
 * Declares an exception derived from RuntimeException that can carry an optional message.
 */
using java.lang;

namespace java.util
{
   public class ConcurrentModificationException:RuntimeException
   {
      public ConcurrentModificationException() : base(){}
      public ConcurrentModificationException(string message) : base(message) { }
   }
}
