/*
 * Enumerates the two axes, rows and columns, of a layout. The static constructor creates both
 * values and the ordered array behind `values`. The `opposite` method switches one axis for the
 * other, and `getDefaultAxis` picks rows.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;
namespace dramevel.ip.bi.bics.poly.api.util
{
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;>;")]
    public sealed class PolyAxis : global::java.lang.Enum
    {
        internal static PolyAxis rowsAxis; 
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static PolyAxis[] allAxes;
        internal static PolyAxis columnsAxis; 

        public static PolyAxis ROWS
        {
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          [HideFromJava]
          get
          {
           return rowsAxis;
          }
        }
        
        public static PolyAxis COLUMNS
        {
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          [HideFromJava]
          get
          {
           return columnsAxis;
          }
        }

      [LineNumberTable(1)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static PolyAxis[] values()
            {
            PolyAxis[] a = PolyAxis.allAxes;
          return (PolyAxis[]) a.Clone();
        }
    
      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(3)]
      private PolyAxis(string name, int ordinal) : base(name, ordinal)
            {
            GC.KeepAlive(this);
        }
    
      [LineNumberTable(new byte[] {159, 146, 112, 16})]
      static PolyAxis()
            {
            rowsAxis = new PolyAxis ("ROWS", 0);
            columnsAxis = new PolyAxis ("COLUMNS", 1);
            // Reads through the properties, which already return the fields assigned just above,
            // so the array holds non-null values.
            allAxes = new PolyAxis[]{ PolyAxis.ROWS, PolyAxis.COLUMNS};
        }
    
      /// <summary>
      /// Maps ROWS to COLUMNS and any other value to ROWS. With only two values this swaps the
      /// axes.
      /// </summary>
      public PolyAxis opposite()
            {
          if (this == PolyAxis.ROWS) {return PolyAxis.COLUMNS;}
          return PolyAxis.ROWS;
        }

      public static PolyAxis getDefaultAxis()
            {
          return PolyAxis.ROWS;
        }

      [LineNumberTable(1)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static PolyAxis valueOf(string s)
            {
            return (PolyAxis) global::java.lang.Enum.valueOf (ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyAxis).TypeHandle), s);
        }
    

        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            ROWS = 0,
            COLUMNS = 1,
        }
    }
}
