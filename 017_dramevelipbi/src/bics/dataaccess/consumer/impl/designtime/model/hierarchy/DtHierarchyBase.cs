/*
 * Serves as the shared base for design-time hierarchy objects that wrap a provider hierarchy:
 * isActive and getVersion read straight through to the IProviderDtHierarchyBase held in
 * providerObject. Subclasses supply getFixHierarchy, getVariableHierarchy and isVariableHierarchy
 * with concrete return types. Calls made through IDtHierarchyBase go from the explicit interface
 * members to the public bridge methods and then to those abstract methods. That way the
 * interface's IDtHierarchy and IDtVariableHierarchy results come from the subclass's DtHierarchy
 * and DtVariableHierarchy.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy
{
   using System.ComponentModel;
   using System.Runtime.CompilerServices;

   using IKVM.Attributes;

   using dramevel.ip.bi.@base.application.@base;
   using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
   using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime;
   using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;

   [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchyBase" })]
   [Signature("<E::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/hierarchy/IProviderDtHierarchyBase;>Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/DtObject<TE;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/hierarchy/IDtHierarchyBase;")]
   public abstract class DtHierarchyBase : DtObject, IDtHierarchyBase, IObject
   {
      [LineNumberTable(26)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual bool isActive()
      {
         // The cast goes through object so it compiles whatever providerObject's declared type is;
         // it fails at run time if the held object is not an IProviderDtHierarchyBase.
         return ((IProviderDtHierarchyBase)(object)providerObject)
            .isActive();
      }
      
      [LineNumberTable(31)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual string getVersion()
      {
         return ((IProviderDtHierarchyBase)(object)providerObject)
            .getVersion();
      }
      
      // Protected internal, so only subclasses and this assembly create instances; the provider
      // hierarchy is handed to the DtObject base unchanged.
      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(new byte[] {159, 163, 103})]
      [Signature("(TE;)V")]
      protected internal DtHierarchyBase(IProviderDtHierarchyBase providerHierarchy)
      : base(providerHierarchy)
      {
      }
      
      [NameSig("getFixHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy;")]
      [LineNumberTable(1)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual IDtHierarchy __n2e5316021545a137a3484d17()
      {
         return getFixHierarchy();
      }
      
      public abstract DtHierarchy getFixHierarchy();
      
      [HideFromJava]
      IDtHierarchy IDtHierarchyBase.getFixHierarchy()
      {
         // Interface callers land here, then pass through the bridge method to the subclass's
         // getFixHierarchy.
         return __n2e5316021545a137a3484d17();
      }
      
      [NameSig("getVariableHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtVariableHierarchy;")]
      [LineNumberTable(1)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
      public virtual IDtVariableHierarchy __nae267f90cb37127dba11d3ad()
      {
         return getVariableHierarchy();
      }
      
      [HideFromReflection]
      public abstract bool isVariableHierarchy();
      
      public abstract DtVariableHierarchy getVariableHierarchy();
      
      [HideFromJava]
      IDtVariableHierarchy IDtHierarchyBase.getVariableHierarchy()
      {
         // Same routing as getFixHierarchy: explicit interface member, then bridge method, then
         // the subclass's abstract override.
         return __nae267f90cb37127dba11d3ad();
      }
   }
}
