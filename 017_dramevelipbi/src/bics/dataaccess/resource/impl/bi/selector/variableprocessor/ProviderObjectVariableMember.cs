/*
 * Holds a variable member as a fixed name and text pair given at construction, and never reports
 * an alternative name.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor
{
   using System.Runtime.CompilerServices;
   using IKVM.Attributes;
   using java;
   using java.lang;
   using dramevel.ip.bi.@base.application.@base;

   [Implements(new string[] {"dramevel.ip.bi.base.application.base.IObject"})]
   public class ProviderObjectVariableMember : Object, IObject
   {
      [LineNumberTable(new byte[] {159, 163, 104, 103, 103})]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public ProviderObjectVariableMember(string name, string text)
      {
         this.name = name;
         this.text = text;
            
      }
      
      public virtual string getName()
      {
         return name;
      }
      
      public virtual bool hasAlternativeName()
      {
         // Always false, matching getAlternativeName below, so callers who check this first never
         // read its null.
         return false;
      }
      
      public virtual string getAlternativeName()
      {
         return null;
      }
      
      public virtual string getText()
      {
         return text;
      }
      
      [Modifiers(Modifiers.Private | Modifiers.Final)]
      private string name;
      
      [Modifiers(Modifiers.Private | Modifiers.Final)]
      private string text;
   }
}
