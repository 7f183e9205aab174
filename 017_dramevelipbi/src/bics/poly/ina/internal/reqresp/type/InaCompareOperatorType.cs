/*
 * Links each filter operator of the poly API to the comparison string used in INA requests, and
 * converts in both directions. The static constructor builds eleven entries and an array in
 * declaration order. Both `of` overloads scan that array and return the first match, so the entry
 * order decides the result wherever an operator or string is shared. Pattern operators skip the
 * scan: they resolve to the MATCH or LIKE family depending on a selection capability.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;
namespace dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type
{
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/internal/reqresp/type/InaCompareOperatorType;>;")]
    public sealed class InaCompareOperatorType : global::java.lang.Enum
    {
        /// <summary>
        /// Backing fields for the enum properties, each assigned once in the static constructor.
        /// </summary>
        internal static InaCompareOperatorType equal; 
        internal static InaCompareOperatorType notEqual; 
        internal static InaCompareOperatorType greaterThan; 
        internal static InaCompareOperatorType greaterEqual; 
        internal static InaCompareOperatorType lessThan; 
        internal static InaCompareOperatorType lessEqual; 
        internal static InaCompareOperatorType between; 
        internal static InaCompareOperatorType like; 
        internal static InaCompareOperatorType notLike; 
        internal static InaCompareOperatorType match; 
        internal static InaCompareOperatorType notMatch; 
        /// <summary>
        /// All entries in ordinal order. Scans use it through `values`, so the first entry in this
        /// order wins a lookup.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaCompareOperatorType[] allTypes;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private global::dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator polyOperator;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string inaOperator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 168, 106, 103, 104})]
        private InaCompareOperatorType(string name, int ordinal, global::dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator polyOperator, string inaOperator) : base(name, ordinal)
            {
            this.polyOperator = polyOperator;
            this.inaOperator = inaOperator;
            GC.KeepAlive(this);
        }
            
        public static InaCompareOperatorType EQUAL
        {
          [HideFromJava]
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          get
          {
           return equal;
          }
        }

        public static InaCompareOperatorType NOT_EQUAL
        {
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          [HideFromJava]
          get
          {
           return notEqual;
          }
        }

        public static InaCompareOperatorType GREATER_THAN
        {
          [HideFromJava]
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          get
          {
           return greaterThan;
          }
        }

        public static InaCompareOperatorType GREATER_EQUAL
        {
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          [HideFromJava]
          get
          {
           return greaterEqual;
          }
        }

        public static InaCompareOperatorType LESS_THAN
        {
          [HideFromJava]
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          get
          {
           return lessThan;
          }
        }

        public static InaCompareOperatorType LESS_EQUAL
        {
          [HideFromJava]
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          get
          {
           return lessEqual;
          }
        }

        public static InaCompareOperatorType BETWEEN
        {
          [HideFromJava]
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          get
          {
           return between;
          }
        }

        public static InaCompareOperatorType LIKE
        {
          [HideFromJava]
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          get
          {
           return like;
          }
        }

        public static InaCompareOperatorType NOT_LIKE
        {
          [HideFromJava]
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          get
          {
           return notLike;
          }
        }

        public static InaCompareOperatorType MATCH
        {
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          [HideFromJava]
          get
          {
           return match;
          }
        }

        public static InaCompareOperatorType NOT_MATCH
        {
          [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
          [HideFromJava]
          get
          {
           return notMatch;
          }
        }

      [LineNumberTable(1)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static InaCompareOperatorType[] values()
            {
            InaCompareOperatorType[] a = InaCompareOperatorType.allTypes;
          return (InaCompareOperatorType[]) a.Clone();
        }
    
      public global::dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator getPolyOperator()
      {
          return this.polyOperator;
        }

      public string getInaOperator()
      {
          return this.inaOperator;
        }

      [LineNumberTable(new byte[] {159, 152, 122, 122, 122, 122, 122, 122, 122, 122, 122, 123, 251, 53})]
      static InaCompareOperatorType()
            {
            equal = new InaCompareOperatorType ("EQUAL", 0, dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.EQUAL, "=");
            // Shares "=" with EQUAL, so a string lookup of "=" reaches EQUAL first and returns
            // `EQUAL`'s poly operator.
            notEqual = new InaCompareOperatorType ("NOT_EQUAL", 1, dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.NOT_EQUAL, "=");
            greaterThan = new InaCompareOperatorType ("GREATER_THAN", 2, dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.GREATER_THAN, ">");
            greaterEqual = new InaCompareOperatorType ("GREATER_EQUAL", 3, dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.GREATER_EQUAL, ">=");
            lessThan = new InaCompareOperatorType ("LESS_THAN", 4, dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.LESS_THAN, "<");
            lessEqual = new InaCompareOperatorType ("LESS_EQUAL", 5, dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.LESS_EQUAL, "<=");
            // The only range operator; its INA string is the keyword itself.
            between = new InaCompareOperatorType ("BETWEEN", 6, dramevel.ip.bi.bics.poly.api.types.PolyFilterRangeOperator.BETWEEN, "BETWEEN");
            // LIKE and MATCH both map to `PATTERN`, and the NOT forms both map to
            // `EXCLUDE_PATTERN`. This is why `of(op, …)` must choose between them explicitly
            // instead of scanning.
            like = new InaCompareOperatorType ("LIKE", 7, dramevel.ip.bi.bics.poly.api.types.PolyFilterPatternOperator.PATTERN, "LIKE");
            notLike = new InaCompareOperatorType ("NOT_LIKE", 8, dramevel.ip.bi.bics.poly.api.types.PolyFilterPatternOperator.EXCLUDE_PATTERN, "LIKE");
            match = new InaCompareOperatorType ("MATCH", 9, dramevel.ip.bi.bics.poly.api.types.PolyFilterPatternOperator.PATTERN, "MATCH");
            notMatch = new InaCompareOperatorType ("NOT_MATCH", 10, dramevel.ip.bi.bics.poly.api.types.PolyFilterPatternOperator.EXCLUDE_PATTERN, "MATCH");
            // Must keep declaration order. For example, `of("LIKE")` gives `PATTERN` only because
            // LIKE comes before NOT_LIKE here.
            allTypes = new InaCompareOperatorType[]{  InaCompareOperatorType.EQUAL, InaCompareOperatorType.NOT_EQUAL, InaCompareOperatorType.GREATER_THAN, InaCompareOperatorType.GREATER_EQUAL, InaCompareOperatorType.LESS_THAN, InaCompareOperatorType.LESS_EQUAL, InaCompareOperatorType.BETWEEN, InaCompareOperatorType.LIKE, InaCompareOperatorType.NOT_LIKE, InaCompareOperatorType.MATCH, InaCompareOperatorType.NOT_MATCH};
        }
    
      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(new byte[] {159, 182, 107, 113, 134, 134, 107, 113, 134, 134, 116, 108, 2, 232, 69})]
      public static InaCompareOperatorType of(global::dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator op, global::dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability inaSelectionCapability)
            {
          if (op == dramevel.ip.bi.bics.poly.api.types.PolyFilterPatternOperator.PATTERN)
            {if (inaSelectionCapability != null && inaSelectionCapability.useMatchOperatorForPatterns())
            {
                return InaCompareOperatorType.MATCH;
            }
            return InaCompareOperatorType.LIKE;}
          if (op == dramevel.ip.bi.bics.poly.api.types.PolyFilterPatternOperator.EXCLUDE_PATTERN)
            {if (inaSelectionCapability != null && inaSelectionCapability.useMatchOperatorForPatterns())
            {
                return InaCompareOperatorType.NOT_MATCH;
            }
            return InaCompareOperatorType.NOT_LIKE;}
          {
            InaCompareOperatorType[] array = InaCompareOperatorType.values();
              for (int i = 0; i < array.Length; i++) {
                  InaCompareOperatorType o = array[i];
                  // Compares by reference, so only the exact operator objects used in the static
                  // constructor can match.
                  if (o.getPolyOperator() == op)
                  {
                      return o;
                  }
              }
          }
          // Reached when no entry holds the given operator, including when the operator is null.
          throw new global::java.lang.IllegalArgumentException();
        }
    
      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(new byte[] {11, 102, 130, 116, 113, 9, 232, 69})]
      public static global::dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator of(string inaOperator)
            {
          if (inaOperator == null)
            {
              return null;
          }
          {
            InaCompareOperatorType[] array = InaCompareOperatorType.values();
              for (int i = 0; i < array.Length; i++) {
                  InaCompareOperatorType o = array[i];
                  // Exact, case-sensitive comparison, so "like" does not match "LIKE".
                  if (o.getInaOperator().Equals(inaOperator))
                  {
                      return o.getPolyOperator();
                  }
              }
          }
          throw new global::java.lang.IllegalArgumentException();
        }
    

      [LineNumberTable(1)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static InaCompareOperatorType valueOf(string s)
            {
            return (InaCompareOperatorType) global::java.lang.Enum.valueOf (ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaCompareOperatorType).TypeHandle), s);
        }
    

        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            EQUAL = 0,
            NOT_EQUAL = 1,
            GREATER_THAN = 2,
            GREATER_EQUAL = 3,
            LESS_THAN = 4,
            LESS_EQUAL = 5,
            BETWEEN = 6,
            LIKE = 7,
            NOT_LIKE = 8,
            MATCH = 9,
            NOT_MATCH = 10,
        }
    }
}
