/*
 * Defines a fixed set of variant context types, each with a two-digit code and a flag for whether
 * it allows several processor variants. Each constructor call registers its instance in a shared
 * map keyed by constant name. The static constructor creates all nine instances, so the registry
 * is full before any property, `get` or `getAllConstants` call can read it. Lookups then go
 * through that map: `get` finds one type by name, and `getAllConstants` returns the whole set
 * ordered by name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;
namespace dramevel.ip.bi.@base.application.variableprocessor.variants
{
    public class VariantContextType : dramevel.ip.bi.@base.constants.Constant
    {
        /// <summary>
        /// Backing fields for the public read-only properties below; each one is assigned once by
        /// the static constructor.
        /// </summary>
        internal static VariantContextType queryView; 
        internal static VariantContextType selector; 
        internal static VariantContextType biWebApplication; 
        internal static VariantContextType planningSequence; 
        internal static VariantContextType planningFunction; 
        internal static VariantContextType biEnterpriseReport; 
        internal static VariantContextType biXcDashboard; 
        internal static VariantContextType aoDocumentMerged; 
        internal static VariantContextType aoDocumentUnmerged; 
        /// <summary>
        /// Registry of every constructed instance, keyed by the constant name passed to the
        /// constructor. It is a `TreeMap`, so values come back sorted by that name rather than in
        /// creation order.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/variableprocessor/variants/VariantContextType;>;")]
        private static global::java.util.Map instances;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string code;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool multipleVariantsSupported;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 128, 163, 105, 106, 159, 3, 109, 103, 103})]
        public VariantContextType(string constant, string code, bool supportsMultipleProcessorVariants) : base((constant))
            {
            // The flag is turned into 0 or 1 here and back into a bool when stored, which leaves
            // the stored value equal to the argument.
            int multipleProcessorVariants = supportsMultipleProcessorVariants ? 1 : 0;
          VariantContextType this2 = this;
          // The map is created on first use because the first constructor call can come before any
          // other initialisation of `instances`.
          if (VariantContextType.instances == null)
            {
              global::java.util.Map treeMap = (global::java.util.Map) new global::java.util.TreeMap();
              VariantContextType.instances = (java.util.Map) treeMap;
          }
          VariantContextType.instances.put((constant), ((object) this));
          this2.code = code;
          this2.multipleVariantsSupported = multipleProcessorVariants != 0;
        }

      [LineNumberTable(new byte[] {159, 160, 181, 245, 70, 181, 181, 181, 181, 181, 181})]
      static VariantContextType()
            {
            // The order of creation decides each code but not the order of the registry, because
            // the map sorts its entries by constant name.
            VariantContextType.queryView = new VariantContextType("QUERY_VIEW", "01", false);
            VariantContextType.selector = new VariantContextType("SELECTOR", "02", false);
            VariantContextType.biWebApplication = new VariantContextType("BI_WEB_APPLICATION", "03", false);
            VariantContextType.planningSequence = new VariantContextType("PLANNING_SEQUENCE", "04", false);
            VariantContextType.planningFunction = new VariantContextType("PLANNING_FUNCTION", "05", false);
            VariantContextType.biEnterpriseReport = new VariantContextType("BI_ENTERPRISE_REPORT", "06", false);
            VariantContextType.biXcDashboard = new VariantContextType("BI_XC_DASHBOARD", "07", false);
            VariantContextType.aoDocumentMerged = new VariantContextType("AO_DOCUMENT_MERGED", "08", false);
            // This is the only built-in type constructed with multiple-variant support.
            VariantContextType.aoDocumentUnmerged = new VariantContextType("AO_DOCUMENT_UNMERGED", "09", true);
        }

      public static VariantContextType QUERY_VIEW
        {
          [HideFromJava]
          get
            {return VariantContextType.queryView;}
        }

      public static VariantContextType SELECTOR
        {
          [HideFromJava]
          get
            {return VariantContextType.selector;}
        }

      public static VariantContextType BI_WEB_APPLICATION
        {
          [HideFromJava]
          get
            {return VariantContextType.biWebApplication;}
        }

      public static VariantContextType PLANNING_SEQUENCE
        {
          [HideFromJava]
          get
            {return VariantContextType.planningSequence;}
        }

      public static VariantContextType PLANNING_FUNCTION
        {
          [HideFromJava]
          get
            {return VariantContextType.planningFunction;}
        }

      public static VariantContextType BI_ENTERPRISE_REPORT
        {
          [HideFromJava]
          get
            {return VariantContextType.biEnterpriseReport;}
        }

      public static VariantContextType BI_XC_DASHBOARD
        {
          [HideFromJava]
          get
            {return VariantContextType.biXcDashboard;}
        }

      public static VariantContextType AO_DOCUMENT_MERGED
        {
          [HideFromJava]
          get
            {return VariantContextType.aoDocumentMerged;}
        }

      public static VariantContextType AO_DOCUMENT_UNMERGED
        {
          [HideFromJava]
          get
            {return VariantContextType.aoDocumentUnmerged;}
        }

      public virtual string getCode()
      {
          return this.code;
        }

      public virtual bool supportsMultipleProcessorVariants()
            {
          return this.multipleVariantsSupported;
        }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(new byte[] {43, 106, 130})]
      public static VariantContextType get(string name)
            {
          if (VariantContextType.instances == null)
            {
              return null;
          }
          return (dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType) VariantContextType.instances.get((object)(name));
        }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(new byte[] {55, 106, 135})]
      public static VariantContextType[] getAllConstants()
            {
          if (VariantContextType.instances == null)
            {
              return new VariantContextType[0];
          }
          return (global::dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType[]) VariantContextType.instances.values().toArray(new VariantContextType[0]);
        }
    }
}
