/*
 * Declares a Currency class with a parameterless constructor and no state.
 */
namespace java.util
{
   public class Currency
   {
      public Currency() 
      {

      }
   }

} // end namespace
